// The host's part of the engine: the build list, and each kind of scene built in code with the
// objects, tags and inspector references that its scripts look up, as the editor's scenes hold them.
using UnityEngine;

/// <summary>
/// Each build action runs inside Engine.Step after the previous scene is cleared, and lays its
/// objects out along the z axis, so the host's straight drives from the origin reach stops,
/// stations and the finish in order.
/// </summary>
public static class Scenes
{
	/// <summary>The chingche passengers, each with a seated model tagged by the same name.</summary>
	public static readonly string[] Passengers = { "Awais", "Maria", "Mechanic", "Karl", "Aftab" };

	/// <summary>0 the main menu, 1-15 TL1-TL15, 16-30 QL1-QL15, 31 the loading scene.</summary>
	public static void Register ()
	{
		// Clearing first keeps the indices 0 to 31 the same if Register runs again.
		Engine.BuildList.Clear ();
		Engine.BuildList.Add (("MainMenu", Menu));
		for (int i = 1; i <= 15; i++) {
			Engine.BuildList.Add (("TL" + i, TukTukLevel));
		}
		for (int i = 1; i <= 15; i++) {
			Engine.BuildList.Add (("QL" + i, QingQiLevel));
		}
		Engine.BuildList.Add (("Loading", () => new GameObject ("Loading").AddComponent<LoadingScript> ()));
	}

	public static int Index (string scene) => Engine.BuildList.FindIndex (s => s.name == scene);

	static GameObject New (string name, string tag = "Untagged", GameObject parent = null, float x = 0f, float z = 0f)
	{
		var obj = new GameObject (name) { tag = tag };
		obj.transform.parent = parent?.transform;
		// Positions are world positions, the parent's position plus the x and z offsets with y 0;
		// e.g. Point with x 2 on a vehicle at the origin lands at (2, 0, 0), and moving the parent
		// later carries it along.
		obj.transform.position = (parent?.transform.position ?? Vector3.zero) + new Vector3 (x, 0f, z);
		return obj;
	}

	static GameObject Trigger (GameObject obj)
	{
		obj.AddComponent<BoxCollider> ().isTrigger = true;
		return obj;
	}

	/// <summary>Gives each unset public reference of a script a new object of its type, named after the field.</summary>
	static T Fill<T> (T script) where T : Component
	{
		// GetFields lists public fields; set fields are skipped, so callers assign references that
		// must point at particular objects before Fill. MonoBehaviour fields, arrays and plain
		// values are left alone, so links between scripts are made by hand.
		foreach (var field in typeof(T).GetFields ()) {
			var type = field.FieldType;
			if (field.GetValue (script) != null) {
				continue;
			}
			if (type == typeof(GameObject)) {
				field.SetValue (script, New (field.Name));
			} else if (type == typeof(Transform)) {
				field.SetValue (script, New (field.Name).transform);
			} else if (type == typeof(Material)) {
				field.SetValue (script, new Material (field.Name));
			} else if (type.IsSubclassOf (typeof(Behaviour)) && !type.IsSubclassOf (typeof(MonoBehaviour))) {
				field.SetValue (script, New (field.Name).AddComponent (type));
			}
		}
		return script;
	}

	static void Menu ()
	{
		var menu = new GameObject ("MainScript").AddComponent<MainScript> ();
		// Fill handles no arrays, so the 29 lock sprites, named Lock2 to Lock30, are made here.
		menu.Lock = new UISprite[29];
		for (int i = 0; i < menu.Lock.Length; i++) {
			menu.Lock [i] = New ("Lock" + (i + 2)).AddComponent<UISprite> ();
		}
		Fill (menu).firstTimeCashSprite.shown = true;
		// These button objects exist only after Fill made them, which is why this comes after it.
		foreach (var button in new[] { menu.PlayGameButton, menu.RateUsButton, menu.MoreGamesButton, menu.PrivacyButton, menu.ShareButton, menu.SettingButton, menu.QuitButton }) {
			button.AddComponent<BoxCollider> ();
		}
		var garage = Fill (new GameObject ("_TukTuk").AddComponent<_TukTuk> ());
		menu.errorLabel.enabled = menu.errorLabelChingcheee.enabled = garage.errorLabel.enabled = false;
	}

	/// <summary>A vehicle; the driven one is tagged Player and has the "Point" where passengers board.</summary>
	static GameObject Vehicle (string name, bool driven)
	{
		var vehicle = New (name);
		vehicle.AddComponent<RCC_CarControllerV3> ();
		// Only the driven vehicle gets a collider, so Host.Frame pairs no other vehicle with
		// anything; its Point trigger is what TukTukPassengerOnBoardScript's Awake finds by tag.
		if (driven) {
			vehicle.tag = "Player";
			vehicle.AddComponent<BoxCollider> ();
			Fill (vehicle.AddComponent<RickshawScript> ());
			Trigger (New ("Point", "Point", vehicle, x: 2f));
		}
		return vehicle;
	}

	/// <summary>The vehicle's cameras, tagged as the level scripts look them up; returns the main one.</summary>
	static Camera Cameras (GameObject vehicle, params string[] tags)
	{
		foreach (var tag in tags) {
			New (tag, tag, vehicle);
		}
		// Callers include MainCamera in tags, or this lookup finds nothing; the first active
		// object so tagged gets the Camera.
		return GameObject.FindGameObjectWithTag ("MainCamera").AddComponent<Camera> ();
	}

	static GameObject Stop (string name, float z)
	{
		var stop = Trigger (New (name, z: z));
		stop.AddComponent<MeshRenderer> ();
		return stop;
	}

	static void TukTukLevel ()
	{
		var rickshaw = Vehicle ("Rickshaw", true);
		rickshaw.AddComponent<TukTukCompleteScript> ();
		New ("Body", "Body", rickshaw).AddComponent<MeshRenderer> ();
		var seated = New ("PassengerOnBoard", parent: rickshaw);
		var level = new GameObject ("GeneralTukTuk").AddComponent<GeneralTukTuk> ();
		level.mainCamera = Cameras (rickshaw, "MainCamera", "Third");
		Fill (level).fuelSprite.gameObject.AddComponent<TweenAlpha> ();
		// Done after Fill(level), so the vehicle's RickshawScript shares the level's game over
		// objects instead of the ones its own Fill made.
		rickshaw.GetComponent<RickshawScript> ().gameOverReasonOne = level.gameOverReasonOne;
		rickshaw.GetComponent<RickshawScript> ().gameOverReasonTwo = level.gameOverReasonTwo;

		// The start stop is at z 20, the destination at 60 and Final at 100; the passenger waits 4
		// units beside the start stop, beyond Host.Reach of 1, so it touches nothing until it
		// walks.
		var start = Stop ("BusStopToStart", 20f);
		var reach = Stop ("BusStopToReach", 60f);
		var passenger = New ("Passenger", x: 4f, z: 20f);
		passenger.AddComponent<CapsuleCollider> ();
		passenger.AddComponent<Animation> ();
		var civilian = passenger.AddComponent<TukTukCivilianControllerScript> ();
		civilian.PassengerOnBoard = seated;
		civilian.BusStopToStart = start;
		civilian.BusStopToReach = reach;
		Fill (civilian);
		var onBoard = start.AddComponent<TukTukPassengerOnBoardScript> ();
		onBoard.Passenger = passenger;
		onBoard.speed = 2f;
		var offBoard = reach.AddComponent<TukTukPassengerOffBoardScript> ();
		offBoard.TargetPoint = New ("TargetPoint", x: 8f, z: 60f);
		offBoard.PassengerOfBoard = passenger;
		offBoard.PassengerOnBoard = seated;
		// Read after Fill(civilian), so both scripts hold the same icon object.
		offBoard.EndStopIconMiniMap = civilian.BusStopToReachMiniMapIcon;
		offBoard.speed = 2f;
		Trigger (New ("Final", "Final", z: 100f));

		// Traffic, pedestrian, James and the barrier all sit 10 or more units off the z axis, so
		// the host's straight drives never bring the player within Reach of them.
		var traffic = Trigger (New ("TrafficVehicle", x: -20f, z: 40f));
		traffic.AddComponent<FluffyUnderware.Curvy.FollowSpline> ();
		traffic.AddComponent<StopTrafficVehicleScript> ();
		New ("FrontTire", parent: traffic).AddComponent<TireRotationScript> ();
		New ("RearTire", parent: traffic).AddComponent<TireRotationScript> ();
		Trigger (New ("Pedestrian", x: 30f)).AddComponent<ControllerCivilianScript> ();
		New ("James", "James", x: 30f, z: 10f).AddComponent<CapsuleCollider> ();
		New ("Barrier", "Objects", x: -10f).AddComponent<BoxCollider> ();
	}

	static void QingQiLevel ()
	{
		var chingches = new GameObject[4];
		for (int i = 0; i < chingches.Length; i++) {
			// Only the vehicle whose index equals MainScript.selectedChingcheee is tagged Player,
			// so that value must be 0 to 3 for the lookup below to find one.
			chingches [i] = Vehicle ("Chingche" + (i + 1), i == MainScript.selectedChingcheee);
		}
		var rickshaw = GameObject.FindGameObjectWithTag ("Player");
		var route = rickshaw.AddComponent<QingQiRickshawScript> ();
		// Five passengers ride one after another from station p to station p + 1.
		route.stations = new GameObject[Passengers.Length + 1];
		GameObject.FindGameObjectWithTag ("Point").AddComponent<RickshawHandlerScript> ().Passenger = new GameObject[Passengers.Length];
		foreach (var name in Passengers) {
			// Each seated model is tagged with its passenger's name, the tag the host looks up to
			// see whether it is shown.
			New (name + "Seated", name, rickshaw);
		}
		New ("Camera2", "Camera2");
		New ("PauseAds", "Pause");
		New ("OverAds", "Over");
		var level = new GameObject ("GeneralQingQi").AddComponent<GeneralQingQi> ();
		level.mainCamera = Cameras (rickshaw, "MainCamera", "Second", "Third");
		level.yellowChingche = chingches [0];
		level.talririoChingche = chingches [1];
		level.policeChingche = chingches [2];
		level.skullChingche = chingches [3];
		Fill (level).fuelSprite.gameObject.AddComponent<TweenAlpha> ();

		var prefabs = New ("Prefabs");
		// The inactive parent keeps StopPoint out of Engine.Step and GameObject.Find; Instantiate
		// copies its own activeSelf, true, to a new root object, so a copy would run.
		prefabs.SetActive (false);
		var stopPoint = New ("StopPoint", parent: prefabs);
		stopPoint.AddComponent<PointMovementScript> ();
		for (int s = 0; s < route.stations.Length; s++) {
			// Stations sit at z 20, 40, … 120 and start inactive, so Host.Frame ignores their
			// triggers until something activates them.
			var station = Trigger (New ("Station" + s, z: 20f * (s + 1)));
			var arrived = station.AddComponent<RickshawArrivedScript> ();
			arrived.targetPoint = New ("StopTarget", parent: station, x: -2f);
			arrived.stopPoint = stopPoint;
			arrived.stationMarker = New ("StationMarker", parent: station);
			station.SetActive (false);
			route.stations [s] = station;
		}
		for (int p = 0; p < Passengers.Length; p++) {
			// Passenger p waits 4 units beside station p; e.g. Maria, p 1, waits at z 40 and rides
			// to Station2 at z 60.
			var passenger = New (Passengers [p], "Pass", x: 4f, z: 20f * (p + 1));
			passenger.AddComponent<CapsuleCollider> ();
			passenger.AddComponent<Animation> ();
			passenger.AddComponent<PassengerData> ().Name = Passengers [p];
			var ai = passenger.AddComponent<PassengerAI> ();
			ai.startBusBtation = route.stations [p];
			ai.destinationBusBtation = route.stations [p + 1];
		}
	}
}
