/*
 * Walks the selection scene (level 2), the medical report (level 3) and the treatment (level 4)
 * through their timed transitions and the fixed order of treatment steps. Each step is completed
 * either by a drag or by sending the message a tool would send, and the checks show which tool
 * objects are active next.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class TreatmentTests : Play
{
	/// <summary>
	/// Looked up on each use, so it always refers to the treatment in the level currently loaded.
	/// </summary>
	static GamePlay1 Treatment { get { return Find("GamePlay1").GetComponent<GamePlay1>(); } }

	/// <summary>
	/// Joins the tags of pieces 1 to 5 in order. "22221" means the first four are cut and the fifth
	/// is not.
	/// </summary>
	static string Tags(string piece) { return string.Concat(Enumerable.Range(1, 5).Select(i => Find(piece + i).tag)); }

	[Fact]
	public void SelectionBringsTheCharactersInAndOpensTheReport()
	{
		Start(2);
		// The selection records itself as scene 2, asks for ad sequence 1 and shows the lock on
		// the second level.
		Assert.Equal(2, GameManager.Instance.i_SceneNo);
		Assert.True(Printed("GSSdk: ShowSequence 1"));
		Assert.NotNull(Find("lock"));
		// The title appears between 0.96 s and 1 s.
		Wait(0.96f);
		Assert.False(Find("tittle").renderer.enabled);
		Wait(0.04f);
		Assert.True(Find("tittle").renderer.enabled);
		Do("SelectionScene levelSelection 3");
		// By 0.46 s every character stands on its target, and the report loads between 0.46 s and
		// 0.5 s with characterNo set to 3.
		Wait(0.46f);
		for (int i = 1; i <= 3; i++) Assert.Equal(Find("c" + i).transform.position, Find("kitty" + i).transform.position);
		Assert.Equal("SelectionScene", Level);
		Wait(0.04f);
		Assert.Equal(3, GameManager.Instance.characterNo);
		Assert.True(Printed("Loaded level 3 (MedicalReports)"));
	}

	[Fact]
	public void FirstCharacterOpensTheStoreUntilTheSecondLevelIsBought()
	{
		Start(2);
		// While locked, character 1 opens the store. After unlocking, a fresh start hides the lock
		// and the same choice opens the report.
		Do("SelectionScene levelSelection 1");
		Wait(0.5f);
		Assert.True(Printed("Loaded level 6 (StoreScene)"));
		GameManager.unlock2ndLevel();
		Start(2);
		Assert.Null(Find("lock"));
		Do("SelectionScene levelSelection 1");
		Wait(0.5f);
		Assert.Equal(1, GameManager.Instance.characterNo);
		Assert.True(Printed("Loaded level 3 (MedicalReports)"));
	}

	[Fact]
	public void BackFromSelectionStopsTheMusicAndOpensTheMenu()
	{
		Start(1);
		foreach (string back in new[] { "key Escape", "SelectionScene onBack" })
		{
			Do("MainMenu onBtnEvents 2");
			Wait(1);
			GameObject music = Find("bgSound");
			Assert.Equal("SelectionScene", Level);
			// Both the back key and onBack destroy the music and return to the menu.
			Do(back);
			Assert.True(music == null);
			Assert.Equal("MainMenu", Level);
		}
	}

	[Fact]
	public void ReportShowsOnlyTheChosenCharacterThenTheTreatment()
	{
		Start(2);
		Do("SelectionScene levelSelection 3");
		Wait(0.52f);
		// The report keeps only the chosen character and loads the treatment between 5.48 s and
		// 5.52 s.
		Assert.Null(Find("kitty1"));
		Assert.Null(Find("kitty2"));
		Assert.NotNull(Find("kitty3"));
		Wait(4.96f);
		Assert.Equal("MedicalReports", Level);
		Wait(0.04f);
		Assert.True(Printed("Loaded level 4 (GamePlay)"));
	}

	[Fact]
	public void TreatmentWalksEveryStepInOrderToTheFinalScene()
	{
		GameManager.Instance.characterNo = 3;
		Start(4);
		GamePlay1 g = Treatment;
		tk2dSprite bg = Find("mainBg").GetComponent<tk2dSprite>();
		// characterNo 3 selects the bg3 background.
		Assert.Equal(bg.Collection.GetSpriteIdByName("bg3"), bg.spriteId);
		Do("GamePlay1 onClamp clamps");
		// After the clamp, the scissor appears between 2.46 s and 2.5 s, with the clamp at
		// clampPos1 scaled to 1.15.
		Wait(2.46f);
		Assert.False(g.scissorObj.activeSelf);
		Wait(0.04f);
		Assert.True(g.scissorObj.activeSelf);
		Assert.Equal(Find("clampPos1").transform.position, g.clampObj.transform.position);
		Assert.Equal(1.15f, g.clampObj.transform.localScale.x, 3);
		// Cutting all five bandages swaps the scissor for the suction tool.
		Do("drag 40 60 240 480");
		Assert.Equal("22222", Tags("bandage"));
		Assert.False(g.scissorObj.activeSelf);
		Assert.True(g.sucktionTool.activeSelf);
		// The spray appears only after the second postSuctionDone.
		Do("GamePlay1 postSuctionDone");
		Assert.False(g.sprayObj.activeSelf);
		Do("GamePlay1 postSuctionDone");
		Assert.False(g.sucktionTool.activeSelf);
		Assert.True(g.sprayObj.activeSelf);
		Do("GamePlay1 postSpray");
		Assert.True(g.QtipObj.activeSelf);
		Do("GamePlay1 postFungusDone");
		Assert.True(g.laserCameraObj.activeSelf);
		// Dragging the laser camera tags it "2" and hides it.
		Do("drag 240 60 360 560");
		Assert.Equal("2", g.laserCameraObj.tag);
		Assert.False(g.laserCameraObj.activeSelf);
		Assert.False(g.nextBtn.activeSelf);
		// The camera stays on for germs 2 to 12 and goes off after germ 13, when the next button
		// appears.
		for (int i = 2; i <= 13; i++)
		{
			Assert.True(g.cam2.activeSelf);
			Do("GamePlay1 ongerm germ" + i);
		}
		Assert.False(g.cam2.activeSelf);
		Assert.False(g.sprayObj.activeSelf || g.QtipObj.activeSelf);
		Assert.True(g.nextBtn.activeSelf);
		// The x-ray opens the puzzle camera and hides the next button until the jigsaw completes
		// and shows the injection.
		Do("GamePlay1 onXray xray");
		Assert.True(g.cam3.activeSelf);
		Assert.False(g.nextBtn.activeSelf);
		Do("GamePlay1 jigSawCompleted");
		Assert.False(g.cam3.activeSelf);
		Assert.True(g.injectionObj.activeSelf && g.nextBtn.activeSelf);
		Do("GamePlay1 postInjectionDone");
		Assert.False(g.injectionObj.activeSelf);
		Assert.True(g.tweezerObject.activeSelf);
		// Pulling all five hairs swaps the tweezer for the laser.
		Do("drag 340 60 240 360");
		Assert.Equal("22222", Tags("hair"));
		Assert.False(g.tweezerObject.activeSelf);
		Assert.True(g.laserObject.activeSelf);
		// The dirt remover appears only after the second postLaserdone.
		Do("GamePlay1 postLaserdone");
		Assert.False(g.dirtRemoverObj.activeSelf);
		Do("GamePlay1 postLaserdone");
		Assert.True(g.dirtRemoverObj.activeSelf);
		tk2dButton dropper = Find("dopperTool").GetComponent<tk2dButton>();
		// The dropper button is enabled only after the dirt step is done.
		Assert.False(dropper.enabled);
		Do("GamePlay1 postDirtObjectDone");
		Assert.True(dropper.enabled);
		Do("GamePlay1 onDropper dopperTool");
		Assert.True(g.dropperObj.activeSelf);
		// After the dropper, the final scene loads between 7.46 s and 7.5 s.
		Wait(7.46f);
		Assert.Equal("GamePlay", Level);
		Wait(0.04f);
		Assert.True(Printed("Loaded level 5 (FinalScene)"));
	}

	[Fact]
	public void CutPiecesCountOnceAndOneShortKeepsTheTool()
	{
		Start(4);
		GamePlay1 g = Treatment;
		Do("GamePlay1 onClamp clamps");
		Wait(2.5f);
		// bandages 1-3 stay under the scissor for the last two frames, bandage 4 for the last one, bandage 5 never
		Do("drag 40 60 219 495");
		// A short cut leaves the fifth bandage uncut, and the scissor stays until a full cut is
		// made.
		Assert.Equal("22221", Tags("bandage"));
		Assert.True(g.scissorObj.activeSelf);
		Assert.False(g.sucktionTool.activeSelf);
		Do("drag 40 60 240 480");
		Assert.True(g.sucktionTool.activeSelf);
		// postInjectionDone jumps straight to the tweezer step.
		Do("GamePlay1 postInjectionDone");
		// hairs 1-4 come under the tweezer in the frame before the last, 1-3 stay under it, hair 5 never
		Do("drag 340 60 201 360");
		// A pull that misses hair 5 keeps the tweezer until a full pull is made.
		Assert.Equal("22221", Tags("hair"));
		Assert.True(g.tweezerObject.activeSelf);
		Assert.False(g.laserObject.activeSelf);
		Do("drag 340 60 240 360");
		Assert.True(g.laserObject.activeSelf);
	}

	[Fact]
	public void BackFromTreatmentOpensSelection()
	{
		Start(4);
		// Back from the treatment loads the selection.
		Do("GamePlay1 onBack");
		Assert.True(Printed("Loaded level 2 (SelectionScene)"));
	}
}
