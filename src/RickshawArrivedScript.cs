/*
 * Marks a station as reached when the tagged Player rickshaw stays in its trigger at a speed below
 * 2. On the first such frame it shows camera2, hides the station marker and advances
 * QingQiRickshawScript.next. Until stopParticleEffect is set, which PassengerAI does, it spawns a
 * stopPoint copy at targetPoint every 0.2 seconds. PassengerAI reads isArrived.
 */
using UnityEngine;

public class RickshawArrivedScript : MonoBehaviour
{		
	public bool isArrived;	
	public GameObject targetPoint;
	
	public GameObject stopPoint;
	
	public float timer;
	
	public bool stopParticleEffect;
	
	public GameObject camera2;
	
	public GameObject rickshaw;
	
	public GameObject stationMarker;

	public RickshawArrivedScript()
	{
	}
	
	void Awake()
	{
	}
	
	void Start ()
	{
		isArrived = false;
			
		timer = 0.2f;
		
		stopParticleEffect = false;
		
		once = true;
		
		rickshaw = GameObject.FindGameObjectWithTag("Player");

		
		camera2 = GameObject.FindGameObjectWithTag("Camera2");
		
		Invoke("Delay",0.3f);
	}
	
	void Delay()
	{
		camera2.SetActive(false);
	}
	
	void Update ()
	{
		if(!stopParticleEffect)
		{
			if(timer >= 0f)
			{
				timer -= Time.deltaTime;
			}
		
			if(timer <= 0f)
			{
				Instantiate(stopPoint,targetPoint.transform.position,targetPoint.transform.rotation);
				timer = 0.2f;
			}
		}
	}
	
	bool once;
	
	void OnTriggerStay(Collider col)
	{
		if(col.gameObject.tag == "Player" && rickshaw.GetComponent<RCC_CarControllerV3>().speed < 2f)
		{
			if(once)
			{
				camera2.SetActive(true);
				once = false;
				// once makes this run a single time per station, so each station advances the
				// rickshaw's station index by exactly one.
				rickshaw.GetComponent<QingQiRickshawScript>().next++;
				
				stationMarker.SetActive(false);
			}
			
			isArrived = true;
			
			
			
		}
	}
}
