/*
 * Tests the splash (level 0) and the main menu (level 1), including first-start prefs, the visit
 * counter in "rating_dialog", banner and ad-sequence lines, delayed level loads from the menu
 * buttons, restore, the back key and the rating dialog. The timings check both sides of each
 * threshold, so a test fails if an event happens too early or too late.
 */
using Soomla.Store;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	/// <summary>
	/// Returns the world y of a named object. The menu tests compare these values with resting
	/// positions.
	/// </summary>
	static float Y(string name) { return Find(name).transform.position.y; }

	[Fact]
	public void SplashPlaysItsSoundCountsTheVisitAndLoadsTheMenu()
	{
		Start(0);
		AudioSource sound = Find("WATER SPLASH").audio;
		// The splash sound starts between 1.44 s and 1.5 s.
		Wait(1.44f);
		Assert.False(sound.isPlaying);
		Wait(0.06f);
		Assert.True(sound.isPlaying);
		// The splash counts each visit, so the first one saves 1.
		Assert.Equal(1, PlayerPrefs.GetInt("rating_dialog"));
		Assert.False(Printed("GSSdk: HideBanner"));
		// At 5.4 s the splash is still shown, and by 5.5 s the menu has loaded.
		Wait(3.9f);
		Assert.Equal("Splash", Level);
		Wait(0.1f);
		Assert.Equal("MainMenu", Level);
		// The menu loaded in the last frame has not counted yet: 2 is both splashes.
		PlayerPrefsX.SetBool("removeads", false);
		Start(0);
		// Saving "removeads" as false makes the next splash hide the banner.
		Assert.True(Printed("GSSdk: HideBanner"));
		Assert.Equal(2, PlayerPrefs.GetInt("rating_dialog"));
	}

	[Fact]
	public void LocksAreSetOnTheFirstStartOnly()
	{
		Start(0);
		// The first start saves all four keys as true.
		foreach (string key in new[] { "isFirstTime", "seconed_level_lock", "forth_level_lock", "removeads" })
			Assert.True(PlayerPrefsX.GetBool(key));
		// The second start leaves the values changed here as they are, and keeps forth_level_lock
		// true, so the setup runs only on the first start.
		PlayerPrefsX.SetBool("seconed_level_lock", false);
		PlayerPrefsX.SetBool("removeads", false);
		Start(0);
		Assert.False(PlayerPrefsX.GetBool("seconed_level_lock"));
		Assert.False(PlayerPrefsX.GetBool("removeads"));
		Assert.True(PlayerPrefsX.GetBool("forth_level_lock"));
	}

	[Fact]
	public void MenuPlaysItsIntroAndShowsAdsToAPlayerWithNoSavedValue()
	{
		GameManager.Instance.i_SceneNo = 0;
		Start(1);
		// The menu records itself as scene 1 and counts its own visit.
		Assert.Equal(1, GameManager.Instance.i_SceneNo);
		Assert.Equal(1, PlayerPrefs.GetInt("rating_dialog"));
		// With no saved "removeads" value, the banner is shown.
		Assert.True(Printed("GSSdk: ShowBanner"));
		// After 3 s the title and buttons rest at these positions, checked to three decimals.
		Wait(3);
		Assert.Equal(0.13f, Find("title").transform.position.x, 3);
		Assert.Equal(-2.36f, Y("play"), 3);
		foreach (string button in new[] { "store", "moreFun", "restore", "removeAds" })
			Assert.Equal(-4.22f, Y(button), 3);
		// Ad sequence 0 is requested between 4.96 s and 5 s.
		Wait(1.96f);
		Assert.False(Printed("GSSdk: ShowSequence 0"));
		Wait(0.04f);
		Assert.True(Printed("GSSdk: ShowSequence 0"));
		Assert.False(Printed("GSSdk: HideBanner"));
	}

	[Fact]
	public void RemovedAdsHideTheBannerOnce()
	{
		Start(1);
		Wait(1);
		// Clearing the value while the menu runs hides the banner within a second.
		PlayerPrefsX.SetBool("removeads", false);
		Wait(1);
		Assert.Equal(1, Count("GSSdk: HideBanner"));
		// Reloading the menu prints no further hide line and shows no banner or ad sequence.
		Start(1);
		Wait(6);
		Assert.Equal(1, Count("GSSdk: HideBanner"));
		Assert.False(Printed("GSSdk: ShowBanner"));
		Assert.False(Printed("GSSdk: ShowSequence"));
	}

	[Fact]
	public void MenuButtonsOpenTheLinksOrLoadTheirLevelAfterADelay()
	{
		Start(1);
		// Buttons 1 and 3 open external pages without leaving the menu.
		Do("MainMenu onBtnEvents 1", "MainMenu onBtnEvents 3");
		Assert.True(Printed("Application.OpenURL: https://play.google.com/store/apps/developer?id=Example+Studio"));
		Assert.True(Printed("GSSdk: MoreFunURL"));
		// Button 2 loads SelectionScene after a delay of between 0.86 s and 0.9 s. The two "Loaded
		// level" lines are the menu's and the selection's.
		Do("MainMenu onBtnEvents 2");
		Wait(0.86f);
		Assert.Equal("MainMenu", Level);
		Wait(0.04f);
		Assert.Equal("SelectionScene", Level);
		Assert.Equal(2, Count("Loaded level"));
		Start(1);
		// Button 6 opens the store after the same delay.
		Do("MainMenu onBtnEvents 6");
		Wait(0.86f);
		Assert.Equal("MainMenu", Level);
		Wait(0.04f);
		Assert.Equal("StoreScene", Level);
	}

	[Fact]
	public void RestoreAsksTheStoreUnlocksWhatItGivesBackAndShowsTheToast()
	{
		Start(0);
		// At 5.6 s the splash has already handed over to the menu.
		Wait(5.6f);
		// Restore returns only what the test inventory marks as paid, so only the second level
		// unlocks and the fourth stays locked.
		StoreInventory.MarkPaid(AppConstants.STORE_UNLOCK_SECOND_LEVEL);
		GameManager.Instance.restoreButtonClicked = false;
		// GameManager outlives Start: no Android object yet, as on a fresh start.
		GameManager.Instance.obj = null;
		Do("MainMenu restore");
		Assert.True(Printed("Soomla: RestoreTransactions"));
		Assert.False(PlayerPrefsX.GetBool("seconed_level_lock"));
		Assert.True(PlayerPrefsX.GetBool("forth_level_lock"));
		Assert.True(GameManager.Instance.restoreButtonClicked);
		Assert.True(Printed("Android: com.plum.androidlib.AdsClass.showToast(Restore Completed)"));
		// The flag lives on in GameManager, so it is cleared for later tests.
		GameManager.Instance.restoreButtonClicked = false;
	}

	[Fact]
	public void BackKeyOnTheMenuAsksForTheExitAlertAndExitGameQuits()
	{
		Start(1);
		Do("key Escape");
		// The alert names exitGame on MainMenu as the method to call back.
		Assert.True(Printed("Android: com.plum.androidlib.AdsClass.showAlert(exitGame, MainMenu, Are you sure you want to exit ?)"));
		// held for five frames, the key asks once
		Engine.HoldKey(KeyCode.Escape, 5);
		Wait(0.1f);
		// Holding the key for five frames adds only one alert, for two in all.
		Assert.Equal(2, Count("AdsClass.showAlert(exitGame"));
		Assert.False(Engine.QuitRequested);
		// The alert's callback is what asks the engine to quit.
		Find("MainMenu").SendMessage("exitGame", "");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void RatingDialogButtonsMailRateAndClose()
	{
		Start(5);
		GameObject dialog = Find("RatingDialog");
		// On the final scene the dialog has reached the origin by 2.1 s.
		Wait(2.1f);
		Assert.Equal(Vector3.zero, dialog.transform.position);
		// SendEmail opens a mail link and slides the dialog to x -6 within 0.5 s.
		Do("RatingDialog SendEmail");
		Assert.True(Printed("Application.OpenURL: mailto:feedback@studio.example?subject=Feeback%3A%20Ear%20Surgery%20Doctor%20%7C%20v1.0.1%20%7C%20Android&body="));
		Wait(0.5f);
		Assert.Equal(-6, dialog.transform.position.x, 3);
		// rateUs saves RatingDialogs as true and a non-empty RatingDate, then opens the store
		// page.
		Do("RatingDialog rateUs");
		Assert.True(PlayerPrefsX.GetBool("RatingDialogs"));
		Assert.NotEqual("", PlayerPrefs.GetString("RatingDate"));
		Assert.True(Printed("Application.OpenURL: https://play.google.com/store/apps/details?id=com.example.ear.surgery.doctor"));
		Do("RatingDialog destroyDialog");
		// A destroyed Unity object compares equal to null.
		Assert.True(dialog == null);
	}

	[Fact]
	public void RatingDialogShowsFromTheSecondMenuLoadUntilRated()
	{
		Start(1);
		Wait(2.5f);
		// On the first menu load the dialog stays off screen at y 8.
		Assert.Equal(8, Y("RatingDialog"));
		// On the second load it is still off at 0.9 s and at the origin by 2.1 s.
		Start(1);
		Wait(0.9f);
		Assert.Equal(8, Y("RatingDialog"));
		Wait(1.2f);
		Assert.Equal(Vector3.zero, Find("RatingDialog").transform.position);
		// Once rated, the dialog stays off screen in both the menu and the final scene.
		Do("RatingDialog rateUs");
		Start(1);
		Wait(2.5f);
		Assert.Equal(8, Y("RatingDialog"));
		Start(5);
		Wait(2.5f);
		Assert.Equal(8, Y("RatingDialog"));
	}
}
