/*
 * Plays the chingche levels (QL scenes) through GeneralQingQi and the rickshaw's station route.
 * Play loads a scene and caches the level, the player vehicle and its route. Deliver drives to
 * station p until that passenger boards, then to station p + 1 until the static passenger counter
 * reaches p + 1. Deliveries must therefore run in order starting from 0. Outcome flags such as
 * _gameComplete and passengerCounters are static and read directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class QingQiTests : Game
{
	GeneralQingQi level;
	GameObject rickshaw;
	QingQiRickshawScript route;

	void Play (string scene)
	{
		Host.Load (scene);
		level = Find<GeneralQingQi> ();
		rickshaw = Tagged ("Player");
		route = rickshaw.GetComponent<QingQiRickshawScript> ();
	}

	/// <summary>
	/// Passengers are looked up by the name list in Scenes, indexed the same way as the stations.
	/// </summary>
	static PassengerAI Passenger (int p) => GameObject.Find (Scenes.Passengers [p]).GetComponent<PassengerAI> ();

	/// <summary>Picks passenger p up at station p and drops it at station p + 1.</summary>
	void Deliver (int p)
	{
		var passenger = Passenger (p);
		Host.Drive (route.stations [p].transform.position);
		Host.Until (() => passenger.onBoard);
		Host.Drive (route.stations [p + 1].transform.position);
		// The counter check means p must equal the number of passengers already delivered.
		Host.Until (() => GeneralQingQi.passengerCounters == p + 1);
	}

	[Fact]
	public void StartLeavesOnlyTheSelectedChingcheAndSetsUpTheLevel ()
	{
		// Index 2 picks the third entry of the chingche array, the police one, which alone stays
		// active and starts at speed 70.
		MainScript.selectedChingcheee = 2;
		Play ("QL3");
		var chingches = new[] { level.yellowChingche, level.talririoChingche, level.policeChingche, level.skullChingche };
		Assert.Equal (new[] { false, false, true, false }, chingches.Select (c => c.activeSelf));
		Assert.Equal (70f, level.policeChingche.GetComponent<RCC_CarControllerV3> ().speed);
		Assert.InRange (level.GamePlayTimer, 179.9f, 180f);
		Assert.Equal ("3", level.passengersRemainingLabel.text);
		Assert.Equal ((0.75f, 0.3f), (level.soundSlider.value, level.visibilitySlider.value));
		Assert.True (level.ObjectivePanel.shown && !level.mainPanel.shown && !level.rccCanvas.enabled);
		Assert.True (level.PauseAds.activeSelf && level.SecondryCamera.activeSelf);
		// The pause placeholder is still up after 8 frames and gone by 11; within the next 15
		// frames the main camera takes over from the secondary one.
		Host.Frames (8);
		Assert.True (level.PauseAds.activeSelf);
		Host.Frames (3);
		Assert.False (level.PauseAds.activeSelf || level.OverAds.activeSelf);
		Assert.True (level.SecondryCamera.activeSelf);
		Host.Frames (15);
		Assert.Equal ((true, false, false), (level.MainCamera.activeSelf, level.SecondryCamera.activeSelf, level.TertiaryCamera.activeSelf));

		level.ContinueButton ();
		Assert.True (!level.ObjectivePanel.shown && level.mainPanel.shown && level.rccCanvas.enabled);
	}

	[Fact]
	public void HudShowsCountdownFuelAndPassengersRemaining ()
	{
		Play ("QL5");
		rickshaw.GetComponent<RCC_CarControllerV3> ().speed = 5f;
		rickshaw.GetComponent<RickshawScript> ().fuel = 0.2f;
		// 61 seconds shows as 1 : 01. Fuel at 0.2 is at the warning level, and a visibility of 0.4
		// sets the far clip plane to 400.
		level.GamePlayTimer = 61f;
		level.visibilitySlider.value = 0.4f;
		Host.Frame ();
		Assert.Equal (("5", "1 : 01"), (level.passengersRemainingLabel.text, level.GamePlayTimerLabel.text));
		Assert.True (level.fuelSprite.GetComponent<TweenAlpha> ().enabled && level.fuelWarning.activeSelf);
		Assert.Equal (400f, level.mainCamera.farClipPlane);
		Deliver (0);
		Host.Frame ();
		Assert.Equal ("4", level.passengersRemainingLabel.text);
	}

	[Fact]
	public void TheStationAtNextSpawnsDriftingStopPointsUntilServedAndArrivesOnce ()
	{
		Play ("QL1");
		var station = route.stations [0];
		var arrived = station.GetComponent<RickshawArrivedScript> ();
		Assert.True (station.activeSelf && !route.stations [1].activeSelf);
		// After 11 frames exactly one stop point exists at the active station. It moves every
		// frame and is destroyed within another 30.
		Host.Frames (11);
		var point = Engine.Objects.Single (o => o.name == "StopPoint(Clone)");
		var at = point.transform.position;
		Host.Frame ();
		Assert.NotEqual (at, point.transform.position);
		Host.Frames (30);
		Assert.DoesNotContain (point, Engine.Objects);

		var car = rickshaw.GetComponent<RCC_CarControllerV3> ();
		// Arrival needs a standstill. At speed 2 inside the station nothing happens; the first
		// frame at speed 0 sets isArrived, switches to camera2 and hides the marker. A few frames
		// later, next advances and the following station activates.
		car.speed = 2f;
		rickshaw.transform.position = station.transform.position;
		Host.Frames (3);
		Assert.False (arrived.isArrived);
		car.speed = 0f;
		Host.Frame ();
		Assert.True (arrived.isArrived && arrived.camera2.activeSelf && !arrived.stationMarker.activeSelf);
		Host.Frames (3);
		Assert.Equal (1, route.next);
		Assert.True (route.stations [1].activeSelf);

		Host.Until (() => Passenger (0).onBoard);
		Host.Frames (40);
		// Once the passenger has boarded, no new stop points appear at that station's z.
		Assert.DoesNotContain (Engine.Objects, o => o.name == "StopPoint(Clone)" && o.transform.position.z == station.transform.position.z);
	}

	[Fact]
	public void StoppingAtTheLastStationLeavesNoStationToActivate ()
	{
		Play ("QL1");
		foreach (var station in route.stations) {
			StopAt (station);
		}
		Host.Frame ();
		// Stopping at every station in turn leaves next equal to the station count, one past the
		// last index, so no station is left to activate.
		Assert.Equal (route.stations.Length, route.next);
	}

	[Fact]
	public void APassengerRidesSeatedAndIsCountedOnceAndRemovedAfterDropOff ()
	{
		Play ("QL2");
		level.ContinueButton ();
		var awais = Passenger (0);
		Host.Drive (route.stations [0].transform.position);
		Host.Until (() => awais.onBoard);
		// While riding, only the seated model whose tag matches this passenger's name is present,
		// and the driving controls stay hidden.
		Assert.True (Tagged ("Awais") != null && Tagged ("Maria") == null);
		Assert.False (level.rccCanvas.enabled);

		Host.Drive (route.stations [1].transform.position);
		Host.Until (() => GeneralQingQi.passengerCounters == 1);
		Assert.Null (Tagged ("Awais"));
		// After drop-off the counter stays at 1 for 100 more frames and the passenger object
		// lingers; within another 60 frames it is destroyed.
		Host.Frames (100);
		Assert.Equal (1, GeneralQingQi.passengerCounters);
		Assert.Contains (awais.gameObject, Engine.Objects);
		Host.Frames (60);
		Assert.DoesNotContain (awais.gameObject, Engine.Objects);
	}

	[Fact]
	public void ANameThatMatchesNoSeatedModelIsIgnored ()
	{
		Play ("QL1");
		// With a name that no seated model is tagged with, no name in Scenes.Passengers finds a
		// tagged object, yet the delivery still counts.
		Passenger (0).GetComponent<PassengerData> ().Name = "Stranger";
		Deliver (0);
		Assert.All (Scenes.Passengers, name => Assert.Null (Tagged (name)));
	}

	[Fact]
	public void DeliveringTheGoalPaysTheFareOnceAndOpensTheNextLevel ()
	{
		Play ("QL1");
		PlayerPrefs.SetInt ("CASH", 100);
		Deliver (0);
		Host.Frame ();
		Assert.True (GeneralQingQi._gameComplete);
		// The complete panel opens between 147 and 150 frames after completion.
		Host.Frames (147);
		Assert.False (level.completePanel.shown);
		Host.Frames (3);
		Assert.True (level.completePanel.shown && level.statsCompletePanel.shown && level.buttonsCompletePanel.shown);
		// The time part of the fare is twice the seconds used out of a 120-second limit, rounded.
		// The total is 140 plus that, so 100 starting cash ends at 240 + time. Level17 is the
		// level after QL1.
		int time = Mathf.RoundToInt ((120f - level.GamePlayTimer) * 2f);
		Assert.InRange (time, 10, 30);
		Assert.Equal ((time.ToString (), (140 + time).ToString ()), (level.timeLabel.text, level.totalLabel.text));
		Host.Frames (10);
		Assert.Equal ((240 + time, 1), (PlayerPrefs.GetInt ("CASH"), PlayerPrefs.GetInt ("Level17")));
	}

	[Fact]
	public void AGoalAboveOnePassengerNeedsEachOneDelivered ()
	{
		Play ("QL2");
		Deliver (0);
		// QL2's goal is two passengers, so one delivery plus 200 frames does not complete it.
		Host.Frames (200);
		Assert.False (GeneralQingQi._gameComplete);
		Deliver (1);
		Host.Frame ();
		Assert.True (GeneralQingQi._gameComplete);
	}

	[Fact]
	public void FinishingTheLastLevelPaysTheFare ()
	{
		Play ("QL15");
		PlayerPrefs.SetInt ("CASH", 0);
		for (int p = 0; p < 4; p++) {
			Deliver (p);
		}
		Host.Until (() => level.completePanel.shown);
		Host.Frame ();
		// Starting from 0 cash, the saved cash after the last level equals exactly the fare total.
		Assert.True (level.total > 140);
		Assert.Equal (level.total, PlayerPrefs.GetInt ("CASH"));
	}

	[Theory]
	[InlineData ("time", "Time's up!")]
	[InlineData ("fuel", "Oh! No,")]
	public void TimeUpOrAnEmptyTankShowsTheGameOverPanelsAndTheOverPlaceholder (string cause, string reason)
	{
		Play ("QL1");
		// The opening frames pass first. Then a timer of 0.01 or fuel of 0.00005 at speed 10 runs
		// out in the next frame.
		Host.Frames (15);
		rickshaw.GetComponent<RCC_CarControllerV3> ().speed = 10f;
		if (cause == "time") {
			level.GamePlayTimer = 0.01f;
		} else {
			rickshaw.GetComponent<RickshawScript> ().fuel = 0.00005f;
		}
		Host.Frame ();
		Assert.True (GeneralQingQi._gameOver);
		Assert.Equal (reason, level.gameOverReasonOne.text);
		Assert.False (level.OverAds.activeSelf);
		Host.Frames (101);
		// The over panels and the over placeholder show together about 100 frames after the game
		// ends.
		Assert.True (level.overPanel.shown && level.reasonOverPanel.shown && level.buttonsOverPanel.shown && level.OverAds.activeSelf);
	}

	[Fact]
	public void PauseResumeCameraCycleRestartAndNextLevel ()
	{
		Play ("QL4");
		Host.Frames (30);
		level.PauseButton ();
		float left = level.GamePlayTimer;
		Host.Frames (10);
		// Pausing freezes the countdown: ten frames later it is unchanged.
		Assert.Equal (left, level.GamePlayTimer);
		Assert.True (level.pausePanel.shown && !level.mainPanel.shown && !level.rccCanvas.enabled);
		// The placeholder is turned on by hand so the test can check that resume hides it.
		level.PauseAds.SetActive (true);
		level.ResumeButton ();
		Host.Frame ();
		Assert.False (level.PauseAds.activeSelf || level.pausePanel.shown);
		Assert.True (level.GamePlayTimer < left && level.mainPanel.shown);

		var cameras = new[] { level.MainCamera, level.SecondryCamera, level.TertiaryCamera };
		// Each switch moves to the next camera in the order main, secondary, tertiary, then back
		// to main.
		foreach (var expected in new[] { 1, 2, 0 }) {
			level.SwitchCamera ();
			Assert.Equal (Enumerable.Range (0, 3).Select (i => i == expected), cameras.Select (c => c.activeSelf));
		}

		level.RestartButton ();
		Host.Frame ();
		Assert.Equal ("QL4", Application.loadedLevelName);
		Find<GeneralQingQi> ().NextLevelButton ();
		Host.Frame ();
		Assert.Equal ("QL5", Application.loadedLevelName);
	}
}
