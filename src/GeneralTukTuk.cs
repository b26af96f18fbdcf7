using UnityEngine;

/// <summary>
/// Scene controller for one run: applies the chosen vehicle material, restores saved settings,
/// counts down the level timer, and drives the pause, complete and game over panels. It also
/// computes the fare and pays it into CASH.
/// </summary>
public class GeneralTukTuk : MonoBehaviour 
{
	public GameObject tukTukBody;
	public GameObject Rickshaw;
	public Material tukTuk1Material;
	public Material tukTuk2Material;
	public Material tukTuk3Material;
	
	
	//------------------------------
	// New Settings
	public GameObject MainCamera;
	/// <summary>
	/// Found by the "Third" tag in Awake; SwitchCamera keeps exactly one of this and MainCamera
	/// active.
	/// </summary>
	public GameObject TertiaryCamera;
	public UISlider soundSlider;
	float Volume;
	
	public UISlider visibilitySlider;
	
	public Camera mainCamera;
	public Canvas rccCanvas;
	public Canvas miniMapCanvas;
	//------------------------------
	
	//------------------------------
	// FuelBar
	public UISprite fuelSprite;
	public GameObject fuelWarning;
	public AudioSource warningSound;
	//------------------------------





	// General Notifications and TukTuk General Settings
	
	public TweenAlpha ObjectivePanel;
	public TweenPosition ObjectiveContainer;
	
	public TweenAlpha mainPanel;
	public TweenAlpha pausePanel;
	public TweenPosition settingsPausePanel;
	public TweenPosition buttonsPausePanel;

	public TweenAlpha completePanel;
	public TweenPosition statsCompletePanel;
	public TweenPosition buttonsCompletePanel;
	
	
	/// <summary>
    /// _gamecomplete property is used to check if the game has been finished. 
    /// </summary>
    /// <value><c>true</c> if _gamecomplete; otherwise, <c>false</c>.</value>
	public static bool _gameComplete = false;
	
	public UILabel distanceGamePlay;
	public UILabel distanceComplete;
	
	public UILabel timeRemainingLabel;
	
	public UILabel baseFareLabel;
	public UILabel distanceLabel;
	public UILabel timeLabel;
	public UILabel subTotalLabel;
	public UILabel totalLabel;
	
	public float TimeTaken;
	public float _Time;
	
	[HideInInspector]
	public int baseFare;
	[HideInInspector]
	public int distance;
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
    /// _gameOver property is used to check if the game is over. 
    /// </summary>
    /// <value><c>true</c> if _gameOver; otherwise, <c>false</c>.</value>
	public static bool _gameOver;
	
	private float _gameCompleteTimer;
	private float _gameOverTimer;

	// Game Play Timer

	public UILabel GamePlayTimerLabel;
	public float GamePlayTimer;

	[HideInInspector]
	public float Minutes;
	[HideInInspector]
	public float Seconds;
	
	private bool adBool = false;
	private bool native = false;
	/// <summary>
	/// Guards the cash payout so that it is added to CASH only once per run, even though the
	/// completion block runs every frame after its delay.
	/// </summary>
	private bool Once;
	private bool once;
	
	// Boarding
	public static bool _OnBoard;
	private float boardingTimer;
	public GameObject boardingText;
	
	// General Awake Function 
	void Awake ()
	{
		// Find the General Objects ready for Instantiation
		tukTukBody = GameObject.FindGameObjectWithTag("Body");
		// Awake finds these by tag, so each tag must exist in the scene or the later calls on
		// these objects fail.
		MainCamera = GameObject.FindGameObjectWithTag("MainCamera");
		TertiaryCamera = GameObject.FindGameObjectWithTag("Third");
		Rickshaw = GameObject.FindGameObjectWithTag("Player");
		
		/*
	    * NOTE : Be sure to add the Materials from Textures Folder into the TukTuk1Material, 
	    * Tuk Tuk2 Material and Tuk Tuk3 Material. 
	    * If you don't do this, the materials will be recognized as null and will result in an error.
	    * The following switch statement handles the result t change the material of the vehicle.
	    */
		switch(MainScript.selectedTukTuk)
		{
		// Tuk Tuk 1 (The Original)
		case 0:
			// The material fields must be assigned in the Inspector, or the body renders with a
			// null material. Any other selectedTukTuk value keeps the model's existing material.
			tukTukBody.GetComponent<MeshRenderer>().material = tukTuk1Material;
			break;
		// Tuk Tuk 2 (Duc D)
		case 1:
			tukTukBody.GetComponent<MeshRenderer>().material = tukTuk2Material;
			break;
		// Tuk Tuk 3 (Apache)
		case 2:
			tukTukBody.GetComponent<MeshRenderer>().material = tukTuk3Material;
			break;
		default:
			// No Default Result
			break;
		}
	}
	
	// Use this for intialization
	void Start () 
	{
		// Sets the vehicle speed directly on the car controller before the run starts.
		Rickshaw.GetComponent<RCC_CarControllerV3>().speed = 70.0f;
		// Set timeScale to 1
		Time.timeScale = 1.0f;
		
		// Set _gamComplete and _gameOver to false
		_gameComplete = false;
		// Every timer is reset here so that a restarted scene starts with fresh delays: 3 s before
		// the complete panel appears, 2 s before the game over panel, and 5 s for boarding.
		_gameOver = false;
		
		// Set Timers
		_gameCompleteTimer = 3.0f;
		_gameOverTimer = 2.0f;
		adBool = false;
		native = false;
		boardingTimer = 5.0f;
		Once = false;
		
		//------------------------------------------------
		// general
		baseFare = 90;
		//------------------------------------------------
		
	
		//Read out the Volume and Visibilty from Playerprefs
		if(PlayerPrefs.HasKey("VOLUME"))
		{
			soundSlider.value = PlayerPrefs.GetFloat("VOLUME");
		}
		else
		{
			soundSlider.value = 0.75f;
		}
		if(PlayerPrefs.HasKey("VISIBILITY"))
		{
			visibilitySlider.value = PlayerPrefs.GetFloat("VISIBILITY");
		}
		else
		{
			visibilitySlider.value = 0.3f;
			// Only visibility is written back on first run. Volume gets saved every frame in
			// Update anyway.
			PlayerPrefs.SetFloat("VISIBILITY", visibilitySlider.value);
		}
		
		// Play TweenAplha function forwards
		ObjectivePanel.PlayForward();
		ObjectiveContainer.PlayForward();
		
		// Play All Tween Alpha effects reverse (**Reverses the opacity to 0 and removes components when done**)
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
		MainCamera.SetActive(true);
		TertiaryCamera.SetActive(false);
		
		// Switching Game Times with New Levels
		if(Application.loadedLevelName == "TL1")
			{
				// The starting countdown in seconds is chosen by scene name. A scene not listed
				// here keeps the Inspector value of GamePlayTimer.
				GamePlayTimer = 120.0f;
			}
			if(Application.loadedLevelName == "TL2")
			{
				GamePlayTimer = 150.0f;
			}
			if(Application.loadedLevelName == "TL3")
			{
				GamePlayTimer = 180.0f;
			}
			if(Application.loadedLevelName == "TL4")
			{
				GamePlayTimer = 210.0f;
			}
			if(Application.loadedLevelName == "TL15")
			{
				GamePlayTimer = 300.0f;
			}
			if(Application.loadedLevelName == "TL5")
			{
				GamePlayTimer = 180.0f;
			}
			if(Application.loadedLevelName == "TL6")
			{
				GamePlayTimer = 180.0f;
			}
			if(Application.loadedLevelName == "TL7")
			{
				GamePlayTimer = 180.0f;
			}
			if(Application.loadedLevelName == "TL8")
			{
				GamePlayTimer = 180.0f;
			}
			if(Application.loadedLevelName == "TL9")
			{
				GamePlayTimer = 240.0f;
			}
			if(Application.loadedLevelName == "TL10")
			{
				GamePlayTimer = 210.0f;
			}
			if(Application.loadedLevelName == "TL11")
			{
				GamePlayTimer = 180.0f;
			}
			if(Application.loadedLevelName == "TL12")
			{
				GamePlayTimer = 150.0f;
			}
			if(Application.loadedLevelName == "TL13")
			{
				GamePlayTimer = 120.0f;
			}
			if(Application.loadedLevelName == "TL14")
			{
				GamePlayTimer = 800.0f;
			}
			
			// Delay has an empty body, so this scheduled call has no effect.
			Invoke("Delay", 0.2f);		
	}
	
	private void Delay()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		
		
		
		// The slider range 0..1 maps to a far clip plane of 0..1000 units. For example, the
		// default 0.3 gives 300.
		mainCamera.farClipPlane = visibilitySlider.value * 1000.0f;
		
		Volume =  soundSlider.value;
		AudioListener.volume = Volume;
		// Saved every frame, so the last slider value persists without a separate save step.
		PlayerPrefs.SetFloat("VOLUME", Volume);
		
		// CONTROL value 1 means button steering and 2 means accelerometer steering. Any other
		// value leaves the RCC settings as they are.
		if(PlayerPrefs.GetInt("CONTROL") == 1)
		{
			RCC_Settings.Instance.useAccelerometerForSteering = false;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		}
		else if(PlayerPrefs.GetInt("CONTROL") == 2)
		{
			RCC_Settings.Instance.useAccelerometerForSteering = true;
			RCC_Settings.Instance.useSteeringWheelForSteering = false;
		}
		
		
		if(PlayerPrefs.GetInt("SOUND") == 0)
		{
			AudioListener.pause = false;
		}
		else if(PlayerPrefs.GetInt("SOUND") == 1)
		{
			AudioListener.pause = true;
		}
		
		
		
		
		// RickshawScript writes FUEL every frame, so this bar reflects its value with up to one
		// frame of lag.
		fuelSprite.fillAmount = PlayerPrefs.GetFloat("FUEL");
		
		// The game ends only at exactly 0. Since fuel drops in steps of 0.0001, it can pass below
		// zero without ever hitting 0 exactly.
		if(fuelSprite.fillAmount == 0)
		{
			gameOverReasonOne.text = "Oh! No,";
			gameOverReasonTwo.text = "Fuel tank is empty.";
			
			_gameOver = true;
		}
		
		// At 20% fuel or less, the bar blinks and the warning sound is unmuted. Above that, the
		// alpha is restored to full because the disabled tween may have stopped partway.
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
		
		// In Game Distance Label
		
		distanceGamePlay.text = PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED").ToString("F0");
		
		if(_OnBoard)
		{
			if(boardingTimer > 0)
			{
				boardingTimer -= Time.deltaTime;
				rccCanvas.enabled = false;
				miniMapCanvas.enabled = false;
				mainPanel.PlayReverse();
			}
			
			
			if(boardingTimer <= 0)
			{
				rccCanvas.enabled = true;
				miniMapCanvas.enabled = true;
				mainPanel.PlayForward();
				_OnBoard = false;
			}
		}
		
		if(!_gameComplete)
		{
			// Timer for Game Play
			
			GamePlayTimer -= Time.deltaTime;
			
			Minutes = Mathf.Floor(GamePlayTimer / 60.0f);
			// The seconds value is clamped to 59 so that a fraction such as 59.7 does not display
			// as 60 once formatted with "00".
			Seconds = GamePlayTimer % 60.0f;
		
			
			if(Seconds > 59.0f)
			{
				Seconds = 59.0f;
			}
			// When time runs out, the label is pinned to 0 : 00 rather than showing a negative
			// countdown.
			if(GamePlayTimer <= 0.0f)
			{
				_gameOver = true;
				gameOverReasonOne.text = "Time's up!";
				gameOverReasonTwo.text = "You have got to be faster next time.";
				
				Minutes = 0.0f;
				Seconds = 0.0f;
			}
			
			// For example, 125.4 s remaining displays as "2 : 05".
			GamePlayTimerLabel.text = string.Format("{0:0} : {1:00}", Minutes, Seconds);
		}
		
		
		
		
		// Complete Game PlayTimer
		if(_gameComplete)
		{
			if(_gameCompleteTimer > 0)
			{
				_gameCompleteTimer -= Time.deltaTime;
				rccCanvas.enabled = false;
				miniMapCanvas.enabled = false;
			}
			
			// This block runs every frame once the delay has elapsed, so the labels are refreshed
			// constantly. Only the Once flag stops the cash from being added again.
			if(_gameCompleteTimer <= 0)
			{
				// Play Tween functions for Complete Panels and buttons
				completePanel.PlayForward();
				statsCompletePanel.PlayForward();
				buttonsCompletePanel.PlayForward();
				
				
				// The fare will vary upon the distance covered between target points
				
				if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 100.0f)
				{
					distance = 50;
				}else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 100.0f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 200.0f)
				{
					distance = 100;
				}else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 200.0f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 300.0f)
				{
					distance = 150;
				}else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 300.0f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 400.0f)
				{
					distance = 200;
				}else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 400.0f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 500.0f)
				{
					distance = 250;
				}else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 500.0f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 600.0f)
				{
					distance = 300;
				}else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 600.0f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 700.0f)
				{
					distance = 350;
				}else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 700.0f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 800.0f)
				{
					distance = 400;
				}else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 800.0f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 900.0f)
				{
					distance = 450;
				}else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") > 900.0f && PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") <= 1000.0f)
				{
					distance = 500;
				}else if(PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED") >1000.0f)
				{
					distance = 800;
				}
				
				// TimeTaken Label to take the model time and subtract the time left on the GameTimer of the run
				
				if(Application.loadedLevelName == "CreateScenes")
				{
					// The elapsed time is the per-scene reference time minus the time remaining.
					// For TL1-TL15 each reference equals the starting timer that Start sets.
					_Time = 500.0f - GamePlayTimer;
				}
				
				if(Application.loadedLevelName == "TL1")
				{
					_Time = 120.0f - GamePlayTimer;
				}
				
				
				if(Application.loadedLevelName == "TL2")
				{
					_Time = 150.0f - GamePlayTimer;
				}
				
				if(Application.loadedLevelName == "TL3")
				{
					_Time = 180.0f - GamePlayTimer;
				}
				
				if(Application.loadedLevelName == "TL4")
				{
					_Time = 210.0f - GamePlayTimer;
				}
				if(Application.loadedLevelName == "TL5")
				{
					_Time = 180.0f - GamePlayTimer;
				}
				if(Application.loadedLevelName == "TL6")
				{
					_Time = 180.0f - GamePlayTimer;
				}
				if(Application.loadedLevelName == "TL7")
				{
					_Time = 180.0f - GamePlayTimer;
				}
				if(Application.loadedLevelName == "TL8")
				{
					_Time = 180.0f - GamePlayTimer;
				}
				if(Application.loadedLevelName == "TL9")
				{
					_Time = 240.0f - GamePlayTimer;
				}
				if(Application.loadedLevelName == "TL10")
				{
					_Time = 210.0f - GamePlayTimer;
				}
				if(Application.loadedLevelName == "TL11")
				{
					_Time = 180.0f - GamePlayTimer;
				}
				if(Application.loadedLevelName == "TL12")
				{
					_Time = 150.0f - GamePlayTimer;
				}
				if(Application.loadedLevelName == "TL13")
				{
					_Time = 120.0f - GamePlayTimer;
				}
				if(Application.loadedLevelName == "TL14")
				{
					_Time = 800.0f - GamePlayTimer;
				}
				if(Application.loadedLevelName == "TL15")
				{
					_Time = 300.0f - GamePlayTimer;
				}
				
				
				
					// Each elapsed second earns 2, rounded. For example, 45.3 s elapsed gives 91.
					time = Mathf.RoundToInt(_Time * 2.0f);
				
				// Total equals the subtotal, with no further adjustment. For example, 90 + 150 +
				// 91 = 331.
				subTotal = baseFare + distance + time;
				total = subTotal;
				
				distanceComplete.text = PlayerPrefs.GetFloat("SESSIONDISTANCECOVERED").ToString("F0");
				
				timeRemainingLabel.text = string.Format("{0:0} : {1:00}", Minutes, Seconds);
				
				baseFareLabel.text = baseFare.ToString();
				distanceLabel.text = distance.ToString();
				timeLabel.text = time.ToString();
				subTotalLabel.text = subTotal.ToString();
				totalLabel.text = total.ToString();
				
				
				if(Application.loadedLevelName == "CreateScenes" && !Once)
				{
					PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
					Once = true;
				}
				
				
				if(Application.loadedLevelName == "TL1")
				{
					// Clearing level TLn sets the unlock key for the next level. The unlock key is
					// written every frame, but only the cash payment is guarded by Once.
					PlayerPrefs.SetInt("Level02", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				
				if(Application.loadedLevelName == "TL2")
				{
					PlayerPrefs.SetInt("Level03", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				
				if(Application.loadedLevelName == "TL3")
				{
					PlayerPrefs.SetInt("Level04", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				
				if(Application.loadedLevelName == "TL4")
				{
					PlayerPrefs.SetInt("Level05", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				
				if(Application.loadedLevelName == "TL5")
				{
					PlayerPrefs.SetInt("Level06", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				if(Application.loadedLevelName == "TL6")
				{
					PlayerPrefs.SetInt("Level07", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				if(Application.loadedLevelName == "TL7")
				{
					PlayerPrefs.SetInt("Level08", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				if(Application.loadedLevelName == "TL8")
				{
					PlayerPrefs.SetInt("Level09", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				if(Application.loadedLevelName == "TL9")
				{
					PlayerPrefs.SetInt("Level10", 1);
					PlayerPrefs.SetInt("MOD2", 1);
					PlayerPrefs.SetInt("Level16", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						// TL9 also unlocks MOD2 and Level16 and pays an extra 1000 on top of the
						// fare.
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + 1000);
						Once = true;
					}
				}
				if(Application.loadedLevelName == "TL10")
				{
					PlayerPrefs.SetInt("Level11", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				if(Application.loadedLevelName == "TL11")
				{
					PlayerPrefs.SetInt("Level12", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				if(Application.loadedLevelName == "TL12")
				{
					PlayerPrefs.SetInt("Level13", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				if(Application.loadedLevelName == "TL13")
				{
					PlayerPrefs.SetInt("Level14", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				if(Application.loadedLevelName == "TL14")
				{
					PlayerPrefs.SetInt("Level15", 1);
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
				if(Application.loadedLevelName == "TL15")
				{
					if(!Once)
					{
						PlayerPrefs.SetInt("CASH", PlayerPrefs.GetInt("CASH") + total);
						Once = true;
					}
				}
			}
		}
		
		// Game Over Play of Time
		
		if(_gameOver)
		{
			if(_gameOverTimer > 0)
			{
				_gameOverTimer -= Time.deltaTime;
				AudioListener.pause = true;
				
				rccCanvas.enabled = false;
				miniMapCanvas.enabled = false;
			}
			if(_gameOverTimer <= 0)
			{
				overPanel.PlayForward();
				reasonOverPanel.PlayForward();
				buttonsOverPanel.PlayForward();
			}
		}
		
		// Runs last, so the saved SOUND setting decides whether audio is paused at the end of
		// every frame, but sound on does not undo the game-over pause.
		if(PlayerPrefs.GetInt("SOUND") == 0 && !_gameOver)
		{
			AudioListener.pause = false;
		}
		
		if(PlayerPrefs.GetInt("SOUND") == 1)
		{
			AudioListener.pause = true;
		}
		
		
	}
	
	public void SwitchCamera()
	{
		if(MainCamera.activeInHierarchy)
		{
			MainCamera.SetActive(false);
			TertiaryCamera.SetActive(true);
		}
		else
		{
			MainCamera.SetActive(true);
			TertiaryCamera.SetActive(false);
		}
		
	}
	
	/// <summary>
    /// #Pause Script
	/// The following scripts are responsible for pausing, resuming, 
	/// retrying a level, naviagting to the next level and navigating to the main menu
    /// </summary>
	
	public void PauseButton()
	{
		// A time scale of 0 freezes Time.deltaTime, so the countdown and all the delay timers stop
		// while paused.
		Time.timeScale = 0.0f;
		
		// Play Tween functions For Pause UI etc
		mainPanel.PlayReverse();
		pausePanel.PlayForward();
		settingsPausePanel.PlayForward();
		buttonsPausePanel.PlayForward();
		
		rccCanvas.enabled = false;
		miniMapCanvas.enabled = false;
		
	}
	
	public void ResumeButton()
	{
		Time.timeScale = 1.0f;
		
		// Reverse Tween functions For Pause UI etc
		mainPanel.PlayForward();
		pausePanel.PlayReverse();
		settingsPausePanel.PlayReverse();
		buttonsPausePanel.PlayReverse();
		
		rccCanvas.enabled = true;
		miniMapCanvas.enabled = true;
	}
	
	public void RestartButton()
	{
		// Loads the current level - Restart
		Application.LoadLevel(Application.loadedLevel);
	}
	
	/// <summary>
	/// Relies on the next level being the next scene in the build order.
	/// </summary>
	public void NextLevelButton()
	{
		// Loads Next Level - Continue
		Application.LoadLevel(Application.loadedLevel + 1);
	}
	
	public void HomeButton()
	{
		LoadingScript.once = true;
		MainScript.LevelToLoad = 0;
		
		// Loads Main Menu
		Application.LoadLevel(31);
		
	}
	
	/// <summary>
    /// #Settings #Script
	/// The following script is responsible for control, sound and other essential settings of the game
    /// </summary>
	
	public void ButtonsControl()
	{
		// These only store the choice. Update applies it to RCC_Settings on the next frame.
		PlayerPrefs.SetInt("CONTROL", 1);
	}
	
	public void GyroControl()
	{
		PlayerPrefs.SetInt("CONTROL", 2);
	}
	
	
	public void SoundOnButton()
	{
		AudioListener.pause = false;
		PlayerPrefs.SetInt("SOUND", 0);
	}
	
	public void SoundOfButton()
	{
		AudioListener.pause = true;
		PlayerPrefs.SetInt("SOUND", 1);
	}
	
	public void ContinueButton()
	{
		// Reverse Tween functions For Pause UI etc
		ObjectivePanel.PlayReverse();
		ObjectiveContainer.PlayReverse();
		mainPanel.PlayForward();
		
		rccCanvas.enabled = true;
		miniMapCanvas.enabled = true;
	}
}
