using UnityEngine;

/// <summary>
/// Passenger waiting at the start stop. On reaching the "Point" trigger, it hides itself, shows the
/// on-board passenger, and switches the active stop and minimap icon to the destination.
/// </summary>
public class TukTukCivilianControllerScript : MonoBehaviour 
{
	//Variables
	public GameObject PassengerOnBoard;
	public GameObject Rickshaw;
	public GameObject BusStopToReach;
	public GameObject BusStopToStart;
	
	public GameObject BusStopToStartMiniMapIcon;
	public GameObject BusStopToReachMiniMapIcon;
	
	
	
	// --- Use this for intialization
	void Awake ()
	{
		Rickshaw = GameObject.FindGameObjectWithTag("Player");
	}
	
	void Start () 
	{
		// The destination stop and its drop-off script begin disabled, so the passenger cannot be
		// dropped before they have been picked up.
		PassengerOnBoard.SetActive(false);
		BusStopToReach.SetActive(false);
		
		BusStopToReach.GetComponent<TukTukPassengerOffBoardScript>().enabled = false;
		
		BusStopToStartMiniMapIcon.SetActive(true);
		BusStopToReachMiniMapIcon.SetActive(false);
	}
	
	// Update is called once per frame
	void Update ()
	{
		
		
		
	}
	
	/*
	 * NOTE : For coders see the following lines 
	 * for activation and deactivation of Game Objects and Script Components.
	 * 
	 */
	private void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Point")
		{
			// The waiting passenger is deactivated before being reparented to the vehicle, so it
			// travels with the vehicle while unseen. The drop-off script later detaches it again.
			gameObject.SetActive(false);
			GeneralTukTuk._OnBoard = true;
			
			gameObject.transform.parent = Rickshaw.transform;
			
			PassengerOnBoard.SetActive(true);
			BusStopToReach.SetActive(true);
			
			BusStopToStartMiniMapIcon.SetActive(false);
			BusStopToReachMiniMapIcon.SetActive(true);
			
			BusStopToStart.GetComponent<TukTukPassengerOnBoardScript>().enabled = false;
			BusStopToReach.GetComponent<TukTukPassengerOffBoardScript>().enabled = true;
		}
	}
	
}
