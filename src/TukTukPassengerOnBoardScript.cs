using UnityEngine;

/// <summary>
/// Start stop. When the vehicle is inside this trigger at speed 2 or less, it hides the stop and
/// starts the waiting passenger walking to the vehicle's "Point", where
/// TukTukCivilianControllerScript takes over and disables this script.
/// </summary>
public class TukTukPassengerOnBoardScript : MonoBehaviour 
{
	//Variables 	
	public GameObject TargetPoint;
	public GameObject Passenger;
	public GameObject Rickshaw;
	
	public float speed;
	
	private bool _walk;
	
	void Awake ()
	{
		TargetPoint = GameObject.FindGameObjectWithTag("Point");
		Rickshaw = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(_walk)
		{
			float step = speed * Time.deltaTime;
			
			Passenger.GetComponent<Animation>().Play("Walking");
			Passenger.transform.LookAt(TargetPoint.transform);
			Passenger.transform.position = Vector3.MoveTowards(Passenger.transform.position, TargetPoint.transform.position, step);
		}
	}
	
	private void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag == "Player" && Rickshaw.GetComponent<RCC_CarControllerV3>().speed <= 2.0f)
		{
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			gameObject.GetComponent<BoxCollider>().enabled = false;
			_walk = true;
		}
	}
}
