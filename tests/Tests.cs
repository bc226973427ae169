/*
 * Checks purchases end to end against the stub engine and billing plug-in, reading results from
 * static game state, saved prefs and captured console text. Each test calls Buy, which resets that
 * shared state, sets whether the stub pays, wakes fresh objects and starts one purchase.
 */
using System;
using System.IO;
using System.Threading;
using UnityEngine;
using Xunit;

public class Tests
{
	/// <summary>
	/// xUnit creates a new Tests object for each test, so each test captures into its own writer.
	/// </summary>
	StringWriter output = new StringWriter ();

	InAppController Buy (string level, bool paid, string productIdentifier)
	{
		Console.SetOut (output);
		Application.loadedLevelName = level;
		Game.noOfCoinsLeft = 0;
		PlayerPrefs.SetInt ("Has Done IAP", 0);
		OpenIABTest.instance.paid = paid;
		new MainScreen ().SendMessage ("Awake");
		new GUIManager ().SendMessage ("Awake");
		var inAppController = new InAppController ();
		inAppController.SendMessage ("Awake");
		inAppController.PurchaseProduct (productIdentifier);
		return inAppController;
	}

	[Fact]
	public void TestingModeDummyPurchaseCompletesAfterDelayAndStartRestoresFlag ()
	{
		Game.isReadyForAppStore = false;
		var inAppController = Buy ("Level 1", false, InAppController.coinPack1IAPIdentifier);
		Game.isReadyForAppStore = true;
		Assert.Equal (0, Game.noOfCoinsLeft);
		// In testing mode the purchase completes later, so the test waits up to ten seconds for
		// the saved flag.
		Assert.True (SpinWait.SpinUntil (() => PlayerPrefs.GetInt ("Has Done IAP", 0) == 1, 10000));
		Assert.Equal (10000, Game.noOfCoinsLeft);
		// Clearing the static flag checks that Start sets it back to 1.
		InAppController.hasDoneIap = 0;
		inAppController.SendMessage ("Start");
		Assert.Equal (1, InAppController.hasDoneIap);
	}

	[Fact]
	public void PaidCoinPackInGameLevelIsCreditedSavedAndShownOnGUIManager ()
	{
		Buy ("Level 1", true, InAppController.coinPack3IAPIdentifier);
		Assert.Equal (80000, Game.noOfCoinsLeft);
		Assert.Equal (80000, PlayerPrefs.GetInt ("Coins Left", 0));
		Assert.Equal (1, PlayerPrefs.GetInt ("Has Done IAP", 0));
		Assert.Contains ("Coins left: 80000", output.ToString ());
	}

	[Fact]
	public void PaidUnlockInMainMenuUnlocksThemesShowsMainScreenAndReloadsLevel ()
	{
		Buy ("Main Menu", true, InAppController.unlockAllThemeIdentifier);
		Assert.Equal (1, Game.isAllThemeUnlocked);
		Assert.Contains ("all themes unlocked: 1", output.ToString ());
		Assert.Contains ("Loading level", output.ToString ());
	}

	[Fact]
	public void UnpaidPurchaseIsLoggedAndCreditsNothing ()
	{
		// The stub billing reports failure when paid is false, so no coins are added.
		Buy ("Level 1", false, InAppController.coinPack5IAPIdentifier);
		Assert.Equal (0, Game.noOfCoinsLeft);
		Assert.Contains ("purchase failed with error", output.ToString ());
	}
}
