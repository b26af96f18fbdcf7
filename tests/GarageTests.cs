/*
 * Drives the main-menu garage through its button handlers and checks its labels, camera previews,
 * saved cash and the selection a tuk-tuk level paints. Each test starts from a wiped save holding
 * 5000 coins.
 */
using UnityEngine;
using Xunit;

public class GarageTests : Game
{
	readonly _TukTuk garage;

	public GarageTests ()
	{
		Host.Load ("MainMenu");
		garage = Find<_TukTuk> ();
	}

	[Fact]
	public void ABoughtTukTukTurnsSelectAndIsTheOneATukTukLevelPaints ()
	{
		// Set to 2 first, so the later 0 shows the select button overwrote it.
		MainScript.selectedTukTuk = 2;
		Assert.Equal ((false, true), (garage.previousButton.enabled, garage.nextButton.enabled));
		garage.SelectTukTukButton ();
		Host.Frame ();
		Assert.Equal (("4900", "SELECT", 0), (garage.cashLabel.text, garage.unlockLabel.text, MainScript.selectedTukTuk));

		garage.NextCarButton ();
		Host.Frame ();
		Assert.Equal (("1974 Ford Mustang", "Unlock For: 100 Coins", "UNLOCK"), (garage.tukTukName.text, garage.tukTukCost.text, garage.unlockLabel.text));
		Assert.Equal ((false, true, false), (garage.cameraTukTuk1.activeSelf, garage.cameraTukTuk2.activeSelf, garage.cameraTukTuk3.activeSelf));
		garage.SelectTukTukButton ();
		Host.Frame ();
		// Each unlock here costs 100: the first select took 5000 to 4900, and this one takes it to
		// 4800.
		Assert.Equal ((4800, "SELECT"), (PlayerPrefs.GetInt ("CASH"), garage.unlockLabel.text));
		garage.SelectTukTukButton ();

		Host.Load ("TL1");
		Assert.Same (Find<GeneralTukTuk> ().tukTuk2Material, Tagged ("Body").GetComponent<MeshRenderer> ().material);
	}

	[Fact]
	public void ShortOfCoinsTheErrorShowsAboutTwoSecondsAndNothingChanges ()
	{
		// 99 is one short of the 100 an unlock costs.
		garage.cash = 99;
		garage.SelectTukTukButton ();
		Assert.Equal ((true, "Not Enough Cash"), (garage.errorLabel.enabled, garage.errorLabel.text));
		Host.Frames (98);
		Assert.True (garage.errorLabel.enabled);
		Host.Frames (3);
		Assert.False (garage.errorLabel.enabled);
		Assert.Equal ((5000, "UNLOCK"), (PlayerPrefs.GetInt ("CASH"), garage.unlockLabel.text));
	}
}
