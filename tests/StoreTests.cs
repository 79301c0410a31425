/*
 * Tests purchases in the store scene against the test inventory, where BuyItem succeeds only after
 * MarkPaid. It also covers the iOS StoreKit manager's purchase, restore and failure events, how
 * the platform decides whether the iOS side is reached, and how the background music survives
 * level changes. A saved true under a lock key means the item is still locked.
 */
using System;
using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class StoreTests : Play
{
	/// <summary>
	/// Returns true while the item is locked, as the first start saves these keys.
	/// </summary>
	static bool Locked(string key) { return PlayerPrefsX.GetBool(key); }

	/// <summary>
	/// Builds the line the test inventory prints when an unpaid good is bought.
	/// </summary>
	static string Unpaid(int good) { return "Soomla: BuyItem " + SoomlaTest.goods[good].ItemId + ": not paid, no purchase"; }

	/// <summary>
	/// Survives level loads, so a test can check whether the next scene destroys it.
	/// </summary>
	static GameObject Kept(string name)
	{
		GameObject go = new GameObject(name);
		UnityEngine.Object.DontDestroyOnLoad(go);
		return go;
	}

	static GameObject StoreKit(bool restoring)
	{
		// The platform is set before the manager is added. restoreButtonClicked decides whether a
		// success event takes the silent restore path.
		Application.platform = RuntimePlatform.IPhonePlayer;
		GameManager.Instance.restoreButtonClicked = restoring;
		GameObject go = new GameObject("StoreKitManager");
		go.AddComponent<StoreKitManager>();
		return go;
	}

	/// <summary>
	/// A key ending in "_" expands to four keys, suffixed 3 to 6 and "_LOCKED". For example,
	/// "CHECK_TIARA_" gives CHECK_TIARA_3_LOCKED through CHECK_TIARA_6_LOCKED. Any other key is
	/// returned as it is.
	/// </summary>
	static string[] Keys(string key) { return key.EndsWith("_") ? Enumerable.Range(3, 4).Select(i => key + i + "_LOCKED").ToArray() : new[] { key }; }

	[Fact]
	public void StoreFromSelectionUnlocksTheSecondLevelOnlyOncePaidAndGoesBack()
	{
		Start(0);
		Wait(6);
		Do("MainMenu onBtnEvents 2");
		Wait(1);
		GameObject music = Kept("StoreSound");
		// Character 1 is locked, so the selection opens the store, which destroys the kept music
		// when entered from here.
		Do("SelectionScene levelSelection 1");
		Wait(1);
		Assert.Equal("StoreScene", Level);
		Assert.False(music);
		Assert.True(Printed("GSSdk: ShowSequence 4"));
		// An unpaid buy prints the refusal and leaves the lock set. Once paid, the same call
		// unlocks the level.
		Do("StoreScene BuySecondLevel");
		Assert.True(Printed(Unpaid(1)));
		Assert.True(Locked("seconed_level_lock"));
		StoreInventory.MarkPaid(SoomlaTest.goods[1].ItemId);
		Do("StoreScene BuySecondLevel");
		Assert.False(Locked("seconed_level_lock"));
		// The back button returns to the selection, and character 1 now opens the reports.
		Do("StoreScene backButton");
		Assert.Equal("SelectionScene", Level);
		Do("SelectionScene levelSelection 1");
		Wait(1);
		Assert.Equal("MedicalReports", Level);
	}

	[Fact]
	public void StoreFromMenuRemovesAdsAtOnceAndOpensTheFourthLevelOncePaid()
	{
		Start(0);
		Wait(6);
		GameObject music = Kept("StoreSound");
		// Entered from the menu, the store keeps the music.
		Do("MainMenu onBtnEvents 6");
		Wait(1);
		Assert.True(music);
		Do("StoreScene onRemoveAds", "StoreScene BuyForthLevel");
		Assert.True(Printed(Unpaid(0)) && Printed(Unpaid(2)));
		Assert.True(Locked("removeads") && Locked("forth_level_lock"));
		Assert.False(Printed("GSSdk: HideBanner"));
		StoreInventory.MarkPaid(SoomlaTest.goods[0].ItemId);
		StoreInventory.MarkPaid(SoomlaTest.goods[2].ItemId);
		// Removing ads takes effect at once and hides the banner.
		Do("StoreScene onRemoveAds");
		Assert.Equal(1, Count("GSSdk: HideBanner"));
		Do("StoreScene BuyForthLevel");
		Assert.False(Locked("removeads") || Locked("forth_level_lock"));
		// On the second entry the ads are gone, so ad sequence 4 is requested only once.
		Do("StoreScene onBackButton", "MainMenu onBtnEvents 6");
		Wait(1);
		Assert.Equal("StoreScene", Level);
		Assert.Equal(1, Count("GSSdk: ShowSequence 4"));
		// once more by the menu and once by the store's start
		Assert.Equal(3, Count("GSSdk: HideBanner"));
	}

	[Fact]
	public void StoreKitPurchaseUnlocksEachProductsItemsWithTheSuccessDialog()
	{
		Start(0);
		GameObject kit = StoreKit(false);
		string[][] products = {
			new[] { AppConstants.STORE_REMOVEADS, "removeads" },
			new[] { AppConstants.STORE_UNLOCK_SECOND_LEVEL, "seconed_level_lock" },
			new[] { AppConstants.STORE_UNLOCK_STICK, AppConstants.CHECK_STICK_LOCKED },
			new[] { AppConstants.STORE_UNLOCK_WINGS, AppConstants.CHECK_WINGS_LOCKED },
			new[] { AppConstants.STORE_UNLOCK_CROWN, AppConstants.CHECK_TIARA_LOCKED },
			new[] { AppConstants.STORE_UNLOCK_DRESS, AppConstants.CHECK_CLOTH_LOCKED },
			new[] { AppConstants.STORE_UNLOCK_NACLACES, AppConstants.CHECK_NACLACES_LOCKED },
		};
		foreach (string[] p in products)
		{
			// GetBool with a default of true treats unsaved keys as locked. Each product's keys
			// must be locked before its success event and unlocked after it, with one success
			// dialog each, seven in all.
			Assert.All(Keys(p[1]), k => Assert.True(PlayerPrefsX.GetBool(k, true)));
			kit.SendMessage("productsPurchaseSuccessEvent", p[0]);
			Assert.All(Keys(p[1]), k => Assert.False(PlayerPrefsX.GetBool(k, true)));
		}
		Assert.Equal(7, Count("iOS: showDialog(You have successfully purchased the item!)"));
	}

	[Fact]
	public void StoreKitRestoreUnlocksAllSilentlyAndReportsRestoreAndFailures()
	{
		Start(0);
		GameObject kit = StoreKit(true);
		// In restore mode, unlocking everything clears every key of the five groups without
		// showing a purchase dialog.
		kit.SendMessage("productsPurchaseSuccessEvent", AppConstants.STORE_UNLOCK_ALL);
		string[] groups = { "CLOTH_", "STICK_", "TIARA_", "WINGS_", "NACLACES_" };
		Assert.All(groups.SelectMany(g => Keys("CHECK_" + g)), k => Assert.False(PlayerPrefsX.GetBool(k, true)));
		Assert.False(Printed("purchased the item"));
		kit.SendMessage("productsRestoredEvent", AppConstants.requestDataString);
		Assert.True(Printed("iOS: showDialog(You have successfully restored all purchased items !)"));
		// Both failure events print their own event name and the message they received.
		kit.SendMessage("productsPurchaseFailureEvent", "card declined");
		kit.SendMessage("productsRestoreFailed", "no network");
		Assert.True(Printed("productsPurchaseFailureEvent") && Printed("card declined"));
		Assert.True(Printed("productsRestoreFailedEvent") && Printed("no network"));
		// The flag persists in GameManager, so it is cleared for later tests.
		GameManager.Instance.restoreButtonClicked = false;
	}

	[Fact]
	public void IOSSideIsReachedOnlyOnIPhoneForPaymentsAndNeverFromTheEditor()
	{
		Start(0);
		// In the default test platform the payment check is false and prints nothing.
		Assert.False(StoreKitBinding.canMakePayments());
		Assert.False(Printed("iOS:"));
		Action[] calls = {
			TestingSDK.showProgressDialog, TestingSDK.hideProgressDialog, () => TestingSDK.NetworkConnected(),
			TestingSDK.showLeadBoltInter, () => TestingSDK.showMessageDialog("hello"), TestingSDK.savePhotoToGallery, TestingSDK.showAlert,
		};
		// In the macOS editor none of the seven calls reaches the iOS side, and the network check
		// returns false.
		Application.platform = RuntimePlatform.OSXEditor;
		foreach (Action call in calls) call();
		Assert.False(TestingSDK.NetworkConnected());
		Assert.False(Printed("iOS:"));
		// On iPhone the payment check reaches the iOS side but still returns false. Each call
		// prints one line in order, eight in all; Substring(5) strips the "iOS: " prefix.
		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.False(StoreKitBinding.canMakePayments());
		foreach (Action call in calls) call();
		Assert.Equal(new[] { "_canMakePayments()", "HUDLeyer()", "dismissHUD()", "IsInternetConnected()", "showInterstitialLeadbolt()",
			"showDialog(hello)", "savePhoto()", "showAlertLeadbolt()" },
			Engine.Output.Where(l => l.StartsWith("iOS: ")).Select(l => l.Substring(5)));
	}

	[Fact]
	public void MusicOutlivesLevelsALaterCopyGoesAndTheNextTakesOverOnceTheFirstIsGone()
	{
		Start(1);
		// The menu's music survives the trip to the store and back, and the store's own copy of
		// bgSound is the one removed.
		GameObject first = Find("bgSound");
		Do("MainMenu onBtnEvents 6");
		Wait(1);
		Do("StoreScene onBackButton");
		Wait(0.1f);
		Assert.Equal("MainMenu", Level);
		Assert.True(first && first.audio.isPlaying);
		// GameObject.Find skips inactive objects, so while the first copy is switched off no other
		// bgSound is active.
		first.SetActive(false);
		Assert.Null(Find("bgSound"));
		first.SetActive(true);
		Do("MainMenu onBtnEvents 2");
		Wait(1);
		// Leaving the selection destroys the first copy. The copy the menu then holds survives
		// into the selection and keeps playing.
		Do("SelectionScene onBack");
		Assert.False(first);
		GameObject next = Find("bgSound");
		Do("MainMenu onBtnEvents 2");
		Wait(1);
		Assert.Equal("SelectionScene", Level);
		Assert.True(next && next.audio.isPlaying);
	}
}
