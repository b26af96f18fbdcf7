using UnityEngine;

/// <summary>
/// Same completion check as in RickshawScript. It must sit on an object with an RCC_CarControllerV3
/// component, because it reads that component's speed.
/// </summary>
public class TukTukCompleteScript : MonoBehaviour 
{
	// Use this for intialization
	void Start () 
	{
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
	
	/*
	 * NOTE : The following contains the checks for the game to be completed.
	 * when the TukTuk is near the final destination point and the speed of 
	 * the rickshaw/vehicle is equal or less than 2.0f - The game will complete.
	 * 
	 * The other check of OnTriggerExit makes sure that the game isn't completed
	 * when the TukTuk bounces off the point and the speed goes faster than 2.0f.
	 * 
	 * On a note, these two functions are used to cancel the game complete if - 
	 * the user comes near the point (near) and the speed of the TukTuk is equal
	 * or less than 2.0f but the player decides to move away from the point and
	 * accelerate the TukTuk.
	 */
	 
	private void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag == "Final" && gameObject.GetComponent<RCC_CarControllerV3>().speed <= 2.0f)
		{
			GeneralTukTuk._gameComplete = true;
		}
	}
	
	private void OnTriggerExit(Collider col)
	{
		if(col.gameObject.tag == "Final" && gameObject.GetComponent<RCC_CarControllerV3>().speed > 2.0f)
		{
			GeneralTukTuk._gameComplete = false;
		}
	}
}
