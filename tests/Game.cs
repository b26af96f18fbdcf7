using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>Each test starts from an empty save and the example's build list, as a new player.</summary>
public abstract class Game
{
	protected Game ()
	{
		PlayerPrefs.DeleteAll ();
		Scenes.Register ();
		Time.timeScale = 1f;
		AudioListener.pause = false;
		Engine.HasQuit = false;
		Engine.OpenedURL = null;
		MainScript.selectedTukTuk = MainScript.selectedChingcheee = 0;
		GeneralTukTuk._OnBoard = GeneralQingQi._OnBoard = false;
	}

	protected static T Find<T> () where T : Object => Object.FindObjectOfType<T> ();

	protected static GameObject Tagged (string tag) => GameObject.FindGameObjectWithTag (tag);

	/// <summary>Puts the player's vehicle at a place at standstill for two frames: the touch begins, then stays.</summary>
	protected static void StopAt (GameObject place)
	{
		var vehicle = Tagged ("Player");
		vehicle.GetComponent<RCC_CarControllerV3> ().speed = 0f;
		vehicle.transform.position = place.transform.position;
		Host.Frames (2);
	}
}
