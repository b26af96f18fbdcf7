/*
 * Moves a passenger between two stations. When its start station reports arrival, it walks toward
 * the tagged Point object and boards on touching it. When its destination station reports arrival,
 * it is placed at the Point and reported to RickshawHandlerScript and the GeneralQingQi counter.
 * It then walks toward the station and is destroyed. Both phases are driven by the isArrived flags
 * of RickshawArrivedScript.
 */
using UnityEngine;

public class PassengerAI : MonoBehaviour {
	
	public GameObject startBusBtation;	
	public GameObject destinationBusBtation;
	public GameObject pickPoint;
	

	void Awake()
	{
		pickPoint = GameObject.FindGameObjectWithTag("Point");
	}
	
	Animator anim;	
	bool walk;
	
	private RickshawHandlerScript rickshawHandler;

	void Start ()
	{
		
		rickshawHandler = FindObjectOfType<RickshawHandlerScript>();
		
		onBoard = false;
		
		GetComponent<Animation>().Play("Idle");					
		
	}
	
	float timer = 1.8f;
	
	public bool onBoard;
	
	void Update ()
	{
		// The tagged Point object can be destroyed, so it is looked up again whenever the
		// reference goes null.
		if(pickPoint == null)
		{
			pickPoint = GameObject.FindGameObjectWithTag("Point");
		}
		
		if(startBusBtation.GetComponent<RickshawArrivedScript>().isArrived)
		{
			if(!GetComponent<Animation>().Play("Walking"))
			{
				GetComponent<Animation>().Play("Walking");
			}
			
			 if(!onBoard)
			{
				transform.LookAt(pickPoint.transform.position);
				transform.Translate(Vector3.forward * Time.deltaTime);
			}
			
		}
		
		if(onBoard)
		{
			
			
			if(destinationBusBtation.GetComponent<RickshawArrivedScript>().isArrived)
			{
				
				// This block runs every frame after arrival, so once limits PassengerOff and the
				// delivery count to a single call per passenger.
				if(!once)
				{
					
				transform.position = pickPoint.transform.position;
				
				rickshawHandler.PassengerOff(GetComponent<PassengerData>().Name);
				
					GeneralQingQi.passengerCounters++;
					once = true;
				}
				
							
				gameObject.transform.LookAt(destinationBusBtation.transform.position);
					
					if(!gameObject.GetComponent<Animation>().Play("Walking"))
					{	
					GetComponent<Animation>().Play("Walking");
					}
					
				transform.Translate(Vector3.forward * Time.deltaTime);
				
				if(timer >= 0f)
				{
				timer -= Time.deltaTime;
				}
				
				if(timer <= 0f)
				{
					
				destinationBusBtation.GetComponent<RickshawArrivedScript>().stopParticleEffect = true;	
				destinationBusBtation.GetComponent<RickshawArrivedScript>().camera2.SetActive(false);	
				destinationBusBtation.GetComponent<RickshawArrivedScript>().stationMarker.SetActive(false);	
				
				}
				
				// This is called every frame, but the earliest scheduled destroy removes the
				// passenger about 3 seconds after drop-off.
				Destroy(gameObject,3f);
			}
		}
	}
	
	private bool once = false;
	
	void OnTriggerEnter(Collider col)
	{
		if(col.gameObject.tag == "Point")
		{
			onBoard = true;
			GeneralQingQi._OnBoard = true;
			// While riding, the passenger is parked at the world origin with its collider off, so
			// this trigger cannot fire a second time.
			gameObject.transform.position = new Vector3(0f,0f,0f);
			
			gameObject.GetComponent<CapsuleCollider>().enabled = false;
			
			startBusBtation.GetComponent<RickshawArrivedScript>().stopParticleEffect = true;
			
			startBusBtation.GetComponent<RickshawArrivedScript>().camera2.SetActive(false);
			
			startBusBtation.GetComponent<RickshawArrivedScript>().stationMarker.SetActive(false);
		}
	}
}
