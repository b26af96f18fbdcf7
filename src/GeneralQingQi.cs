/*
 * Runs one rickshaw taxi level from start to end. Awake turns on only the vehicle picked in
 * MainScript.selectedChingcheee and caches the tagged cameras and ad objects. Start resets the
 * level state, restores the volume and visibility sliders, and takes the time limit and passenger
 * goal from the scene name. Update then runs each frame in a fixed order: settings sync, fuel
 * check, boarding pause, countdown, completion fare and cash payout, game-over panel. The static
 * fields passengerCounters, _OnBoard, _gameComplete and _gameOver are shared with PassengerAI,
 * which raises the counter and sets _OnBoard. UI buttons call the public methods.
 */
using UnityEngine;

public class GeneralQingQi : MonoBehaviour {

	void Awake()
	{
		// The selection must be 0 to 3. Any other value matches no case, so all four vehicles stay
		// in whatever active state the scene saved them in.
		switch (MainScript.selectedChingcheee) 
		{
		case 0:
			yellowChingche.SetActive(true);
			// Only the vehicle being enabled gets 70 written to its RCC_CarControllerV3 speed
			// field; the three disabled ones are left untouched.
			yellowChingche.GetComponent<RCC_CarControllerV3>().speed = 70;
			
			talririoChingche.SetActive(false);
			policeChingche.SetActive(false);
			skullChingche.SetActive(false);
		
			break;
			
		case 1:
		
			yellowChingche.SetActive(false);
			
			talririoChingche.SetActive(true);
			talririoChingche.GetComponent<RCC_CarControllerV3>().speed = 70;
			
			policeChingche.SetActive(false);
			skullChingche.SetActive(false);
		
			break;
			
		case 2:
		
			yellowChingche.SetActive(false);
			talririoChingche.SetActive(false);
			
			policeChingche.SetActive(true);
			policeChingche.GetComponent<RCC_CarControllerV3>().speed = 70;
			
			skullChingche.SetActive(false);
		
			break;
			
		case 3:
		
			yellowChingche.SetActive(false);
			talririoChingche.SetActive(false);
			policeChingche.SetActive(false);
			
			skullChingche.SetActive(true);
			skullChingche.GetComponent<RCC_CarControllerV3>().speed = 70;
			
		
			break;
			
		}
		
		
		// FindGameObjectWithTag returns only active objects, so these tagged objects must be
		// active when the scene loads. They are hidden later by Delay and CameraDelay.
		PauseAds = GameObject.FindGameObjectWithTag("Pause");
		OverAds = GameObject.FindGameObjectWithTag("Over");
		
		MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		SecondryCamera = GameObject.FindGameObjectWithTag("Second");
		TertiaryCamera = GameObject.FindGameObjectWithTag("Third");
		
		
	}
	
	void Start () 
	{
		// Time.timeScale is global and survives scene loads. PauseButton sets it to 0, so without
		// this line a level left while paused would start frozen.
		Time.timeScale = 1;
		
		// Static fields keep their values across scene loads, so both end flags must be cleared
		// here. Otherwise the next level would open straight into the complete or game-over branch
		// of Update.
		_gameComplete = false;
		_gameOver = false;
		
		_gameCompleteTimer = 3f;
		_gameOverTimer = 2f;
		
		boardingTimer = 5f;
		
		Once = false;
		adBool = false;
		native = false;
		
		baseFare = 90;
		
		// PassengerAI increments this static counter on each delivery, so it has to start each
		// level at zero.
		passengerCounters = 0;
		
		heyzaponce = false;
		
		if(PlayerPrefs.HasKey("VOLUME"))
		{
			soundSlider.value = PlayerPrefs.GetFloat("VOLUME");
		}
		else
		{
			// The 0.75 default is not saved here, but Update writes VOLUME every frame, so it is
			// stored on the first frame anyway.
			soundSlider.value = 0.75f;
		}
		
		
		if(PlayerPrefs.HasKey("VISIBILITY"))
		{
			visibilitySlider.value = PlayerPrefs.GetFloat("VISIBILITY");
		}
		else
		{
			// The 0.3 default is saved at once. Through Update it gives a far clip plane of 0.3 ×
			// 1000 = 300.
			visibilitySlider.value = 0.3f;
			PlayerPrefs.SetFloat("VISIBILITY", visibilitySlider.value);
			
		}
		
		
		// The objective panel opens first, and the HUD tween and both canvases start hidden.
		// ContinueButton reverses this.
		ObjectivePanel.PlayForward();
		ObjectiveContainer.PlayForward();
		
		mainPanel.PlayReverse();
		
		pausePanel.PlayReverse();
		settingsPausePanel.PlayReverse();
		buttonsPausePanel.PlayReverse();
		
		completePanel.PlayReverse();
		statsCompletePanel.PlayReverse();
		buttonsCompletePanel.PlayReverse();
		
		overPanel.PlayReverse();
		reasonOverPanel.PlayReverse();
		buttonsOverPanel.PlayReverse();
		
		rccCanvas.enabled = false;
		miniMapCanvas.enabled = false;
		
		
		// Both calls run on scaled time. CameraDelay leaves only the main camera of the three
		// active, and Delay hides both ad objects found in Awake.
		Invoke("CameraDelay",0.5f);
		Invoke("Delay",0.2f);
		
		
		// This is a table keyed by scene name. A scene not listed keeps the inspector value of
		// GamePlayTimer and leaves passengerGoal at 0. With 0 delivered, Update then sees 0 == 0
		// and marks the level complete on its first frame. These limits must match the ones
		// subtracted in the Fare region of Update.
		if (Application.loadedLevelName == "CreateScenesQingQi") 
		{
			
			GamePlayTimer = 5000f;
			passengerGoal = 1;
		}
		
		if (Application.loadedLevelName == "QL1") 
		{
			
			GamePlayTimer = 120f;
			passengerGoal = 1;
		}
		
		
		if (Application.loadedLevelName == "QL2") 
		{
			GamePlayTimer = 150f;
			
			passengerGoal = 2;
		}
		
		
		if (Application.loadedLevelName == "QL3") 
		{
			GamePlayTimer = 180f;
			
			passengerGoal = 3;
		}
		
		if (Application.loadedLevelName == "QL4") 
		{
			GamePlayTimer = 210f;
			passengerGoal = 4;
		}
		
		if (Application.loadedLevelName == "QL5") 
			{
				GamePlayTimer = 240f;
				passengerGoal = 5;
			}
			
		if (Application.loadedLevelName == "QL6") 
			{
				GamePlayTimer = 270f;
				passengerGoal = 5;
			}
		if (Application.loadedLevelName == "QL7") 
			{
				GamePlayTimer = 300f;
				passengerGoal = 4;
			}
		if (Application.loadedLevelName == "QL8") 
			{
				GamePlayTimer = 300f;
				passengerGoal = 3;
			}
		if (Application.loadedLevelName == "QL9") 
			{
				GamePlayTimer = 270f;
				passengerGoal = 2;
			}
		if (Application.loadedLevelName == "QL10") 
			{
				GamePlayTimer = 240f;
				passengerGoal = 1;
			}
		if (Application.loadedLevelName == "QL11") 
			{
				GamePlayTimer = 210f;
				passengerGoal = 3;
			}
		if (Application.loadedLevelName == "QL12") 
			{
				GamePlayTimer = 180f;
				passengerGoal = 4;
			}
		if (Application.loadedLevelName == "QL13") 
			{
				GamePlayTimer = 150f;
				passengerGoal = 5;
			}
		if (Application.loadedLevelName == "QL14") 
			{
				GamePlayTimer = 120f;
				passengerGoal = 5;
			}
		if (Application.loadedLevelName == "QL15") 
			{
				GamePlayTimer = 300f;
				passengerGoal = 4;
			}
	}
	
	/// <summary>
	/// Sets the same main-only layout that SwitchCamera returns to at the end of its cycle.
	/// </summary>
	void CameraDelay()
	{
		MainCamera.SetActive(true);
		SecondryCamera.SetActive(false);
		TertiaryCamera.SetActive(false);
	}
	
	/// <summary>
	/// Hides the pause and game-over ad objects. ResumeButton and the game-over branch of Update
	/// show or hide them again later.
	/// </summary>
	void Delay()
	{
		PauseAds.SetActive(false);
		OverAds.SetActive(false);
		
	}
	
	/// <summary>
	/// Shared with PassengerAI. The level counts as complete when this equals passengerGoal
	/// exactly, so delivering more than the goal never matches.
	/// </summary>
	public static int passengerCounters = 0;
	/// <summary>
	/// The number of deliveries required. The remaining-passengers label shows this minus
	/// passengerCounters.
	/// </summary>
	int passengerGoal;
	
	public GameObject MainCamera;
	public GameObject SecondryCamera;
	public GameObject TertiaryCamera;
	
	public GameObject PauseAds;
	public GameObject OverAds;
	
	public GameObject yellowChingche;
	public GameObject talririoChingche;
	public GameObject policeChingche;
	public GameObject skullChingche;
	
	 public UISlider soundSlider;
		float Volume;
		
		public UISlider visibilitySlider;
		
		
	 public Camera mainCamera;
	 
	 
	public Canvas rccCanvas;
	public Canvas miniMapCanvas;
	
	public UISprite fuelSprite;
	
	public GameObject fuelWarning;
	public AudioSource warningSound;
	
	public UILabel passengersRemainingLabel;
	
	 public TweenAlpha ObjectivePanel;
	 public TweenPosition ObjectiveContainer;
	 
	 public TweenAlpha mainPanel;
	 
	 public TweenAlpha pausePanel;
	 public TweenPosition settingsPausePanel;
	 public TweenPosition buttonsPausePanel;
	 
	 public TweenAlpha completePanel;
	 public TweenPosition statsCompletePanel;
	 public TweenPosition buttonsCompletePanel;

	 
	 public UILabel distanceGamePlay;
	 public UILabel distanceComplete;
	 
	 public UILabel timeRemainingLabel;
	 public UILabel baseFareLabel;
	 public UILabel distanceLabel;
	 public UILabel timeLabel;
	 
	 public UILabel subTotalLabel;
	 public UILabel totalLabel;
	 
		/// <summary>
		/// Seconds taken to finish: the scene's limit minus the remaining GamePlayTimer. The Fare
		/// region of Update sets it.
		/// </summary>
		public float _Time;		
		[HideInInspector]
		public int baseFare;
		
		/// <summary>
		/// The fare component earned from distance, from 50 to 800 in steps, chosen from
		/// SESSIONDISTANCECOVERED.
		/// </summary>
		[HideInInspector]
		public int distance;		
		/// <summary>
		/// The time fare: two per elapsed second, rounded.
		/// </summary>
		[HideInInspector]
		public int time;		
		[HideInInspector]
		public int subTotal;		
		[HideInInspector]
		public int total;
	 
	 public TweenAlpha overPanel;
	 public TweenPosition reasonOverPanel;
	 public TweenPosition buttonsOverPanel;
	 
	 public UILabel gameOverReasonOne;
	 public UILabel gameOverReasonTwo;
	 
	 
	 
	/// <summary>
	/// Static, so other scripts can read the level outcome. Start resets both on each load. Nothing
	/// here clears one when the other is set.
	/// </summary>
	public static bool _gameComplete;
	public static bool _gameOver;
	
	/// <summary>
	/// Seconds of scaled time to wait after completion (3) or game over (2) before the end panels
	/// tween in.
	/// </summary>
	private float _gameCompleteTimer;
	private float _gameOverTimer;
	
	public UILabel GamePlayTimerLabel;
	/// <summary>
	/// Remaining seconds, counted down by Update while the level is not complete. It can go below
	/// zero until completion stops the countdown.
	/// </summary>
	public float GamePlayTimer;
	
	/// <summary>
	/// Minutes and Seconds are split out of GamePlayTimer for the clock label. The complete panel
	/// reuses them as the time left at finish.
	/// </summary>
	[HideInInspector]
	public float Minutes;
	[HideInInspector]
	public float Seconds;
	
	/// <summary>
	/// Makes the cash payout happen once per level load, even though the completion branch runs
	/// every frame after its delay.
	/// </summary>
	bool Once;
	bool fuelP;
	
	/// <summary>
	/// The order matters here. Fuel and passenger checks can set the end flags before the countdown
	/// and end branches read them in the same frame. The SOUND check at the bottom runs after the
	/// game-over block.
	/// </summary>
	void Update () 
	{
		Debug.Log("Cash:" + PlayerPrefs.GetInt("CASH"));
		
		// The visibility slider runs from 0 to 1 and sets draw distance in units: 0.5 gives a
		// 500-unit far clip plane.
		mainCamera.farClipPlane =  visibilitySlider.value * 1000f;
		
			Volume = soundSlider.value;
			AudioListener.volume = Volume;
			// Volume is written to PlayerPrefs every frame, so the saved value always follows the
			// slider.
			PlayerPrefs.SetFloat("VOLUME" , Volume);
				
			// CONTROL 1 turns both accelerometer and steering-wheel steering off, and 2 turns the
			// accelerometer on. Any other value, including an unset key that reads 0, leaves
			// RCC_Settings as it was.
			if(PlayerPrefs.GetInt("CONTROL") == 1)
			{
				RCC_Settings.Instance.useAccelerometerForSteering = false;
				RCC_Settings.Instance.useSteeringWheelForSteering =  false;
			}
			
			else if(PlayerPrefs.GetInt("CONTROL") == 2)
			{
				RCC_Settings.Instance.useAccelerometerForSteering = true;
				RCC_Settings.Instance.useSteeringWheelForSteering =  false;
			}
			
			
			
			// SOUND 0 means unpaused and 1 means paused. The same check is repeated at the end of
			// Update so it also applies after the game-over block.
			if(PlayerPrefs.GetInt("SOUND") == 0)
			{
				AudioListener.pause = false;
			}
			
			else if(PlayerPrefs.GetInt("SOUND") == 1)
			{
				AudioListener.pause = true;
			}
			
			// The fuel level comes from the FUEL preference, which this class never writes. At 0.2
			// or below the gauge blinks through its TweenAlpha and the warning sound plays at full
			// volume.
			fuelSprite.fillAmount = PlayerPrefs.GetFloat("FUEL");
			
			if(fuelSprite.fillAmount <= 0.2f)
			{
				fuelSprite.GetComponent<TweenAlpha>().enabled = true;
				fuelWarning.SetActive(true);
				warningSound.volume = 1;
				
			}
			
			else
			{
				fuelSprite.GetComponent<TweenAlpha>().enabled = false;
				fuelSprite.alpha = 1;
				fuelWarning.SetActive(false);
				warningSound.volume = 0;
			}
			
			// Game over here needs the stored fuel to read exactly 0. A value just above zero only
			// keeps the warning running.
			if(fuelSprite.fillAmount == 0f)
			{
				_gameOver = true;
				gameOverReasonOne.text = "Oh! No,";
				gameOverReasonTwo.text = "Fuel tank is empty.";
			}
			  
			  // For example, a goal of 3 with 1 delivered shows "2".
			  passengersRemainingLabel.text = (passengerGoal - passengerCounters).ToString();
			  
			  
			  if(passengerCounters == passengerGoal)
			  {
			  	_gameComplete = true;
			  }
			 
			  distanceGamePlay.text = 	PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED").ToString("F0");
			  
			
			#region Boarding Check
			
			// PassengerAI sets _OnBoard when a passenger boards. For 5 seconds of scaled time the
			// HUD and minimap stay hidden. The timer is then reset to 5 so the next passenger gets
			// the same pause.
			if(_OnBoard)
			{
				if(boardingTimer > 0f )
				{
					boardingTimer -= Time.deltaTime;
					
					rccCanvas.enabled = false;
					miniMapCanvas.enabled = false;
					mainPanel.PlayReverse();
				}
				
				if(boardingTimer <= 0f)
				{
					rccCanvas.enabled =  true;
					miniMapCanvas.enabled = true;
					mainPanel.PlayForward();
					
					_OnBoard = false;
					boardingTimer = 5f;
				}
			}
			
			
			#endregion
			
			// The countdown stops as soon as the level is complete, which freezes Minutes and
			// Seconds at their finish values for the complete panel.
			if(!_gameComplete)
			{
				GamePlayTimer -= Time.deltaTime;
				
				// For 125.4 s left: Minutes = 2 and Seconds = 5.4, so the label reads "2 : 05".
				Minutes = Mathf.Floor (GamePlayTimer / 60);
				
				Seconds = GamePlayTimer % 60;
				
				// Caps values such as 59.7, which the 00 format would round up to "60".
				if(Seconds > 59){Seconds = 59;}
				
				// Once time runs out this branch repeats every frame: GamePlayTimer keeps falling
				// and the clock stays at 0 : 00.
				if(GamePlayTimer <= 0f)
				{	
					_gameOver = true;	
			
					gameOverReasonOne.text = "Time's up!";
					gameOverReasonTwo.text = "You have got to be faster next time.";			
					
					Minutes = 0;
					Seconds = 0;
				}
				
				GamePlayTimerLabel.text = string.Format("{0:0} : {1:00}", Minutes, Seconds);
			}
			
			// After completion the HUD stays hidden for 3 seconds of scaled time. Then the
			// complete panels open, and the fare is recomputed and written to the labels every
			// frame.
			if(_gameComplete)
			{
				if(_gameCompleteTimer > 0f)
				{
					_gameCompleteTimer -= Time.deltaTime; 
					
					rccCanvas.enabled =  false;
					miniMapCanvas.enabled = false;
				}
				
				if(_gameCompleteTimer <= 0f)
				{
					completePanel.PlayForward();
					statsCompletePanel.PlayForward();
					buttonsCompletePanel.PlayForward();
					
					
					// Session distance is grouped into 100-unit bands worth 50 each: 250 gives 150
					// and 1000 gives 500. Anything above 1000 gives 800. Values of 100 or less,
					// including negatives, give 50.
					if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 100f)
					{
						distance = 50;
					}
					
					else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 100f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 200f)
					{
						distance = 100;
					}
					
					else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 200f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 300f)
					{
						distance = 150;
					}
					
					else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 300f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 400f)
					{
						distance = 200;
					}
					
					else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 400f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 500f)
					{
						distance = 250;
					}
					
					else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 500f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 600f)
					{
						distance = 300;
					}
					
					else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 600f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 700f)
					{
						distance = 350;
					}
					
					else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 700f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 800f)
					{
						distance = 400;
					}
					
					else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 800f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 900f)
					{
						distance = 450;
					}
					
					else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 900f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 1000f)
					{
						distance = 500;
					}
					
					else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 1000f)
					{
						distance = 800;
					}
					
					#region Fare
		
		// Elapsed time is the scene's limit from Start minus the remaining time. For QL3 with 60.4
		// s left, _Time is 119.6, time is RoundToInt(239.2) = 239, and with distance 150 the total
		// is 90 + 150 + 239 = 479.
		if (Application.loadedLevelName == "CreateScenesQingQi") 
		{
		_Time = 5000f - GamePlayTimer;			
		}
		
		if (Application.loadedLevelName == "QL1") 
		{
		_Time = 120f - GamePlayTimer;			
		}
		
		
		if (Application.loadedLevelName == "QL2") 
		{
		_Time = 150f - GamePlayTimer;
		
		}
		
		
		if (Application.loadedLevelName == "QL3") 
		{
		_Time = 180f - GamePlayTimer;
		
		}
		
		if (Application.loadedLevelName == "QL4") 
			{
				_Time = 210f - GamePlayTimer;
				
			}
			
		if (Application.loadedLevelName == "QL5") 
			{
				_Time = 240f - GamePlayTimer;
				
			}
			
		if (Application.loadedLevelName == "QL6") 
			{
				_Time = 270f - GamePlayTimer;
				
			}
		if (Application.loadedLevelName == "QL7") 
			{
				_Time = 300f - GamePlayTimer;
				
			}
		if (Application.loadedLevelName == "QL8") 
			{
				_Time = 300f - GamePlayTimer;
				
			}
		if (Application.loadedLevelName == "QL9") 
			{
				_Time = 270f - GamePlayTimer;
				
			}
		if (Application.loadedLevelName == "QL10") 
			{
				_Time = 240f - GamePlayTimer;
				
			}
		if (Application.loadedLevelName == "QL11") 
			{
				_Time = 210f - GamePlayTimer;
				
			}
		if (Application.loadedLevelName == "QL12") 
			{
				_Time = 180f - GamePlayTimer;
				
			}
		if (Application.loadedLevelName == "QL13") 
			{
				_Time = 150f - GamePlayTimer;
				
			}
		if (Application.loadedLevelName == "QL14") 
			{
				_Time = 120f - GamePlayTimer;
				
			}
		if (Application.loadedLevelName == "QL15") 
			{
				_Time = 300f - GamePlayTimer;
				
			}		
		
            time = Mathf.RoundToInt(_Time * 2);
            
            subTotal = baseFare + distance + time;
		
		    total = subTotal;
		
					#endregion
					
					distanceComplete.text = 	PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED").ToString("F0");
		
		              // Shows the Minutes and Seconds frozen when the countdown stopped at
		              // completion.
		              timeRemainingLabel.text = string.Format("{0:0} : {1:00}", Minutes, Seconds);
		              
		              baseFareLabel.text = baseFare.ToString();
		              distanceLabel.text = distance.ToString();
		              timeLabel.text = time.ToString();
		              subTotalLabel.text = subTotal.ToString();
		              totalLabel.text = total.ToString();
		              
		              #region Cash
		              
		              // Each QL scene writes its unlock flag on every frame of this branch: QL1
		              // sets Level17, and so on through QL14, which sets Level30. CASH grows by
		              // total only once per load because of Once. Start resets Once, so replaying
		              // a level pays again.
		              if (Application.loadedLevelName == "CreateScenesQingQi") 
		              {
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
		              
		              if (Application.loadedLevelName == "QL1") 
		              {
		              	
		              	PlayerPrefs.SetInt("Level17",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	
			     	
			     	if (Application.loadedLevelName == "QL2") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level18",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	
			     	
			     	if (Application.loadedLevelName == "QL3") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level19",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	
			     	
			     	if (Application.loadedLevelName == "QL4") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level20",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	
			     	if (Application.loadedLevelName == "QL5") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level21",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	if (Application.loadedLevelName == "QL6") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level22",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	if (Application.loadedLevelName == "QL7") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level23",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	if (Application.loadedLevelName == "QL8") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level24",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	if (Application.loadedLevelName == "QL9") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level25",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	if (Application.loadedLevelName == "QL10") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level26",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	if (Application.loadedLevelName == "QL11") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level27",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	if (Application.loadedLevelName == "QL12") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level28",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	if (Application.loadedLevelName == "QL13") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level29",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	if (Application.loadedLevelName == "QL14") 
		            {
		              	
		              	PlayerPrefs.SetInt("Level30",1);
		              	
		              	if(!Once)
		              	{
						
						
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		
		              Once = true;
						}
						
			     	}
			     	
			     	// QL15 is the last level, so it pays the fare but unlocks nothing.
			     	if (Application.loadedLevelName == "QL15") 
		            {
		              	if(!Once)
		              	{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
		              Once = true;
						}
			     	}
		              
		              #endregion
				}
			}
			
			// After game over, audio is paused and the HUD is hidden for 2 seconds of scaled time.
			// Then the game-over panels and OverAds are shown again every frame.
			if(_gameOver)
			{
				if(_gameOverTimer > 0f)
				{
					_gameOverTimer -= Time.deltaTime;
					
					AudioListener.pause = true; 
					
					rccCanvas.enabled =  false;
					miniMapCanvas.enabled = false;
				}
				
				if(_gameOverTimer <= 0f)
				{
					overPanel.PlayForward();
					reasonOverPanel.PlayForward();
					buttonsOverPanel.PlayForward();
					
					OverAds.SetActive(true);
				}
			}
			
			
			// Runs after the game-over block; sound on does not undo the game-over pause above.
			if(PlayerPrefs.GetInt("SOUND") == 0 && !_gameOver)
			{
				AudioListener.pause = false;
			}
			if(PlayerPrefs.GetInt("SOUND") == 1)
			{
				AudioListener.pause = true;
			}
			
			
			}
			
			
			
			/// <summary>
			/// Cycles through the cameras main, then second, then third, then back to main. If none
			/// of them is active, the else branch restores the main camera.
			/// </summary>
			public void SwitchCamera()
			{
				
				if(MainCamera.activeInHierarchy == true)
				{
					
					MainCamera.SetActive(false);
					SecondryCamera.SetActive(true);
					TertiaryCamera.SetActive(false);
					
				}
				
				else if(SecondryCamera.activeInHierarchy == true)
				{
					MainCamera.SetActive(false);
					SecondryCamera.SetActive(false);
					TertiaryCamera.SetActive(true);
				}
				
				else
				{
					
					MainCamera.SetActive(true);
					SecondryCamera.SetActive(false);
					TertiaryCamera.SetActive(false);
				}
				
				
				
			}
			
			
			/// <summary>
			/// A time scale of 0 stops every Time.deltaTime countdown in Update: the level clock,
			/// the boarding pause and both end delays.
			/// </summary>
			public void PauseButton()
			{
				Time.timeScale = 0;
				
				mainPanel.PlayReverse();
				pausePanel.PlayForward();
				settingsPausePanel.PlayForward();
				buttonsPausePanel.PlayForward();
				
				rccCanvas.enabled =  false;
				miniMapCanvas.enabled = false;
			}
			
			/// <summary>
			/// Restores normal time and the in-game HUD. The canvases are turned on no matter what
			/// state they were in before the pause.
			/// </summary>
			public void ResumeButton()
			{
				PauseAds.SetActive(false);
				
				Time.timeScale = 1;
				
				mainPanel.PlayForward();
				pausePanel.PlayReverse();
				settingsPausePanel.PlayReverse();
				buttonsPausePanel.PlayReverse();
				
				rccCanvas.enabled = true;
				miniMapCanvas.enabled = true;
			}
			
			public void RestartButton()
			{
				
				// Reloading the current scene runs Start again, which resets the static flags, the
				// counter and Once.
				Application.LoadLevel(Application.loadedLevel);
				
			}
			
			public void NextLevelButton()
			{
				
				
				// Loads the scene at the next build index, so the order of levels depends on the
				// scene order in the build settings.
				Application.LoadLevel(Application.loadedLevel + 1);
				
			}
			
			public void HomeButton()
			{
				// These statics are set before the load so the scene at build index 31 can read
				// them.
				LoadingScript.once = true;
				
				MainScript.LevelToLoad = 0;
				
				
				Application.LoadLevel(31);
				
			}
			
		
			public void ButtonsControl()
			{
				// Update reads CONTROL every frame, so the change applies from the next frame.
				PlayerPrefs.SetInt("CONTROL" , 1);
			}
			
			public void GyroControl()
			{
				PlayerPrefs.SetInt("CONTROL" , 2);
			}
		
			public void SoundOnButton()
			{
				// Pauses or unpauses audio right away, and stores SOUND for the check Update makes
				// every frame.
				AudioListener.pause = false;
				PlayerPrefs.SetInt("SOUND" , 0);
			}
			
			public void SoundOfButton()
			{
				AudioListener.pause = true;
				PlayerPrefs.SetInt("SOUND" , 1);
			}
			
			
			public GameObject boardingText;
			
			/// <summary>
			/// PassengerAI sets this when a passenger boards. Update clears it when the 5-second
			/// boarding pause ends.
			/// </summary>
			public static bool _OnBoard;
			
			private float boardingTimer;
			
			/// <summary>
			/// Closes the objective panel opened in Start and shows the HUD and canvases that Start
			/// hid.
			/// </summary>
			public void ContinueButton()
			{
			
		
				mainPanel.PlayForward();
				
				rccCanvas.enabled =  true;
				miniMapCanvas.enabled = true;
				
				ObjectivePanel.PlayReverse();
				ObjectiveContainer.PlayReverse();
				
				
			}
			
			bool heyzaponce;
			bool adBool;
			
			bool native;

		
}
