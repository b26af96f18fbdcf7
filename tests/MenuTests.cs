/*
 * Exercises the main menu through its public button handlers: panel switching through the
 * tweeners' shown flags, the colliders that block clicks behind dialogs, saved cash and volume,
 * both garages' buy-and-select flow, level locks and scene loads. The constructor loads MainMenu
 * after the base class wipes saves, so each test starts with 5000 cash and default settings.
 * Host.Frame advances one frame so per-frame updates and delayed scene changes catch up.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Game
{
	readonly MainScript menu;

	public MenuTests ()
	{
		Host.Load ("MainMenu");
		menu = Find<MainScript> ();
	}

	/// <summary>
	/// Dialogs block the menu by disabling the BoxCollider on each main button, so whether a button
	/// is clickable is read from its collider.
	/// </summary>
	void AssertButtons (bool clickable)
	{
		var buttons = new[] { menu.PlayGameButton, menu.RateUsButton, menu.MoreGamesButton, menu.PrivacyButton, menu.ShareButton, menu.SettingButton, menu.QuitButton };
		Assert.All (buttons, b => Assert.Equal (clickable, b.GetComponent<BoxCollider> ().enabled));
	}

	[Fact]
	public void MenuOpensOnTheMainPanelWithCashAndVolume ()
	{
		Assert.True (menu.MainPanel.shown);
		UITweener[] others = { menu.ModeSelectionPanel, menu.TukTukSelectionPanel, menu.ChingcheeeSelectionPanel, menu.TukTukOneLevelPanel, menu.TukTukTwoLevelPanel, menu.QingQiOneLevelPanel, menu.QingQiTwoLevelPanel, menu.QuitPanel, menu.Settings };
		Assert.All (others, panel => Assert.False (panel.shown));
		AssertButtons (true);
		Assert.Equal (("5000", "5000"), (menu.cashLabelTukTuk.text, menu.cashLabelChingChee.text));
		// 0.75 is the volume shown when nothing is saved. Reloading the scene afterwards shows
		// that both the slider and the cash label are read back from the saved prefs.
		Assert.Equal (0.75f, menu.soundSlider.value);

		menu.soundSlider.value = 0.4f;
		PlayerPrefs.SetInt ("CASH", 167);
		Host.Load ("MainMenu");
		Assert.Equal ((0.4f, "167"), (Find<MainScript> ().soundSlider.value, Find<MainScript> ().cashLabelTukTuk.text));
	}

	[Fact]
	public void SoundSliderIsAppliedAndSavedAndSoundButtonsPauseAudio ()
	{
		menu.soundSlider.value = 0.3f;
		// After one frame the slider value is both applied to the listener and saved under VOLUME.
		Host.Frame ();
		Assert.Equal ((0.3f, 0.3f), (AudioListener.volume, PlayerPrefs.GetFloat ("VOLUME")));

		// SOUND is saved as 1 while muted and 0 while audible.
		menu.SoundOfButton ();
		Host.Frame ();
		Assert.Equal ((true, 1), (AudioListener.pause, PlayerPrefs.GetInt ("SOUND")));
		menu.SoundOnButton ();
		Host.Frame ();
		Assert.Equal ((false, 0), (AudioListener.pause, PlayerPrefs.GetInt ("SOUND")));
	}

	[Fact]
	public void SettingsPanelBlocksTheMainButtonsUntilClosed ()
	{
		menu.SettingsButton ();
		Assert.True (menu.Settings.shown && menu.SettingsSprite.shown);
		AssertButtons (false);
		menu.CloseSettingsButton ();
		Assert.False (menu.Settings.shown || menu.SettingsSprite.shown);
		AssertButtons (true);
	}

	[Fact]
	public void QuitDialogClosesOnNoAndQuitsOnYes ()
	{
		// No leaves HasQuit false; only Yes sets it.
		menu.Quit ();
		Assert.True (menu.QuitPanel.shown && menu.QuitSprite.shown);
		AssertButtons (false);
		menu.NoButton ();
		Assert.False (menu.QuitPanel.shown || menu.QuitSprite.shown);
		AssertButtons (true);
		Assert.False (Engine.HasQuit);
		menu.Quit ();
		menu.YesButton ();
		Assert.True (Engine.HasQuit);
	}

	[Fact]
	public void LinksOpenTheirAddresses ()
	{
		// Each handler is checked through Engine.OpenedURL, the last address opened.
		menu.RateUs ();
		Assert.Equal ("https://play.google.com/store/apps/details?id=com.example.rickshaw.game", Engine.OpenedURL);
		menu.MoreGames ();
		Assert.Equal ("https://play.google.com/store/apps/developer?id=Example+Studio&hl=en", Engine.OpenedURL);
		menu.PrivacyPolicyButton ();
		Assert.Equal ("https://studio.example/privacy-policy/", Engine.OpenedURL);
	}

	[Fact]
	public void FirstTimeCashPopupCloses ()
	{
		Assert.True (menu.firstTimeCashSprite.shown);
		menu.CloseFirstTimeButton ();
		Assert.False (menu.firstTimeCashSprite.shown);
	}

	[Fact]
	public void ModeSelectionOpensEachGarageWithItsPreviewAndGoesBack ()
	{
		menu.PlayButton ();
		Assert.True (menu.ModeSelectionPanel.shown && !menu.MainPanel.shown);
		menu.BackFromModeSelection ();
		Assert.True (menu.MainPanel.shown && !menu.ModeSelectionPanel.shown);

		menu.PlayButton ();
		// Entering a garage also turns on that vehicle's preview model and keeps the other one
		// off; going back turns it off again.
		menu.TukTukModeButton ();
		Assert.True (menu.TukTukSelectionPanel.shown && menu.TukTukRickshaw.activeSelf && !menu.ChingcheeeRickshaw.activeSelf);
		menu.BackToMode ();
		Assert.True (menu.ModeSelectionPanel.shown && !menu.TukTukSelectionPanel.shown && !menu.TukTukRickshaw.activeSelf);

		menu.ChingcheModeButton ();
		Assert.True (menu.ChingcheeeSelectionPanel.shown && menu.ChingcheeeRickshaw.activeSelf && !menu.TukTukRickshaw.activeSelf);
		menu.BackToModefromQingQi ();
		Assert.True (menu.ModeSelectionPanel.shown && !menu.ChingcheeeSelectionPanel.shown && !menu.ChingcheeeRickshaw.activeSelf);
	}

	[Fact]
	public void TukTukGarageBrowsesBuysAndSelects ()
	{
		// The garage opens on the first tuk-tuk, so previous starts disabled. Two steps forward
		// reach the last one, which disables next instead.
		Assert.Equal (("Tok Tok", false, true), (menu.tukTukName.text, menu.previousButton.enabled, menu.nextButton.enabled));
		menu.NextTukTukButton ();
		menu.NextTukTukButton ();
		Host.Frame ();
		Assert.Equal (("Raksha", "Unlock For: 2000 Dollars", "UNLOCK"), (menu.tukTukName.text, menu.tukTukCost.text, menu.unlockLabel.text));
		Assert.Equal ((false, false, true), (menu.cameraTukTuk1.activeSelf, menu.cameraTukTuk2.activeSelf, menu.cameraTukTuk3.activeSelf));
		Assert.Equal ((true, false), (menu.previousButton.enabled, menu.nextButton.enabled));

		// Buying deducts the price and saves ownership: 5000 - 2000 = 3000 cash, and TUKTUK3 = 1.
		// Pressing again on an owned car selects index 2 and moves on to the first level page.
		menu.SelectTukTukButton ();
		Host.Frame ();
		Assert.Equal ((3000, 1), (PlayerPrefs.GetInt ("CASH"), PlayerPrefs.GetInt ("TUKTUK3")));
		Assert.Equal (("3000", "SELECT"), (menu.cashLabelTukTuk.text, menu.unlockLabel.text));
		menu.SelectTukTukButton ();
		Assert.Equal (2, MainScript.selectedTukTuk);
		Assert.True (menu.TukTukOneLevelPanel.shown && !menu.TukTukSelectionPanel.shown);
	}

	[Fact]
	public void ShortOfCashTheErrorShowsAboutTwoSecondsAndNothingChanges ()
	{
		// 999 is below the first tuk-tuk's price, so the purchase fails. The error label is still
		// up after 98 frames and gone by 101, and neither cash nor TUKTUK1 changes.
		menu.cash = 999;
		menu.SelectTukTukButton ();
		Assert.True (menu.errorLabel.enabled);
		Host.Frames (98);
		Assert.True (menu.errorLabel.enabled);
		Host.Frames (3);
		Assert.False (menu.errorLabel.enabled);
		Assert.Equal ((5000, 0, "UNLOCK"), (PlayerPrefs.GetInt ("CASH"), PlayerPrefs.GetInt ("TUKTUK1"), menu.unlockLabel.text));
	}

	[Fact]
	public void ChingcheGarageBuysWhileCashLastsAndSelects ()
	{
		menu.NextChingcheButton ();
		Host.Frame ();
		Assert.Equal (("Chingche 2", "Unlock For: 3000 Dollars"), (menu.chingcheeeName.text, menu.chingcheeeCost.text));
		// 5000 - 3000 leaves 2000, too little for Chingche 3, so the next buy fails and CHINGCHE3
		// stays 0.
		menu.SelectChingcheButton ();
		Host.Frame ();
		Assert.Equal ((2000, 1, "SELECT"), (PlayerPrefs.GetInt ("CASH"), PlayerPrefs.GetInt ("CHINGCHE2"), menu.unLockLabelChingcheee.text));

		menu.NextChingcheButton ();
		Host.Frame ();
		menu.SelectChingcheButton ();
		Host.Frame ();
		Assert.True (menu.errorLabelChingcheee.enabled);
		Assert.Equal ((2000, 0), (PlayerPrefs.GetInt ("CASH"), PlayerPrefs.GetInt ("CHINGCHE3")));
		menu.NextChingcheButton ();
		Host.Frame ();
		Assert.Equal (("Chingche 4", "Unlock For: 4000 Dollars", false), (menu.chingcheeeName.text, menu.chingcheeeCost.text, menu.nextButtonChingcheee.enabled));
		Assert.True (menu.cameraChingcheee4.activeSelf && !menu.cameraChingcheee3.activeSelf);

		// Going back twice from Chingche 4 lands on Chingche 2, which is already owned. Select
		// therefore stores its zero-based index 1 instead of buying.
		menu.PreviousChingcheButton ();
		menu.PreviousChingcheButton ();
		Host.Frame ();
		menu.SelectChingcheButton ();
		Assert.Equal (1, MainScript.selectedChingcheee);
		Assert.True (menu.QingQiOneLevelPanel.shown && !menu.ChingcheeeSelectionPanel.shown);
	}

	[Fact]
	public void LevelPagesTurnAndGoBackToTheMainPanel ()
	{
		menu.TukTukOneNextButton ();
		Assert.True (menu.TukTukTwoLevelPanel.shown && !menu.TukTukOneLevelPanel.shown);
		menu.TukTukTwoPreviousButton ();
		Assert.True (menu.TukTukOneLevelPanel.shown && !menu.TukTukTwoLevelPanel.shown);
		menu.BackTukTukOneButton ();
		Assert.True (menu.MainPanel.shown && !menu.TukTukOneLevelPanel.shown);

		menu.QingQiOneNextButton ();
		Assert.True (menu.QingQiTwoLevelPanel.shown && !menu.QingQiOneLevelPanel.shown);
		menu.QingQiTwoPreviousButton ();
		Assert.True (menu.QingQiOneLevelPanel.shown && !menu.QingQiTwoLevelPanel.shown);
		menu.QingQiOneNextButton ();
		menu.BackQingQiTwoButton ();
		Assert.True (menu.MainPanel.shown && !menu.QingQiTwoLevelPanel.shown);
	}

	[Fact]
	public void LocksHideOnceTheirLevelIsOpen ()
	{
		// Lock[i] belongs to level i + 2: Level02 hides Lock[0], Level30 hides Lock[28], and the
		// other 27 stay shown. The mode lock follows MOD2 separately.
		PlayerPrefs.SetInt ("Level02", 1);
		PlayerPrefs.SetInt ("Level30", 1);
		Host.Frame ();
		Assert.Equal (new[] { 0, 28 }, Enumerable.Range (0, 29).Where (i => !menu.Lock [i].enabled));
		Assert.True (menu.ModeLock.enabled);
		PlayerPrefs.SetInt ("MOD2", 1);
		Host.Frame ();
		Assert.False (menu.ModeLock.enabled);
	}

	[Fact]
	public void ALockedLevelDoesNothingAndAnOpenOneLoadsThroughTheLoadingScene ()
	{
		// Level02 is unset here, so TL2 is locked and the scene stays MainMenu.
		menu.TL2 ();
		Host.Frame ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);

		PlayerPrefs.SetInt ("Level02", 1);
		menu.TL2 ();
		Host.Frame ();
		// An open level goes through the Loading scene for one frame before the level itself
		// loads.
		Assert.Equal ("Loading", Application.loadedLevelName);
		Host.Frame ();
		Assert.Equal ("TL2", Application.loadedLevelName);
	}

	[Fact]
	public void HomeFromALevelReturnsToTheMenuThroughTheLoadingScene ()
	{
		Host.Load ("QL3");
		Find<GeneralQingQi> ().HomeButton ();
		Host.Frame ();
		Assert.Equal ("Loading", Application.loadedLevelName);
		Host.Frame ();
		Assert.Equal ("MainMenu", Application.loadedLevelName);
		// The Loading scene's once flag is back to false after it hands over to the menu.
		Assert.False (LoadingScript.once);
	}
}
