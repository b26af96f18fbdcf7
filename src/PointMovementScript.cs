/*
 * Moves its object forward one unit per second and destroys it after 0.6 seconds.
 */
using UnityEngine;

public class PointMovementScript : MonoBehaviour {

	void Start ()
	{
			Destroy(gameObject,0.6f);	
	}
	
	
	void Update ()
	{
		
		
		transform.Translate(Vector3.forward * Time.deltaTime);
	}
}
