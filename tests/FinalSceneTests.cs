/*
 * Exercises the final scene (level 5) through the Play helpers. Each test sets any GameManager
 * fields the scene reads before Start(5), then sends named messages with Do, advances time with
 * Wait, and judges the result from found objects, the engine's printed lines and the loaded level
 * name. The cases cover which character is kept, random dress-up frames, the tiara and wand grids,
 * the end buttons, the screenshot and Facebook flows, the sliding toolbar and mask placement.
 * Because GameManager outlives Start, tests reset the flags they depend on, and some put them back
 * afterwards.
 */
using System.IO;
using System.Linq;
using Facebook;
using UnityEngine;
using Xunit;

public class FinalSceneTests : Play
{
	/// <summary>
	/// Every call the scene makes to the Android side is printed with this prefix, so tests append
	/// a method name and its argument list to match one line.
	/// </summary>
	const string Android = "Android: com.plum.androidlib.AdsClass.";

	static tk2dSprite Sprite(string name) { return Find(name).GetComponent<tk2dSprite>(); }

	/// <summary>
	/// Accepts whichever of six frames the sprite shows, named prefix plus 1 to 6. For example,
	/// "gp" matches gp1 through gp6, so a test can pass without knowing which frame the scene
	/// picked.
	/// </summary>
	static bool OneOfSix(string name, string prefix)
	{
		tk2dSprite s = Sprite(name);
		return Enumerable.Range(1, 6).Any(n => s.spriteId == s.Collection.GetSpriteIdByName(prefix + n));
	}

	/// <summary>
	/// Converts the object's world position to whole screen pixels through Px and taps there, so
	/// the tap lands where the object is drawn.
	/// </summary>
	static void TapItem(string name) { Do("tap " + Px(Find(name).transform)); }

	/// <summary>
	/// Looked up on every use, so it always refers to the component in the scene that is currently
	/// loaded.
	/// </summary>
	static FSCMainScript Toolbar { get { return Find("FinalScene").GetComponent<FSCMainScript>(); } }

	[Fact]
	public void FinalSceneKeepsTheCharacterDressesHerAndGoesHome()
	{
		// The scene reads characterNo when it loads, so it must be set before Start. A value of 2
		// keeps ch2 and removes the other two characters.
		GameManager.Instance.characterNo = 2;
		Start(5);
		GameObject music = new GameObject("bgSound");
		// Surviving level loads lets the test see later whether the exit path destroyed it. A
		// destroyed Unity object then tests false.
		Object.DontDestroyOnLoad(music);
		Assert.NotNull(Find("ch2"));
		Assert.Null(Find("ch1"));
		Assert.Null(Find("ch3"));
		// With no saved "removeads" value the scene asks for ad sequence 3. The next test saves
		// false and sees no such line.
		Assert.True(Printed("GSSdk: ShowSequence 3"));
		Do("FinalScene onPattern", "FinalScene onBows");
		// OneOfSix applies the prefix "gp" to the pattern for character 2. For character 1 the
		// prefix is "bp", as the next test shows.
		Assert.True(OneOfSix("pattern", "gp") && OneOfSix("bows", "bow"));
		Assert.True(Find("pattern").renderer.enabled && Find("bows").renderer.enabled);
		// onNext removes the next button and the dress-up bar and plays the voice line.
		Do("FinalScene onNext");
		Assert.Null(Find("nextBtn"));
		Assert.Null(Find("dressUpBtns"));
		Assert.True(Find("male_nice_job").audio.isPlaying);
		// After 0.8 s the four end buttons have reached y -4.31, compared to three decimals.
		Wait(0.8f);
		foreach (string button in new[] { "capture", "fb", "home", "restart" })
			Assert.Equal(-4.31f, Find(button).transform.position.y, 3);
		// eventHandler 1 destroys the kept music and returns to MainMenu. eventHandler 2, in the
		// next test, keeps it and opens SelectionScene.
		Do("FinalScene eventHandler 1");
		Assert.False(music);
		Assert.Equal("MainMenu", Level);
	}

	[Fact]
	public void FinalSceneForTheFirstCharacterWithoutAdsLeavesTheMusicForAnotherLevel()
	{
		GameManager.Instance.characterNo = 1;
		// The splash runs first so its first-start setup saves the prefs. Saving "removeads" false
		// afterwards marks the ads as removed for level 5.
		Start(0);
		PlayerPrefsX.SetBool("removeads", false);
		Start(5);
		GameObject music = new GameObject("bgSound");
		Object.DontDestroyOnLoad(music);
		Assert.NotNull(Find("ch1"));
		Assert.Null(Find("ch2"));
		Assert.False(Printed("GSSdk: ShowSequence 3"));
		Do("FinalScene onPattern");
		Assert.True(OneOfSix("pattern", "bp"));
		Do("FinalScene eventHandler 2");
		Assert.True(music);
		Assert.Equal("SelectionScene", Level);
	}

	[Fact]
	public void TiaraButtonOpensTheGridAndAPickDressesTheTiara()
	{
		// These fields persist across Start, so they are cleared to avoid carrying a pick over
		// from an earlier test.
		GameManager.Instance.isStickerDialogClicked = false;
		GameManager.Instance.selectedtiara = 0;
		Start(5);
		GameObject buttons = Find("buttons"), scene = Find("FinalScene");
		// Saved after Start but before the grid opens, so onBtnBtn builds tiara 4 with a "lock"
		// child and leaves tiara 3 bare.
		PlayerPrefsX.SetBool("CHECK_TIARA_4_LOCKED", true);
		Do("FinalScene onBtnBtn");
		// All six grid items, found by the names "Tiara (" plus 1 to 6, are placed under
		// FinalScene, so the scene's child count is 6 while the grid is open and 0 once it closes.
		for (int i = 1; i <= 6; i++) Assert.Equal(scene.transform, Find("Tiara (" + i).transform.parent);
		Assert.Equal("lock", Find("Tiara (4").transform.GetChild(0).name);
		Assert.Equal(0, Find("Tiara (3").transform.childCount);
		Assert.False(buttons.activeSelf);
		// Picking an unlocked item sets the tiara frame, shows it, stores 3 in selectedtiara,
		// plays one of the three sparkle sounds, removes the grid and shows the buttons again.
		TapItem("Tiara (3");
		tk2dSprite tiara = Sprite("tiara");
		Assert.Equal(tiara.Collection.GetSpriteIdByName("Tiara (3)"), tiara.spriteId);
		Assert.True(tiara.renderer.enabled);
		Assert.Equal(3, GameManager.Instance.selectedtiara);
		Assert.Contains(new[] { 1, 2, 3 }, n => Find("SPARKLE" + n).audio.isPlaying);
		Assert.Equal(0, scene.transform.childCount);
		Assert.True(buttons.activeSelf);

		Do("FinalScene onBtnBtn");
		Assert.False(buttons.activeSelf);
		// The cross closes the grid without changing the pick.
		TapItem("crossDialog");
		Assert.Equal(0, scene.transform.childCount);
		Assert.True(buttons.activeSelf);

		Do("FinalScene onBtnBtn");
		// A locked item keeps the earlier pick and asks for level 7. The printed message shows the
		// load was requested but could not happen, and the grid still closes.
		TapItem("Tiara (4");
		Assert.Equal(tiara.Collection.GetSpriteIdByName("Tiara (3)"), tiara.spriteId);
		Assert.Equal(3, GameManager.Instance.selectedtiara);
		Assert.True(Printed("Level '7' couldn't be loaded"));
		Assert.Equal(0, scene.transform.childCount);
		Assert.True(buttons.activeSelf);
	}

	[Fact]
	public void WandButtonDressesTheStick()
	{
		GameManager.Instance.isStickerDialogClicked = false;
		Start(5);
		// onStickers opens the wand grid. Picking item 5 sets the stick frame and stores 5 in
		// selectedStick.
		Do("FinalScene onStickers");
		TapItem("Magic wand (5");
		tk2dSprite stick = Sprite("stick");
		Assert.Equal(stick.Collection.GetSpriteIdByName("Magic wand (5)"), stick.spriteId);
		Assert.Equal(5, GameManager.Instance.selectedStick);
	}

	[Fact]
	public void CaptureWritesTheScreenshotAndSavesItWhenTheAndroidSideReportsBack()
	{
		// Capture proceeds only while no dialog is visible; the second half of the test sets this
		// flag true to check the blocked case.
		GameManager.Instance.isDialogVisible = false;
		Start(5);
		GameObject buttons = Find("buttons");
		// The screenshot is written into this test's own data folder, which Dispose deletes.
		string file = Path.Combine(data, "screenshot.png");
		// Capture hides the buttons, shows the progress dialog and writes screenshot.png. The
		// buttons come back only when the Android side calls screenShotCapture.
		Do("FinalScene CaptureButtonUp");
		Assert.False(buttons.activeSelf);
		Assert.True(Printed(Android + "showProgressDialog()"));
		Assert.True(File.Exists(file));
		Do("FinalScene screenShotCapture");
		// savePhoto receives the data folder path, followed by a toast.
		Assert.True(Printed(Android + "savePhoto(" + data + ")"));
		Assert.True(Printed(Android + "showToast(Wallpaper personalized successfully !)"));
		Assert.True(buttons.activeSelf);

		File.Delete(file);
		// With a dialog visible, capture writes nothing, shows no second progress dialog and
		// leaves the buttons as they were. The flag is reset straight after so later steps and
		// tests see it false.
		GameManager.Instance.isDialogVisible = true;
		Do("FinalScene CaptureButtonUp");
		GameManager.Instance.isDialogVisible = false;
		Assert.False(File.Exists(file));
		Assert.Equal(1, Count(Android + "showProgressDialog()"));
		Assert.True(buttons.activeSelf);
	}

	[Fact]
	public void FacebookShareAsksTheNetworkThenPostsTheScreenAndLogsOut()
	{
		// FacebookButtonUp clears this flag and asks the Android side whether the network is
		// online before anything is posted.
		GameManager.Instance.isDialogVisible = true;
		Start(5);
		Do("FinalScene FacebookButtonUp");
		Assert.False(GameManager.Instance.isDialogVisible);
		Assert.True(Printed(Android + "isNetworkOnline()"));
		// CallFBInit initialises the SDK, logs in with email and publish_actions, and posts once.
		Do("FinalScene CallFBInit");
		Assert.True(Printed("FB: Init") && Printed("FB: Login email,publish_actions"));
		var post = Assert.Single(FB.Posted);
		Assert.Equal("me/photos", post.Key);
		// The first four bytes form the PNG file signature, so the image field holds the screen
		// encoded as PNG.
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, ((byte[])post.Value.fields["image"]).Take(4));
		Assert.StartsWith("Ever wondered what happens at the Ear doctor", (string)post.Value.fields["message"]);
		// FindIndex returns -1 when a line is missing, so the test requires the wait dialog to be
		// shown and to come before it is hidden.
		int shown = Engine.Output.FindIndex(l => l == Android + "showWaitDialog()");
		Assert.True(shown >= 0 && shown < Engine.Output.FindIndex(l => l == Android + "hideWaitDialog()"));
		// The session is logged out after the post.
		Assert.False(FB.IsLoggedIn);
		Assert.True(Printed(Android + "showToast(Photo posted successfully !)"));
		Assert.True(Find("buttons").activeSelf);

		// A late login callback after logout must post nothing and show no second wait dialog.
		Find("FinalScene").SendMessage("LoginCallback");
		Wait(0.1f);
		Assert.Single(FB.Posted);
		Assert.Equal(1, Count(Android + "showWaitDialog()"));
	}

	[Fact]
	public void EndToolbarSlidesInAndBackWhileItsButtonIsHidden()
	{
		Start(5);
		// onBtn hides its button and slides the panel to x -1.39 within 1 s. The panel stays out
		// until 5.3 s, is back at 0 by 5.8 s, and only then is the button shown again.
		GameObject btn = Find("btn"), panel = Find("FinalSceneObject");
		Do("FinalScene onBtn");
		Assert.False(btn.activeSelf);
		Wait(1);
		Assert.Equal(-1.39f, panel.transform.position.x, 3);
		Wait(4.3f);
		Assert.False(btn.activeSelf);
		Wait(0.5f);
		Assert.Equal(0f, panel.transform.position.x, 3);
		Assert.True(btn.activeSelf);
	}

	[Fact]
	public void AddMaskPlacesAMaskOnlyInsideItsRectangle()
	{
		Start(5);
		// The static Instance refers to the same component as the one on FinalScene.
		Assert.Same(Toolbar, FSCMainScript.Instance);
		// A point inside the rectangle places a DepthMask clone exactly there and plays EatSound.
		Toolbar.AddMask(0.5f, 0.5f);
		Assert.Equal(new Vector3(0.5f, 0.5f, 0), Find("DepthMask(Clone)").transform.position);
		Assert.True(Find("EatSound").audio.isPlaying);
		// Each of these four points lies on or past one side of the rectangle, so none adds a
		// mask; "eating" is printed only once, for the first call.
		Toolbar.AddMask(-1.56f, 0);
		Toolbar.AddMask(1.99f, 0);
		Toolbar.AddMask(0, 3.71f);
		Toolbar.AddMask(0, -2.56f);
		Assert.Equal(1, Count("eating"));
	}
}
