/*
 * Plays the tuk-tuk levels (TL scenes) through GeneralTukTuk, the player's RickshawScript and its
 * car controller. Play loads a scene, TL1 by default, and caches them. Tests then set speed,
 * position, fuel, timer or health directly and advance frames so per-frame logic reacts. The
 * finish zone completes a level only when the vehicle is at standstill, which is what StopAt sets
 * up.
 */
using FluffyUnderware.Curvy;
using UnityEngine;
using Xunit;

public class TukTukTests : Game
{
	GeneralTukTuk level;
	GameObject rickshaw;
	RickshawScript vehicle;
	RCC_CarControllerV3 car;

	void Play (string scene = "TL1")
	{
		Host.Load (scene);
		level = Find<GeneralTukTuk> ();
		rickshaw = Tagged ("Player");
		vehicle = rickshaw.GetComponent<RickshawScript> ();
		car = rickshaw.GetComponent<RCC_CarControllerV3> ();
	}

	[Fact]
	public void StartPaintsTheSelectedTukTukAndShowsTheObjectiveUntilContinue ()
	{
		// Index 2 paints the body with the third material. The VISIBILITY pref set before loading
		// shows up in the slider, and TL2 starts at 150 seconds.
		MainScript.selectedTukTuk = 2;
		PlayerPrefs.SetFloat ("VISIBILITY", 0.5f);
		Play ("TL2");
		Assert.Same (level.tukTuk3Material, Tagged ("Body").GetComponent<MeshRenderer> ().material);
		Assert.Equal (70f, car.speed);
		Assert.InRange (level.GamePlayTimer, 149.9f, 150f);
		Assert.Equal ((0.75f, 0.5f), (level.soundSlider.value, level.visibilitySlider.value));
		Assert.True (level.ObjectivePanel.shown && level.ObjectiveContainer.shown);
		Assert.False (level.mainPanel.shown || level.rccCanvas.enabled || level.miniMapCanvas.enabled);

		level.ContinueButton ();
		Assert.False (level.ObjectivePanel.shown);
		Assert.True (level.mainPanel.shown && level.rccCanvas.enabled && level.miniMapCanvas.enabled);
	}

	[Fact]
	public void HudShowsCountdownDistanceAndFuelAndAppliesSettings ()
	{
		Play ();
		car.speed = 5f;
		// 125.42 seconds shows as 2 : 05, and a distance of 41.9 rounds to 42. A visibility of 0.5
		// sets the far clip plane to 500.
		level.GamePlayTimer = 125.42f;
		vehicle.distance = 41.9f;
		vehicle.fuel = 0.2f;
		level.visibilitySlider.value = 0.5f;
		level.GyroControl ();
		level.SoundOfButton ();
		Host.Frame ();
		Assert.Equal (("2 : 05", "42"), (level.GamePlayTimerLabel.text, level.distanceGamePlay.text));
		Assert.True (level.fuelSprite.GetComponent<TweenAlpha> ().enabled && level.fuelWarning.activeSelf);
		// At fuel 0.2 the warning is on with its sound at full volume. At 0.21 both are off, so
		// the warning starts at 0.2.
		Assert.Equal ((0.2f, 1f), (level.fuelSprite.fillAmount, level.warningSound.volume));
		Assert.Equal (500f, level.mainCamera.farClipPlane);
		// GyroControl switches the steering settings singleton to the accelerometer, and
		// ButtonsControl switches it back.
		Assert.True (RCC_Settings.Instance.useAccelerometerForSteering && AudioListener.pause);

		vehicle.fuel = 0.21f;
		level.ButtonsControl ();
		level.SoundOnButton ();
		Host.Frame ();
		Assert.False (level.fuelSprite.GetComponent<TweenAlpha> ().enabled || level.fuelWarning.activeSelf);
		Assert.Equal (0f, level.warningSound.volume);
		Assert.False (RCC_Settings.Instance.useAccelerometerForSteering || AudioListener.pause);
	}

	[Fact]
	public void DrivingBurnsFuelCountsDistanceAndHitsOnObjectsCostHealth ()
	{
		Play ();
		car.speed = 10f;
		float fuel = vehicle.fuel, total = PlayerPrefs.GetFloat ("TOTALDISTANCECOVERED");
		// At speed 10, ten frames burn 0.001 fuel and add 1 to the lifetime distance, or 0.0001
		// and 0.1 per frame. Fuel, session distance and total distance are all saved as they
		// change. At speed 1 neither fuel nor distance moves.
		Host.Frames (10);
		Assert.Equal (fuel - 0.001f, PlayerPrefs.GetFloat ("FUEL"), 5);
		Assert.Equal (vehicle.distance, PlayerPrefs.GetFloat ("SESSIONDISTANCECOVERED"));
		Assert.Equal (total + 1f, PlayerPrefs.GetFloat ("TOTALDISTANCECOVERED"), 3);

		car.speed = 1f;
		fuel = vehicle.fuel;
		float distance = vehicle.distance;
		Host.Frames (10);
		Assert.Equal ((fuel, distance), (vehicle.fuel, vehicle.distance));

		// Touching a named character costs no health; touching the barrier costs 0.01, and the
		// health bar shows the same value.
		GameObject.Find ("James").transform.position = rickshaw.transform.position;
		Host.Frame ();
		Assert.Equal (1f, RickshawScript.health);
		GameObject.Find ("Barrier").transform.position = rickshaw.transform.position;
		Host.Frame ();
		Assert.Equal ((0.99f, 0.99f), (RickshawScript.health, vehicle.healthBar.fillAmount));
	}

	[Theory]
	[InlineData ("time", "Time's up!")]
	[InlineData ("fuel", "Oh! No,")]
	[InlineData ("crash", "Crashed")]
	public void GameOverShowsItsReasonAndThePanelsTwoSecondsLater (string cause, string reason)
	{
		Play ();
		car.speed = 10f;
		if (cause == "time") {
			level.GamePlayTimer = 0.01f;
		} else if (cause == "fuel") {
			// 0.00005 fuel is half of one frame's burn at speed 10, and 0.01 health is one barrier
			// hit. Each cause therefore ends the game in the next frame.
			vehicle.fuel = 0.00005f;
		} else {
			RickshawScript.health = 0.01f;
			GameObject.Find ("Barrier").transform.position = rickshaw.transform.position;
		}
		Host.Frame ();
		Assert.True (GeneralTukTuk._gameOver);
		Assert.Equal (reason, level.gameOverReasonOne.text);
		Assert.False (level.rccCanvas.enabled);
		// The over panels stay hidden through 98 frames and show by 101.
		Host.Frames (98);
		Assert.False (level.overPanel.shown);
		Host.Frames (3);
		Assert.True (level.overPanel.shown && level.reasonOverPanel.shown && level.buttonsOverPanel.shown);
	}

	[Fact]
	public void PassengerWalksOverBoardsAndGetsOffAtTheDestination ()
	{
		Play ();
		level.ContinueButton ();
		var passenger = Find<TukTukCivilianControllerScript> ();
		var start = passenger.BusStopToStart;
		var reach = passenger.BusStopToReach;
		Assert.False (reach.activeSelf || passenger.PassengerOnBoard.activeSelf);

		Host.Drive (start.transform.position);
		// Reaching the start stop hides it and starts the passenger's walking animation.
		Assert.False (start.GetComponent<MeshRenderer> ().enabled);
		Assert.Equal ("Walking", passenger.GetComponent<Animation> ().clip);
		Host.Until (() => passenger.PassengerOnBoard.activeSelf);
		// On boarding, the walking passenger is deactivated and the on-board model shown. The stop
		// and minimap icon swap from start to destination.
		Assert.False (passenger.gameObject.activeSelf || passenger.BusStopToStartMiniMapIcon.activeSelf);
		Assert.True (reach.activeSelf && passenger.BusStopToReachMiniMapIcon.activeSelf);
		Assert.False (start.GetComponent<TukTukPassengerOnBoardScript> ().enabled);
		Assert.False (level.rccCanvas.enabled || level.mainPanel.shown);
		// The driving controls stay hidden for more than 240 frames while boarding and return by
		// 255.
		Host.Frames (240);
		Assert.False (level.rccCanvas.enabled);
		Host.Frames (15);
		Assert.True (level.rccCanvas.enabled && level.mainPanel.shown);

		Host.Drive (reach.transform.position);
		Assert.False (reach.GetComponent<MeshRenderer> ().enabled || passenger.PassengerOnBoard.activeSelf);
		Assert.True (passenger.gameObject.activeSelf);
		var target = reach.GetComponent<TukTukPassengerOffBoardScript> ().TargetPoint.transform;
		// At the destination the passenger is active again and walks until it stands exactly on
		// the off-board target point.
		Host.Until (() => Vector3.Distance (passenger.transform.position, target.position) == 0f);
		Assert.False (passenger.PassengerOnBoard.activeSelf);
	}

	[Fact]
	public void StoppingInTheFinishPaysTheFareOnceAndOpensTheNextLevel ()
	{
		Play ();
		PlayerPrefs.SetInt ("CASH", 100);
		Host.Drive (Tagged ("Final").transform.position);
		Assert.True (GeneralTukTuk._gameComplete);
		// The complete panel opens between 148 and 151 frames after stopping in the finish.
		Host.Frames (148);
		Assert.False (level.completePanel.shown);
		Host.Frames (3);
		Assert.True (level.completePanel.shown && level.statsCompletePanel.shown && level.buttonsCompletePanel.shown);
		// The fare is a base of 90, plus 50 for distance, plus time, which is twice the seconds
		// used of 120, rounded. That makes the total 140 + time, so 100 starting cash becomes 240
		// + time. Level02 opens next.
		int time = Mathf.RoundToInt ((120f - level.GamePlayTimer) * 2f);
		Assert.InRange (time, 20, 40);
		Assert.Equal (("90", "50", time.ToString (), (140 + time).ToString ()), (level.baseFareLabel.text, level.distanceLabel.text, level.timeLabel.text, level.totalLabel.text));
		Host.Frames (10);
		Assert.Equal ((240 + time, 1), (PlayerPrefs.GetInt ("CASH"), PlayerPrefs.GetInt ("Level02")));
	}

	[Fact]
	public void LeavingTheFinishFastCancelsButSlowDoesNot ()
	{
		Play ();
		var final = Tagged ("Final");
		StopAt (final);
		// Leaving the finish at speed 1 keeps the completion. Leaving at speed 20 cancels it, and
		// the panel does not open in 200 frames.
		car.speed = 1f;
		rickshaw.transform.position = final.transform.position + new Vector3 (0f, 0f, 5f);
		Host.Frame ();
		Assert.True (GeneralTukTuk._gameComplete);

		StopAt (final);
		car.speed = 20f;
		rickshaw.transform.position = final.transform.position + new Vector3 (0f, 0f, 5f);
		Host.Frames (200);
		Assert.False (GeneralTukTuk._gameComplete || level.completePanel.shown);
	}

	[Theory]
	[InlineData (100f, 50)]
	[InlineData (100.5f, 100)]
	[InlineData (1000f, 500)]
	[InlineData (1000.5f, 800)]
	public void FareDistanceFollowsTheDistanceBands (float covered, int pay)
	{
		Play ();
		StopAt (Tagged ("Final"));
		// The session distance is set after the stop, and the fare reads it. The four inputs sit
		// at or just past 100 and 1000, which checks both sides of each boundary.
		PlayerPrefs.SetFloat ("SESSIONDISTANCECOVERED", covered);
		Host.Frames (151);
		Assert.Equal (pay, level.distance);
	}

	[Fact]
	public void FareTimeCountsFromTheLevelsOwnTimeLimit ()
	{
		Play ("TL14");
		// 500 frames pass before the stop, and the time part is measured against TL14's own limit.
		Host.Frames (500);
		StopAt (Tagged ("Final"));
		Host.Frames (151);
		Assert.InRange (level.time, 19, 22);
	}

	[Fact]
	public void FinishingTL9OpensChingcheModeAndPaysAThousandMore ()
	{
		Play ("TL9");
		PlayerPrefs.SetInt ("CASH", 0);
		StopAt (Tagged ("Final"));
		Host.Frames (151);
		// After TL9 the saved cash is the fare plus 1000. Level10, MOD2 and Level16 are all set.
		Assert.Equal (level.total + 1000, PlayerPrefs.GetInt ("CASH"));
		Assert.Equal ((1, 1, 1), (PlayerPrefs.GetInt ("Level10"), PlayerPrefs.GetInt ("MOD2"), PlayerPrefs.GetInt ("Level16")));
	}

	[Fact]
	public void PauseResumeCameraRestartAndNextLevel ()
	{
		Play ("TL4");
		level.ContinueButton ();
		level.PauseButton ();
		float left = level.GamePlayTimer;
		Host.Frames (10);
		Assert.Equal (left, level.GamePlayTimer);
		Assert.True (level.pausePanel.shown && level.buttonsPausePanel.shown && !level.mainPanel.shown && !level.rccCanvas.enabled);
		level.ResumeButton ();
		Host.Frame ();
		Assert.True (level.GamePlayTimer < left);
		Assert.True (!level.pausePanel.shown && level.mainPanel.shown && level.rccCanvas.enabled);

		level.SwitchCamera ();
		Assert.Equal ((false, true), (level.MainCamera.activeSelf, level.TertiaryCamera.activeSelf));
		level.SwitchCamera ();
		Assert.Equal ((true, false), (level.MainCamera.activeSelf, level.TertiaryCamera.activeSelf));

		level.RestartButton ();
		Host.Frame ();
		Assert.Equal ("TL4", Application.loadedLevelName);
		// Restart loads a new copy of the scene, so the old level instance is not the one found
		// afterwards.
		Assert.NotSame (level, Find<GeneralTukTuk> ());
		Find<GeneralTukTuk> ().NextLevelButton ();
		Host.Frame ();
		Assert.Equal ("TL5", Application.loadedLevelName);
	}

	[Fact]
	public void TrafficHaltsWhileThePlayerIsInItsTriggerAndMovesOnAfter ()
	{
		Play ();
		var traffic = GameObject.Find ("TrafficVehicle");
		var tire = GameObject.Find ("FrontTire").transform;
		var turned = tire.rotation;
		Host.Frame ();
		// A moving traffic vehicle turns its front tire every frame. With the player inside its
		// trigger, the spline follower is disabled within two frames and the tire holds still;
		// both resume once the player leaves.
		Assert.NotEqual (turned, tire.rotation);

		rickshaw.transform.position = traffic.transform.position;
		Host.Frames (2);
		Assert.False (traffic.GetComponent<FollowSpline> ().enabled);
		turned = tire.rotation;
		Host.Frame ();
		Assert.Equal (turned, tire.rotation);

		rickshaw.transform.position = Vector3.zero;
		Host.Frames (2);
		Assert.True (traffic.GetComponent<FollowSpline> ().enabled);
		turned = tire.rotation;
		Host.Frame ();
		Assert.NotEqual (turned, tire.rotation);
	}

	[Fact]
	public void APedestrianIsRemovedOnTouchingANamedCharacter ()
	{
		Play ();
		var pedestrian = GameObject.Find ("Pedestrian");
		rickshaw.transform.position = pedestrian.transform.position;
		Host.Frame ();
		// The player vehicle alone does not remove a pedestrian; a named character does.
		Assert.Contains (pedestrian, Engine.Objects);
		GameObject.Find ("James").transform.position = pedestrian.transform.position;
		Host.Frame ();
		Assert.DoesNotContain (pedestrian, Engine.Objects);
	}
}
