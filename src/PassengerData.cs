/*
 * Holds a passenger's name, which PassengerAI passes to RickshawHandlerScript.PassengerOff.
 */
using UnityEngine;

public class PassengerData : MonoBehaviour {
	
	public string Name;

	
}
