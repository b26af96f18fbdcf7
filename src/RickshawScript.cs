using UnityEngine;

/// <summary>
/// Tracks fuel, health and distance for the vehicle, and publishes fuel and distance through
/// PlayerPrefs so that GeneralTukTuk can read them.
/// </summary>
public class RickshawScript : MonoBehaviour 
{
	
	// Variables
	public float fuel;
	public static float health;
	
	public UISprite healthBar;
	public float decrement;
	
	public float distance;
	public bool isFinished;
	
	public UILabel gameOverReasonOne;
	public UILabel gameOverReasonTwo;
	
	// Use this for intialization
	void Start () 
	{
		// The previous run's distance is cleared, so the fare starts from zero.
		// TOTALDISTANCECOVERED is kept and keeps accumulating across runs.
		PlayerPrefs.DeleteKey("SESSIONDISTANCECOVERED");
		fuel = 1.0f;
		health = 1.0f;
		isFinished = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(gameObject.GetComponent<RCC_CarControllerV3>().speed >= 10.0f)
		{
			// Fuel drops by a fixed amount per frame rather than per second, so consumption
			// depends on frame rate. For example, at 60 fps, driving at speed 10 or more drains a
			// full tank in about 167 s.
			fuel -= 0.0001f;
		}
		
		PlayerPrefs.SetFloat("FUEL", fuel);
		
		// Under half a hit left reads as empty: 100 hits of 0.01 leave a float residue above 0.
		if(healthBar.fillAmount < 0.005f)
		{
			GeneralTukTuk._gameOver = true;
			gameOverReasonOne.text = "Crashed";
			gameOverReasonTwo.text = "Oh No! Tuk Tuk Damaged";
			
		}
		
		if(health == 1)
		{
			healthBar.fillAmount = 0.01f;
		}
		// The bar is overwritten from health every frame, so the 0.01 set just above never stays
		// visible.
		healthBar.fillAmount = health;
		
		
		if(!isFinished)
		{
			if(gameObject.GetComponent<RCC_CarControllerV3>().speed > 1.0f)
			{
				// Distance is counted per frame while speed exceeds 1, not measured from position.
				// For example, 60 frames adds 6 units.
				distance += 0.1f;
				
				PlayerPrefs.SetFloat("SESSIONDISTANCECOVERED", distance);
				PlayerPrefs.SetFloat("TOTALDISTANCECOVERED", PlayerPrefs.GetFloat("TOTALDISTANCECOVERED") + 0.1f);
			}
			
		}
		else
		{
			if(gameObject.GetComponent<RCC_CarControllerV3>().speed <= 0.0f)
			{
				isFinished = true;
			}
		}
	}
	
	/*
	 * NOTE : The Following lines are used to declare the colliders and the result:
	 * OnCollisionEnter detects if the rickshaw has collided with any object.
	 * OnTriggerStay and OnTriggerExit is used to apply the complete function to apply a 
	 * complete check on the TukTuk distance from the point where the player is supposed to stop at.
	 */
	 
	 // Applies changes to health and decrement after collision with any objects
	private void OnCollisionEnter(Collision collision)
	{
		Debug.Log("Collision Detected");
		
		if(collision.gameObject.tag == "Objects")
		{
			// Each hit on an "Objects"-tagged collider removes 1% of health. After 100 hits the
			// bar reaches 0 and the run ends as crashed.
			health -= 0.01f;
			decrement = 0.01f;
			healthBar.fillAmount = health;
		}
	}
	
	private void OnTriggerStay(Collider col)
	{
		// The run counts as complete while the vehicle sits in the "Final" trigger at speed 2 or
		// less. Leaving that trigger faster than 2 cancels it.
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
