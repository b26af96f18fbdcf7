/*
 * Runs the main menu: the main panel, mode choice, vehicle shops for the two rickshaw types, level
 * pickers, settings and quit popups, with progress kept in PlayerPrefs. Start shows only the main
 * panel, loads the balance and volume and resets both vehicle browsers to their first entry.
 * Update runs every frame; it applies sound settings, hides level locks for unlocked levels, times
 * out error labels and redraws whichever vehicle the browser counters point at. The button methods
 * move between panels by playing tweens forward (show) or in reverse (hide), spend cash on
 * vehicles, and hand a level number to the loading scene through a static field.
 */
using UnityEngine;


public class MainScript : MonoBehaviour
{	
	

	/// <summary>
	/// Preview cameras for the three tuk-tuks; Update turns on only the one matching tukTukcounter,
	/// so the player sees one vehicle at a time.
	/// </summary>
	public GameObject cameraTukTuk1;
	public GameObject cameraTukTuk2;
	public GameObject cameraTukTuk3;
	public Transform posTukTuk1;
	public Transform posTukTuk2;
	public Transform posTukTuk3;
	public UILabel unlockLabel;
	public UILabel cashLabelTukTuk;
	public UILabel errorLabel;
	public UILabel tukTukName;
	public UILabel tukTukCost;
	public UISprite previousButton;
	public UISprite nextButton;
	public UISprite buySpriteTukTuk2;
	public UISprite buySpriteTukTuk3;
	/// <summary>
	/// Working copy of the balance, read from the CASH key in Start; both purchase methods subtract
	/// from it and write it straight back to CASH so the two stay equal.
	/// </summary>
	public int cash;
	/// <summary>
	/// Index of the tuk-tuk being browsed; Update only handles 0, 1 and 2, and any other value
	/// leaves the cameras and labels as they were last set.
	/// </summary>
	public int tukTukcounter;
	/// <summary>
	/// Seconds left before the tuk-tuk error label hides itself; Update puts it back to 2 once it
	/// runs out.
	/// </summary>
	float errortimer = 2;
	/// <summary>
	/// Static, so the chosen tuk-tuk index is still readable after Application.LoadLevel swaps
	/// scenes; set on purchase and on select.
	/// </summary>
	public static int selectedTukTuk;
	public GameObject TukTukRickshaw;



	public GameObject cameraChingcheee1;
	public GameObject cameraChingcheee2;
	public GameObject cameraChingcheee3;
	public GameObject cameraChingcheee4;
	public Transform posChingcheee1;
	public Transform posChingcheee2;
	public Transform posChingcheee3;
	public Transform posChingcheee4;
	public UILabel cashLabelChingChee;
	public UILabel unLockLabelChingcheee;
	public UILabel cashLabelChingcheee;
	public UILabel errorLabelChingcheee;
	public UILabel chingcheeeName;
	public UILabel chingcheeeCost;
	public UISprite previousButtonChingcheee;
	public UISprite nextButtonChingcheee;
	public UISprite buySpriteChingcheee2;
	public UISprite buySpriteChingcheee3;
	public UISprite buySpriteChingcheee4;
	/// <summary>
	/// Index of the Chingche being browsed; Update handles 0 to 3, one branch per vehicle.
	/// </summary>
	public int chingcheeeCounter;
	float errortimerChingcheee = 2;
	/// <summary>
	/// Static for the same reason as selectedTukTuk: it must survive the scene load.
	/// </summary>
	public static int selectedChingcheee;
	public GameObject ChingcheeeRickshaw;

	public TweenPosition firstTimeCashSprite;
	public TweenAlpha MainPanel;
	public GameObject PlayGameButton;
	public GameObject RateUsButton;
	public GameObject MoreGamesButton;
	public GameObject PrivacyButton;
	public GameObject ShareButton;
	public GameObject SettingButton;
	public GameObject QuitButton;

	public TweenAlpha Settings;
	public TweenPosition SettingsSprite;
	public TweenAlpha QuitPanel;
	public TweenPosition QuitSprite;
	public TweenAlpha ModeSelectionPanel;
	public UISprite ModeLock;
	public TweenAlpha TukTukSelectionPanel;
	public TweenAlpha ChingcheeeSelectionPanel;
	public TweenAlpha TukTukOneLevelPanel;
	public TweenAlpha TukTukTwoLevelPanel;
	public TweenAlpha QingQiOneLevelPanel;
	public TweenAlpha QingQiTwoLevelPanel;
	public GameObject TukTukOneNext, TukTukTwoPrevious, QingQiOneNext, QingiTwoPrevious;
	/// <summary>
	/// Lock[i] is hidden once the key for level i + 2 is 1, so Lock[0] belongs to Level02 and
	/// Lock[28] to Level30; level 1 has no lock entry.
	/// </summary>
	public UISprite[] Lock;
	/// <summary>
	/// Level number for the loading scene to read after the scene switch; 1 to 15 come from the TL
	/// methods, 16 to 30 from the QL methods.
	/// </summary>
	public static int LevelToLoad;

	public UISlider soundSlider;
	/// <summary>
	/// Last slider value; kept only so Update can pass it to AudioListener and PlayerPrefs.
	/// </summary>
	float Volume;

	void Start ()
	{
		// A new player starts with 5000; a saved balance is kept.
		if (!PlayerPrefs.HasKey ("CASH")) {
			PlayerPrefs.SetInt ("CASH", 5000);
		}
		// Sets normal time speed; the error countdowns in Update use Time.deltaTime, which stays 0
		// while the time scale is 0.
		Time.timeScale = 1;

		// Only the main panel plays forward; every other panel and both popups play in reverse so
		// they start hidden.
		MainPanel.PlayForward ();
		ModeSelectionPanel.PlayReverse ();
		TukTukSelectionPanel.PlayReverse ();
		ChingcheeeSelectionPanel.PlayReverse ();
		TukTukOneLevelPanel.PlayReverse ();
		TukTukTwoLevelPanel.PlayReverse ();
		QingQiOneLevelPanel.PlayReverse ();
		QingQiTwoLevelPanel.PlayReverse ();
		QuitPanel.PlayReverse ();
		QuitSprite.PlayReverse ();
		Settings.PlayReverse ();	
		SettingsSprite.PlayReverse ();

		// Popups turn these colliders off while open, so they are turned back on here to make the
		// main buttons clickable again.
		PlayGameButton.GetComponent<BoxCollider> ().enabled = true;
		RateUsButton.GetComponent<BoxCollider> ().enabled = true;
		MoreGamesButton.GetComponent<BoxCollider> ().enabled = true;
		PrivacyButton.GetComponent<BoxCollider> ().enabled = true;
		ShareButton.GetComponent<BoxCollider> ().enabled = true;
		SettingButton.GetComponent<BoxCollider> ().enabled = true;
		QuitButton.GetComponent<BoxCollider> ().enabled = true;

		// Restores the saved volume, or 0.75 on first run; Update then feeds the slider value to
		// the audio listener.
		if (PlayerPrefs.HasKey ("VOLUME")) {
			soundSlider.value = PlayerPrefs.GetFloat ("VOLUME");
		} else {
			soundSlider.value = 0.75f;
		}

		cameraTukTuk1.SetActive (false);
		cameraTukTuk2.SetActive (false);
		cameraTukTuk3.SetActive (false);
		// Both browsers restart at their first vehicle and both selections reset to 0.
		tukTukcounter = 0;
		selectedTukTuk = 0;
		// Buy sprites start hidden; Update shows them again when the browsed vehicle is still
		// locked.
		buySpriteTukTuk2.enabled = false;
		buySpriteTukTuk3.enabled = false;
		cash = PlayerPrefs.GetInt ("CASH");
		// Both rickshaw models stay hidden until a mode button shows one of them.
		TukTukRickshaw.SetActive (false);


		cameraChingcheee1.SetActive (false);
		cameraChingcheee2.SetActive (false);
		cameraChingcheee3.SetActive (false);
		cameraChingcheee4.SetActive (false);
		chingcheeeCounter = 0;
		selectedChingcheee = 0;
		buySpriteChingcheee2.enabled = false;
		buySpriteChingcheee3.enabled = false;
		buySpriteChingcheee4.enabled = false;
		ChingcheeeRickshaw.SetActive (false);

	}

	void AdDelay ()
	{
	}

	void Update ()
	{

		// The slider is the only volume source: each frame its value goes to the listener and is
		// saved under VOLUME.
		Volume = soundSlider.value;
		AudioListener.volume = Volume;
		PlayerPrefs.SetFloat ("VOLUME", Volume);

		// A SOUND value of 0, which is also what a missing key reads as, keeps audio playing; 1
		// pauses it; any other value leaves the pause state as it is.
		if (PlayerPrefs.GetInt ("SOUND") == 0) {
			AudioListener.pause = false;
		} else if (PlayerPrefs.GetInt ("SOUND") == 1) {
			AudioListener.pause = true;
		}
	

		// Once MOD2 is 1 the mode lock icon is hidden; nothing here turns it back on.
		if (PlayerPrefs.GetInt ("MOD2") == 1) {
			ModeLock.enabled = false;
		}


		// Each saved level flag of 1 hides its lock icon; the checks rerun every frame, so a level
		// unlocked elsewhere shows up without a reload.
		if (PlayerPrefs.GetInt ("Level02") == 1) {
			Lock [0].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level03") == 1) {
			Lock [1].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level04") == 1) {
			Lock [2].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level05") == 1) {
			Lock [3].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level06") == 1) {
			Lock [4].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level07") == 1) {
			Lock [5].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level08") == 1) {
			Lock [6].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level09") == 1) {
			Lock [7].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level10") == 1) {
			Lock [8].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level11") == 1) {
			Lock [9].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level12") == 1) {
			Lock [10].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level13") == 1) {
			Lock [11].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level14") == 1) {
			Lock [12].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level15") == 1) {
			Lock [13].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level16") == 1) {
			Lock [14].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level17") == 1) {
			Lock [15].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level18") == 1) {
			Lock [16].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level19") == 1) {
			Lock [17].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level20") == 1) {
			Lock [18].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level21") == 1) {
			Lock [19].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level22") == 1) {
			Lock [20].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level23") == 1) {
			Lock [21].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level24") == 1) {
			Lock [22].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level25") == 1) {
			Lock [23].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level26") == 1) {
			Lock [24].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level27") == 1) {
			Lock [25].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level28") == 1) {
			Lock [26].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level29") == 1) {
			Lock [27].enabled = false;
		}
		if (PlayerPrefs.GetInt ("Level30") == 1) {
			Lock [28].enabled = false;
		}






		// While the label is shown the timer counts down from 2 seconds; at 50 fps that is 0.02
		// per frame, so the label hides after about 100 frames and the timer resets to 2. A second
		// failure while the label is still up does not restart the countdown.
		if (errorLabel.enabled) {
			if (errortimer >= 0) {
				errortimer -= Time.deltaTime;
			}
			if (errortimer <= 0) {
				errortimer = 2;
				errorLabel.enabled = false;		
			}
		}
			

		// The label reads CASH from PlayerPrefs rather than the cash field; both hold the same
		// value because each purchase writes the field back.
		cashLabelTukTuk.text = PlayerPrefs.GetInt ("CASH").ToString ();

		// Counter 0 is the first tuk-tuk, so the previous arrow is hidden and only next is shown.
		if (tukTukcounter == 0) {
			cameraTukTuk1.SetActive (true);
			cameraTukTuk2.SetActive (false);
			cameraTukTuk3.SetActive (false);
			previousButton.enabled = false;
			nextButton.enabled = true;
			tukTukName.text = "Tok Tok";
			// SelectTukTukButton checks the "UNLOCK" text written here to decide between buying
			// and selecting, so this must run before a click is handled.
			if (PlayerPrefs.GetInt ("TUKTUK1") == 1) {
				unlockLabel.text = "SELECT";
				tukTukCost.text = string.Empty;
			} else {
				unlockLabel.text = "UNLOCK";
				tukTukCost.text = "Unlock For: 1000 Dollars ";
			}
		}

		// Middle entry: both arrows shown; the buy sprite follows the TUKTUK2 flag.
		if (tukTukcounter == 1) {
			cameraTukTuk1.SetActive (false);
			cameraTukTuk2.SetActive (true);
			cameraTukTuk3.SetActive (false);
			previousButton.enabled = true;
			nextButton.enabled = true;
			tukTukName.text = "Bajaji";
			if (PlayerPrefs.GetInt ("TUKTUK2") == 1) {
				unlockLabel.text = "SELECT";
				tukTukCost.text = string.Empty;
				buySpriteTukTuk2.enabled = false;
			} else {
				unlockLabel.text = "UNLOCK";
				tukTukCost.text = "Unlock For: 1500 Dollars";
				buySpriteTukTuk2.enabled = true;
			}
		}
		// Last tuk-tuk, so the next arrow is hidden.
		if (tukTukcounter == 2) {
			cameraTukTuk1.SetActive (false);
			cameraTukTuk2.SetActive (false);
			cameraTukTuk3.SetActive (true);
			previousButton.enabled = true;
			nextButton.enabled = false;
			tukTukName.text = "Raksha";
			if (PlayerPrefs.GetInt ("TUKTUK3") == 1) {
				unlockLabel.text = "SELECT";
				tukTukCost.text = string.Empty;
				buySpriteTukTuk3.enabled = false;
			} else {
				unlockLabel.text = "UNLOCK";
				tukTukCost.text = "Unlock For: 2000 Dollars";
				buySpriteTukTuk3.enabled = true;
			}
		}





		// Same 2-second countdown as the tuk-tuk error label, with its own timer, so the two
		// screens do not share a countdown.
		if (errorLabelChingcheee.enabled) {
			if (errortimerChingcheee >= 0) {
				errortimerChingcheee -= Time.deltaTime;
			}
			if (errortimerChingcheee <= 0) {
				errortimerChingcheee = 2;
				errorLabelChingcheee.enabled = false;		
			}
		}
			
		// Same CASH value as the tuk-tuk label; each screen has its own label.
		cashLabelChingChee.text = PlayerPrefs.GetInt ("CASH").ToString ();

		// Four Chingche entries: 0 hides the previous arrow, 3 hides the next arrow, and 1 and 2
		// show both. Prices rise from 2500 to 4000 in steps of 500.
		if (chingcheeeCounter == 0) {
			cameraChingcheee1.SetActive (true);
			cameraChingcheee2.SetActive (false);
			cameraChingcheee3.SetActive (false);
			cameraChingcheee4.SetActive (false);
			previousButtonChingcheee.enabled = false;
			nextButtonChingcheee.enabled = true;
			chingcheeeName.text = "Chingche 1";
			if (PlayerPrefs.GetInt ("CHINGCHE1") == 1) {
				unLockLabelChingcheee.text = "SELECT";
				chingcheeeCost.text = string.Empty;
			} else {
				unLockLabelChingcheee.text = "UNLOCK";
				chingcheeeCost.text = "Unlock For: 2500 Dollars";
			}
		}
		if (chingcheeeCounter == 1) {
			cameraChingcheee1.SetActive (false);
			cameraChingcheee2.SetActive (true);
			cameraChingcheee3.SetActive (false);
			cameraChingcheee4.SetActive (false);
			previousButtonChingcheee.enabled = true;
			nextButtonChingcheee.enabled = true;
			chingcheeeName.text = "Chingche 2";
			if (PlayerPrefs.GetInt ("CHINGCHE2") == 1) {
				unLockLabelChingcheee.text = "SELECT";
				chingcheeeCost.text = string.Empty;
				buySpriteChingcheee2.enabled = false;
			} else {
				unLockLabelChingcheee.text = "UNLOCK";
				chingcheeeCost.text = "Unlock For: 3000 Dollars";
				buySpriteChingcheee2.enabled = true;
			}
		}
		if (chingcheeeCounter == 2) {
			cameraChingcheee1.SetActive (false);
			cameraChingcheee2.SetActive (false);
			cameraChingcheee3.SetActive (true);
			cameraChingcheee4.SetActive (false);
			previousButtonChingcheee.enabled = true;
			nextButtonChingcheee.enabled = true;
			chingcheeeName.text = "Chingche 3";
			if (PlayerPrefs.GetInt ("CHINGCHE3") == 1) {
				unLockLabelChingcheee.text = "SELECT";
				chingcheeeCost.text = string.Empty;
				buySpriteChingcheee3.enabled = false;
			} else {
				unLockLabelChingcheee.text = "UNLOCK";
				chingcheeeCost.text = "Unlock For: 3500 Dollars";
				buySpriteChingcheee3.enabled = true;
			}
		}
		if (chingcheeeCounter == 3) {
			cameraChingcheee1.SetActive (false);
			cameraChingcheee2.SetActive (false);
			cameraChingcheee3.SetActive (false);
			cameraChingcheee4.SetActive (true);
			previousButtonChingcheee.enabled = true;
			nextButtonChingcheee.enabled = false;
			chingcheeeName.text = "Chingche 4";
			if (PlayerPrefs.GetInt ("CHINGCHE4") == 1) {
				unLockLabelChingcheee.text = "SELECT";
				chingcheeeCost.text = string.Empty;
				buySpriteChingcheee4.enabled = false;
			} else {
				unLockLabelChingcheee.text = "UNLOCK";
				chingcheeeCost.text = "Unlock For: 4000 Dollars";
				buySpriteChingcheee4.enabled = true;
			}
		}

	}

	//Main Panel Buttons Function
	public void CloseFirstTimeButton ()
	{
		// Hides the cash popup by playing its slide in reverse.
		firstTimeCashSprite.PlayReverse ();
	}

	public void PlayButton ()
	{
		// Swaps the main panel for the mode picker.
		MainPanel.PlayReverse ();
		ModeSelectionPanel.PlayForward ();	
	}



	//Mode Selection Panel Buttons Function And Objects
	public void BackFromModeSelection ()
	{
		MainPanel.PlayForward ();
		ModeSelectionPanel.PlayReverse ();
	}

	/// <summary>
	/// Shows the tuk-tuk model and hides the Chingche one so only the matching vehicle stands
	/// behind the selection panel.
	/// </summary>
	public void TukTukModeButton ()
	{
		ModeSelectionPanel.PlayReverse ();
		TukTukRickshaw.SetActive (true);
		ChingcheeeRickshaw.SetActive (false);
		TukTukSelectionPanel.PlayForward ();
	}

	/// <summary>
	/// Same as TukTukModeButton with the two models swapped.
	/// </summary>
	public void ChingcheModeButton ()
	{
		ModeSelectionPanel.PlayReverse ();
		ChingcheeeRickshaw.SetActive (true);
		TukTukRickshaw.SetActive (false);
		ChingcheeeSelectionPanel.PlayForward ();
	}





	//Tuk Tuk Levels Buttons Function	
	public void BackTukTukOneButton ()
	{
		// Leaves the level picker straight to the main panel, not to the vehicle selection panel.
		TukTukOneLevelPanel.PlayReverse ();
		MainPanel.PlayForward ();	
	}

	public void BackTukTukTwoButton ()
	{
		TukTukTwoLevelPanel.PlayReverse ();
		MainPanel.PlayForward ();
	}

	public void BackQingQiOneButton ()
	{
		QingQiOneLevelPanel.PlayReverse ();
		MainPanel.PlayForward ();
	}

	public void BackQingQiTwoButton ()
	{
		QingQiTwoLevelPanel.PlayReverse ();
		MainPanel.PlayForward ();
	}

	/// <summary>
	/// Page one and page two of the tuk-tuk levels swap by playing one tween in reverse and the
	/// other forward.
	/// </summary>
	public void TukTukOneNextButton ()
	{
		TukTukOneLevelPanel.PlayReverse ();
		TukTukTwoLevelPanel.PlayForward ();
	}

	public void TukTukTwoPreviousButton ()
	{
		TukTukOneLevelPanel.PlayForward ();
		TukTukTwoLevelPanel.PlayReverse ();
	}

	public void QingQiOneNextButton ()
	{
		QingQiOneLevelPanel.PlayReverse ();
		QingQiTwoLevelPanel.PlayForward ();
	}

	public void QingQiTwoPreviousButton ()
	{
		QingQiOneLevelPanel.PlayForward ();
		QingQiTwoLevelPanel.PlayReverse ();
	}







	// SetTings,Quit,RateUs,MoreGames,SoundOnOff,PrivacyPolicy
	public void SettingsButton ()
	{
		// Opens settings and turns off every main menu collider so clicks cannot reach the buttons
		// under the popup.
		Settings.PlayForward ();
		SettingsSprite.PlayForward ();
		PlayGameButton.GetComponent<BoxCollider> ().enabled = false;
		RateUsButton.GetComponent<BoxCollider> ().enabled = false;
		MoreGamesButton.GetComponent<BoxCollider> ().enabled = false;
		PrivacyButton.GetComponent<BoxCollider> ().enabled = false;
		ShareButton.GetComponent<BoxCollider> ().enabled = false;
		SettingButton.GetComponent<BoxCollider> ().enabled = false;
		QuitButton.GetComponent<BoxCollider> ().enabled = false;
	}

	/// <summary>
	/// Closes settings and gives the main menu buttons their colliders back.
	/// </summary>
	public void CloseSettingsButton ()
	{

		Settings.PlayReverse ();
		SettingsSprite.PlayReverse ();
		PlayGameButton.GetComponent<BoxCollider> ().enabled = true;
		RateUsButton.GetComponent<BoxCollider> ().enabled = true;
		MoreGamesButton.GetComponent<BoxCollider> ().enabled = true;
		PrivacyButton.GetComponent<BoxCollider> ().enabled = true;
		ShareButton.GetComponent<BoxCollider> ().enabled = true;
		SettingButton.GetComponent<BoxCollider> ().enabled = true;
		QuitButton.GetComponent<BoxCollider> ().enabled = true;
	}

	/// <summary>
	/// Opens the quit popup and blocks the main menu in the same way as SettingsButton.
	/// </summary>
	public void Quit ()
	{
		QuitSprite.PlayForward ();
		QuitPanel.PlayForward ();
		PlayGameButton.GetComponent<BoxCollider> ().enabled = false;
		RateUsButton.GetComponent<BoxCollider> ().enabled = false;
		MoreGamesButton.GetComponent<BoxCollider> ().enabled = false;
		PrivacyButton.GetComponent<BoxCollider> ().enabled = false;
		ShareButton.GetComponent<BoxCollider> ().enabled = false;
		SettingButton.GetComponent<BoxCollider> ().enabled = false;
		QuitButton.GetComponent<BoxCollider> ().enabled = false;
	
	}

	public void YesButton ()
	{
		// Closes the app; in the editor this call has no effect.
		Application.Quit ();
	}

	/// <summary>
	/// Cancels quitting: hides the popup and turns the main menu colliders back on.
	/// </summary>
	public void NoButton ()
	{
		QuitSprite.PlayReverse ();
		QuitPanel.PlayReverse ();
		PlayGameButton.GetComponent<BoxCollider> ().enabled = true;
		RateUsButton.GetComponent<BoxCollider> ().enabled = true;
		MoreGamesButton.GetComponent<BoxCollider> ().enabled = true;
		PrivacyButton.GetComponent<BoxCollider> ().enabled = true;
		ShareButton.GetComponent<BoxCollider> ().enabled = true;
		SettingButton.GetComponent<BoxCollider> ().enabled = true;
		QuitButton.GetComponent<BoxCollider> ().enabled = true;

	}

	/// <summary>
	/// Opens the store page in the device browser or store app.
	/// </summary>
	public void RateUs ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.rickshaw.game");
	}

	public void MoreGames ()
	{

		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Studio&hl=en");	
	}

	public void PrivacyPolicyButton ()
	{
		Application.OpenURL ("https://studio.example/privacy-policy/");
	}

	/// <summary>
	/// Saving SOUND matters because Update sets the pause state from this key every frame, so
	/// changing AudioListener alone would be undone on the next frame.
	/// </summary>
	public void SoundOnButton ()
	{
		AudioListener.pause = false;
		PlayerPrefs.SetInt ("SOUND", 0);
	}

	public void SoundOfButton ()
	{
		AudioListener.pause = true;	
		PlayerPrefs.SetInt ("SOUND", 1);
	}



	//TukTuk Buttons Function.
	public void SelectTukTukButton ()
	{
		// For the browsed tuk-tuk, an "UNLOCK" label means buy; the purchase saves the flag and
		// selects the vehicle but stays on this screen, and Update relabels it "SELECT" on the
		// next frame. A second press then opens the level picker.
		if (tukTukcounter == 0) {
			if (unlockLabel.text == "UNLOCK") {
				// Example: with cash 1200, buying this one leaves 200; with cash 900 nothing is
				// spent and the error label is shown.
				if (cash >= 1000) {
					cash -= 1000;
					PlayerPrefs.SetInt ("CASH", cash);
					PlayerPrefs.SetInt ("TUKTUK1", 1);
					selectedTukTuk = 0;
				} else {
					errorLabel.enabled = true;
					errorLabel.text = "Not Enough Cash";
				}
			} else {
				// Already owned: selecting hides the shop and opens the first page of tuk-tuk
				// levels.
				selectedTukTuk = 0;
				TukTukOneLevelPanel.PlayForward ();
				TukTukSelectionPanel.PlayReverse ();
			}
		}
		// Each branch tests the counter separately and buying does not change the label text
		// within the same click, so only one branch can act per press.
		if (tukTukcounter == 1) {
			if (unlockLabel.text == "UNLOCK") {
				if (cash >= 1500) {
					cash -= 1500;
					PlayerPrefs.SetInt ("CASH", cash);
					PlayerPrefs.SetInt ("TUKTUK2", 1);
					selectedTukTuk = 1;
				} else {
					errorLabel.enabled = true;
					errorLabel.text = "Not Enough Coins";
				}
			} else {
				selectedTukTuk = 1;
				TukTukOneLevelPanel.PlayForward ();
				TukTukSelectionPanel.PlayReverse ();
			}
		}
		if (tukTukcounter == 2) {
			if (unlockLabel.text == "UNLOCK") {
				if (cash >= 2000) {
					cash -= 2000;
					PlayerPrefs.SetInt ("CASH", cash);
					PlayerPrefs.SetInt ("TUKTUK3", 1);
					selectedTukTuk = 2;
				} else {
					errorLabel.enabled = true;
					errorLabel.text = "Not Enough Coins";
				}
			} else {
				selectedTukTuk = 2;
				TukTukOneLevelPanel.PlayForward ();
				TukTukSelectionPanel.PlayReverse ();
			}
		}
	}

	public void NextTukTukButton ()
	{
		// No bound check here; the arrows that call this are hidden at the ends by Update.
		tukTukcounter += 1;
	}

	public void PreviousTukTukButton ()
	{
		tukTukcounter -= 1;
	}

	/// <summary>
	/// Leaves the tuk-tuk shop for the mode picker and hides the tuk-tuk model again.
	/// </summary>
	public void BackToMode ()
	{
		TukTukSelectionPanel.PlayReverse ();
		TukTukRickshaw.SetActive (false);
		ModeSelectionPanel.PlayForward ();
	}




	//Chingcheee Button Function
	public void SelectChingcheButton ()
	{
		// Same buy-or-select flow as SelectTukTukButton, with four vehicles and the Chingche level
		// picker as the target.
		if (chingcheeeCounter == 0) {
			if (unLockLabelChingcheee.text == "UNLOCK") {
				// Example: with cash 3000, buying the first Chingche leaves 500, which is too
				// little for any other Chingche.
				if (cash >= 2500) {
					cash -= 2500;
					PlayerPrefs.SetInt ("CASH", cash);
					PlayerPrefs.SetInt ("CHINGCHE1", 1);
					selectedChingcheee = 0;
				} else {
					errorLabelChingcheee.enabled = true;
					errorLabelChingcheee.text = "Not Enough Cash";
				}
			} else {
				selectedChingcheee = 0;
				QingQiOneLevelPanel.PlayForward ();
				ChingcheeeSelectionPanel.PlayReverse ();
			}
		}
		if (chingcheeeCounter == 1) {
			if (unLockLabelChingcheee.text == "UNLOCK") {
				if (cash >= 3000) {
					cash -= 3000;
					PlayerPrefs.SetInt ("CASH", cash);
					PlayerPrefs.SetInt ("CHINGCHE2", 1);
					selectedChingcheee = 1;
				} else {
					errorLabelChingcheee.enabled = true;
					errorLabelChingcheee.text = "Not Enough Cash";
				}
			} else {
				selectedChingcheee = 1;
				QingQiOneLevelPanel.PlayForward ();
				ChingcheeeSelectionPanel.PlayReverse ();
			}
		}
		if (chingcheeeCounter == 2) {
			if (unLockLabelChingcheee.text == "UNLOCK") {
				if (cash >= 3500) {
					cash -= 3500;
					PlayerPrefs.SetInt ("CASH", cash);
					PlayerPrefs.SetInt ("CHINGCHE3", 1);
					selectedChingcheee = 2;
				} else {
					errorLabelChingcheee.enabled = true;
					errorLabelChingcheee.text = "Not Enough Cash";
				}
			} else {
				selectedChingcheee = 2;
				QingQiOneLevelPanel.PlayForward ();
				ChingcheeeSelectionPanel.PlayReverse ();
			}
		}
		if (chingcheeeCounter == 3) {
			if (unLockLabelChingcheee.text == "UNLOCK") {
				if (cash >= 4000) {
					cash -= 4000;
					PlayerPrefs.SetInt ("CASH", cash);
					PlayerPrefs.SetInt ("CHINGCHE4", 1);
					selectedChingcheee = 3;
				} else {
					errorLabelChingcheee.enabled = true;
					errorLabelChingcheee.text = "Not Enough Cash";
				}
			} else {
				selectedChingcheee = 3;
				QingQiOneLevelPanel.PlayForward ();
				ChingcheeeSelectionPanel.PlayReverse ();
			}
		}
	}

	/// <summary>
	/// Unbounded like NextTukTukButton; Update hides the next arrow at index 3.
	/// </summary>
	public void NextChingcheButton ()
	{		
		chingcheeeCounter += 1;
	}

	public void PreviousChingcheButton ()
	{
		chingcheeeCounter -= 1;
	}

	/// <summary>
	/// Leaves the Chingche shop for the mode picker and hides that model.
	/// </summary>
	public void BackToModefromQingQi ()
	{
		ChingcheeeSelectionPanel.PlayReverse ();
		ChingcheeeRickshaw.SetActive (false);
		ModeSelectionPanel.PlayForward ();
	}









	//Loading Tuk Tuk Levels
	public void TL1 ()
	{
		// Level 1 has no saved flag and is always playable, so there is no unlock check here.
		LoadingScript.once = true;
		LevelToLoad = 1;
		// Every level loads the same scene index; which level is played is passed only through
		// LevelToLoad.
		Application.LoadLevel (31);
	}

	public void TL2 ()
	{
		// A locked level does nothing when tapped; the flag checked is the same one whose lock
		// icon Update hides.
		if (PlayerPrefs.GetInt ("Level02") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 2;
			Application.LoadLevel (31);
		}
	}

	public void TL3 ()
	{
		if (PlayerPrefs.GetInt ("Level03") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 3;
			Application.LoadLevel (31);
		}
	}

	public void TL4 ()
	{
		if (PlayerPrefs.GetInt ("Level04") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 4;
			Application.LoadLevel (31);
		}
	}

	public void TL5 ()
	{
		if (PlayerPrefs.GetInt ("Level05") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 5;
			Application.LoadLevel (31);
		}
	}

	public void TL6 ()
	{
		if (PlayerPrefs.GetInt ("Level06") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 6;
			Application.LoadLevel (31);
		}
	}

	public void TL7 ()
	{
		if (PlayerPrefs.GetInt ("Level07") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 7;
			Application.LoadLevel (31);
		}
	}

	public void TL8 ()
	{
		if (PlayerPrefs.GetInt ("Level08") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 8;
			Application.LoadLevel (31);
		}
	}

	public void TL9 ()
	{
		if (PlayerPrefs.GetInt ("Level09") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 9;
			Application.LoadLevel (31);
		}
	}

	public void TL10 ()
	{
		if (PlayerPrefs.GetInt ("Level10") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 10;
			Application.LoadLevel (31);
		}
	}

	public void TL11 ()
	{
		if (PlayerPrefs.GetInt ("Level11") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 11;
			Application.LoadLevel (31);
		}
	}

	public void TL12 ()
	{
		if (PlayerPrefs.GetInt ("Level12") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 12;
			Application.LoadLevel (31);
		}
	}

	public void TL13 ()
	{
		if (PlayerPrefs.GetInt ("Level13") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 13;
			Application.LoadLevel (31);
		}
	}

	public void TL14()
	{
		if (PlayerPrefs.GetInt ("Level14") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 14;
			Application.LoadLevel (31);
		}
	}

	public void TL15 ()
	{
		if (PlayerPrefs.GetInt ("Level15") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 15;
			Application.LoadLevel (31);
		}
	}






	//Loading QingQi Levels
	public void QL1 ()
	{
		// Chingche levels continue the numbering from the tuk-tuk ones, so QL1 is level 16 and
		// QL15 is level 30.
		if (PlayerPrefs.GetInt ("Level16") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 16;
			Application.LoadLevel (31);
		}
	}

	public void QL2 ()
	{
		if (PlayerPrefs.GetInt ("Level17") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 17;
			Application.LoadLevel (31);
		}
	}

	public void QL3 ()
	{
		if (PlayerPrefs.GetInt ("Level18") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 18;
			Application.LoadLevel (31);
		}
	}

	public void QL4 ()
	{
		if (PlayerPrefs.GetInt ("Level19") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 19;
			Application.LoadLevel (31);
		}
	}

	public void QL5 ()
	{
		if (PlayerPrefs.GetInt ("Level20") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 20;
			Application.LoadLevel (31);
		}
	}

	public void QL6 ()
	{
		if (PlayerPrefs.GetInt ("Level21") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 21;
			Application.LoadLevel (31);
		}
	}

	public void QL7 ()
	{
		if (PlayerPrefs.GetInt ("Level22") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 22;
			Application.LoadLevel (31);
		}
	}

	public void QL8 ()
	{
		if (PlayerPrefs.GetInt ("Level23") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 23;
			Application.LoadLevel (31);
		}
	}

	public void QL9 ()
	{
		if (PlayerPrefs.GetInt ("Level24") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 24;
			Application.LoadLevel (31);
		}
	}

	public void QL10 ()
	{
		if (PlayerPrefs.GetInt ("Level25") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 25;
			Application.LoadLevel (31);
		}
	}

	public void QL11 ()
	{
		if (PlayerPrefs.GetInt ("Level26") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 26;
			Application.LoadLevel (31);
		}
	}

	public void QL12 ()
	{
		if (PlayerPrefs.GetInt ("Level27") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 27;
			Application.LoadLevel (31);
		}
	}

	public void QL13 ()
	{
		if (PlayerPrefs.GetInt ("Level28") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 28;
			Application.LoadLevel (31);
		}
	}

	public void QL14 ()
	{
		if (PlayerPrefs.GetInt ("Level29") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 29;
			Application.LoadLevel (31);
		}
	}

	public void QL15 ()
	{
		if (PlayerPrefs.GetInt ("Level30") == 1) {
			LoadingScript.once = true;
			LevelToLoad = 30;
			Application.LoadLevel (31);
		}
	}
}
