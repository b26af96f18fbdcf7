// The start: does the engine's part (builds each scene, steps frames, passes on the player's clicks
// and driving) and plays one short session as a player would, printing what the player sees.
// With no argument it starts at the main menu; with a scene name (TL1, QL1, ...) it starts there.
using System;
using UnityEngine;
using static Host;
using Object = UnityEngine.Object;

// Registers the build list, loads the scene named by the first argument (or the main menu), then
// plays the menu and whichever level ended up loaded, printing what a player would see. A button
// handler or scene load only shows its effect after Engine.Step runs Update, due invokes and the
// requested load, so every action is followed by Host frames. The exit code is 1 for a name not in
// the build list, else 0.
Scenes.Register ();
string scene = args.Length > 0 ? args [0] : "MainMenu";
// Index gives -1 for a missing name, and this check stops before Load would index the build list
// with it.
if (Scenes.Index (scene) < 0) {
	Console.WriteLine ("No scene " + scene + " in the build list");
	return 1;
}
Load (scene);
if (scene == "MainMenu") {
	Menu ();
}
// The name actually loaded is checked, not the argument, so a run started at the main menu goes on
// into the level the menu opened; any other scene, such as Loading, just ends.
if (Application.loadedLevelName.StartsWith ("TL")) {
	TukTukLevel ();
} else if (Application.loadedLevelName.StartsWith ("QL")) {
	QingQiLevel ();
}
return 0;

void Say (string line) => Console.WriteLine (line);

void Menu ()
{
	var menu = Object.FindObjectOfType<MainScript> ();
	Say ($"Main menu: shown {menu.MainPanel.shown}, cash {menu.cashLabelTukTuk.text}, volume {menu.soundSlider.value}");
	menu.CloseFirstTimeButton ();
	menu.PlayButton ();
	Frame ();
	Say ($"Mode selection shown {menu.ModeSelectionPanel.shown}");
	menu.TukTukModeButton ();
	Frame ();
	Garage ();
	menu.SelectTukTukButton ();
	Frame ();
	Say ($"Bought for 1000: cash {menu.cashLabelTukTuk.text}");
	Garage ();
	menu.NextTukTukButton ();
	Frame ();
	Garage ();
	menu.PreviousTukTukButton ();
	Frame ();
	menu.SelectTukTukButton ();
	Frame ();
	Say ($"Selected tuk tuk {MainScript.selectedTukTuk}; tuk tuk levels shown {menu.TukTukOneLevelPanel.shown}");
	// A load takes effect only at the end of a frame, so the scene is printed after each of two
	// frames to show each step of the change; the last Frame runs Awake and Start in the new
	// scene.
	menu.TL1 ();
	Frame ();
	Say ("Scene: " + Application.loadedLevelName);
	Frame ();
	Say ("Scene: " + Application.loadedLevelName);
	Frame ();

	void Garage () => Say ($"Garage: {menu.tukTukName.text} | {menu.tukTukCost.text} | [{menu.unlockLabel.text}]");
}

void TukTukLevel ()
{
	var level = Object.FindObjectOfType<GeneralTukTuk> ();
	var civilian = Object.FindObjectOfType<TukTukCivilianControllerScript> ();
	Say ($"{Application.loadedLevelName}: objective shown {level.ObjectivePanel.shown}, time {level.GamePlayTimerLabel.text}, fuel {level.fuelSprite.fillAmount:0.00}");
	level.ContinueButton ();
	// Drive holds controller.speed at 30 while moving, so the stop's OnTriggerStay, which needs
	// speed 2 or less, can fire only on the frame Drive runs after setting speed to 0.
	Drive (civilian.BusStopToStart.transform.position);
	Say ($"Stopped at the bus stop; the passenger walks over (stop shown {civilian.BusStopToStart.GetComponent<MeshRenderer> ().enabled})");
	// The passenger walks 2 units a second, 0.04 per 0.02 s frame, from 4 units out to the Point 2
	// units out: about 50 frames, far inside the 5000 frames after which Until throws.
	Until (() => civilian.PassengerOnBoard.activeSelf);
	Say ($"Passenger on board; controls hidden {!level.rccCanvas.enabled}, destination stop shown {civilian.BusStopToReach.activeSelf}");
	Drive (civilian.BusStopToReach.transform.position);
	// Waits until the passenger object is active again at the destination, then gives it 50
	// frames, one second, to walk off.
	Until (() => civilian.gameObject.activeSelf);
	Frames (50);
	Say ($"Stopped at the destination; the passenger gets off and walks toward its target, now at {civilian.transform.position}");
	Drive (GameObject.FindGameObjectWithTag ("Final").transform.position);
	Say ($"Stopped at the finish; time {level.GamePlayTimerLabel.text}, distance {level.distanceGamePlay.text}, fuel {level.fuelSprite.fillAmount:0.00}");
	Until (() => level.completePanel.shown);
	Say ($"Complete: base {level.baseFareLabel.text}, distance {level.distanceLabel.text}, time {level.timeLabel.text} ({level.timeRemainingLabel.text} left), subtotal {level.subTotalLabel.text}, total {level.totalLabel.text}");
	Say ("Cash: " + PlayerPrefs.GetInt ("CASH"));
	level.HomeButton ();
	Frames (3);
	Say ("Scene: " + Application.loadedLevelName);
}

void QingQiLevel ()
{
	var level = Object.FindObjectOfType<GeneralQingQi> ();
	var route = Object.FindObjectOfType<QingQiRickshawScript> ();
	Say ($"{Application.loadedLevelName}: {route.name}, speed {route.GetComponent<RCC_CarControllerV3> ().speed}, objective shown {level.ObjectivePanel.shown}, passengers {level.passengersRemainingLabel.text}, time {level.GamePlayTimerLabel.text}");
	level.ContinueButton ();
	// Station stop is where passenger stop boards and passenger stop - 1 gets off; the loop is
	// left when GeneralQingQi reports the game complete after a drop-off.
	for (int stop = 0; ; stop++) {
		Drive (route.stations [stop].transform.position);
		Say ($"Stopped at station {stop}");
		if (stop > 0) {
			Until (() => GeneralQingQi.passengerCounters == stop);
			Frame ();
			Say ($"{Scenes.Passengers [stop - 1]} gets off; passengers left {level.passengersRemainingLabel.text}");
			if (GeneralQingQi._gameComplete) {
				break;
			}
		}
		// GameObject.Find only sees active objects, so the next passenger must still be active and
		// waiting.
		var passenger = GameObject.Find (Scenes.Passengers [stop]).GetComponent<PassengerAI> ();
		Until (() => passenger.onBoard);
		Say ($"{passenger.name} walks over and boards; seated model shown {GameObject.FindGameObjectWithTag (passenger.name) != null}");
	}
	Until (() => level.completePanel.shown);
	Say ($"Complete: base {level.baseFareLabel.text}, distance {level.distanceLabel.text}, time {level.timeLabel.text} ({level.timeRemainingLabel.text} left), subtotal {level.subTotalLabel.text}, total {level.totalLabel.text}");
	Say ("Cash: " + PlayerPrefs.GetInt ("CASH"));
}
