using UnityEngine;

/// <summary>
/// Script of the loading scene. The menu and the level scripts set once and MainScript.LevelToLoad
/// before they load this scene; it then loads that level a single time.
/// </summary>
public class LoadingScript : MonoBehaviour
{
	public static bool once;

	void Update ()
	{
		if (once) {
			once = false;
			Application.LoadLevel (MainScript.LevelToLoad);
		}
	}
}
