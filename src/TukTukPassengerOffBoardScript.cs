using UnityEngine;

/// <summary>
/// Destination stop. When the vehicle is inside this trigger at speed 2 or less, it hides the stop
/// and starts the passenger walking from the start point to TargetPoint.
/// </summary>
public class TukTukPassengerOffBoardScript : MonoBehaviour 
{
	//Variables 	
	public GameObject TargetPoint;
	public GameObject StartPoint;
	public GameObject PassengerOfBoard;
	public GameObject PassengerOnBoard;
	public GameObject Rickshaw;
	public GameObject EndStopIconMiniMap;
	
	public float speed;
	private bool once;
	/// <summary>
	/// Static, so the value carries over between instances and scene loads.
	/// </summary>
	public static bool twice = false;

	
	private bool _walk;
	
	void Awake ()
	{
		StartPoint = GameObject.FindGameObjectWithTag("Point");
		Rickshaw = GameObject.FindGameObjectWithTag("Player");
	}
	// Use this for initialization
	void Start ()
	{
		once = false;
		

	}
	
	// Update is called once per frame
	void Update ()
	{

		
		// The start point is looked up again if it was missing at Awake, for example if it was
		// inactive at that time.
		if(StartPoint == null)
		{
			StartPoint = GameObject.FindGameObjectWithTag("Point");
		}
		
		if(_walk)
		{
			float step = speed * Time.deltaTime;
			
			// The walking passenger is detached from the vehicle, so it no longer follows the
			// vehicle while walking.
			PassengerOfBoard.transform.parent = null;
			
			if(!once)
			{
				// The passenger is placed at the start point only once. After that, MoveTowards
				// advances it by speed times deltaTime each frame and stops at the target without
				// overshooting.
				PassengerOfBoard.transform.position = StartPoint.transform.position;
				PassengerOfBoard.transform.rotation = StartPoint.transform.rotation;
				once = true;
			}
			PassengerOnBoard.SetActive(false);
			
			PassengerOfBoard.SetActive(true);
			
			EndStopIconMiniMap.SetActive(false);
			
			PassengerOfBoard.GetComponent<TukTukCivilianControllerScript>().enabled = false;
			
			if(!PassengerOfBoard.GetComponent<Animation>().Play("Walking"))
			{
				PassengerOfBoard.GetComponent<Animation>().Play("Walking");
			}
			PassengerOfBoard.transform.LookAt(TargetPoint.transform);
			PassengerOfBoard.transform.position = Vector3.MoveTowards(PassengerOfBoard.transform.position, TargetPoint.transform.position, step);
			

		}
	}
	
	/*
	 * NOTE : the following lines control the movement of the civilians 
	 * that need to be tranfered to the point where they want to go. 
	 * 
	 * They stay onboard the tuk tuk and get off near the point and walk to there
	 * respected points. The speed of the Animated civilian is controlled by the
	 * public float speed.
	 */
	 
	 private void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag == "Player" && Rickshaw.GetComponent<RCC_CarControllerV3>().speed <= 2.0f)
		{
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			// With the collider disabled, no further trigger events come from this stop, so _walk
			// stays true and the walk continues.
			gameObject.GetComponent<BoxCollider>().enabled = false;
			_walk = true;
		}
	}
	
	private void OnTriggerExit(Collider col)
	{
		_walk = false;
	}
}
