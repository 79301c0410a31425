// The build list: what each level's scene would hold, made in code (no scene files are written).
// Each level makes the objects that carry its scripts, named as the code addresses them, and blank
// placeholders for what the scripts expect placed, tagged or hidden as a scene would have them.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Levels
{
	public static readonly IList<KeyValuePair<string, Action>> Build = new List<KeyValuePair<string, Action>>
	{
		new KeyValuePair<string, Action>("Splash", Splash),
		new KeyValuePair<string, Action>("MainMenu", MainMenu),
		new KeyValuePair<string, Action>("SelectionScene", SelectionScene),
		new KeyValuePair<string, Action>("MedicalReports", MedicalReports),
		new KeyValuePair<string, Action>("GamePlay", GamePlay),
		new KeyValuePair<string, Action>("FinalScene", FinalScene),
		new KeyValuePair<string, Action>("StoreScene", StoreScene),
	};

	/// <summary>A blank placeholder, as GameObject.Find makes one, placed as the scene has it.</summary>
	static GameObject Blank(string name, float x = 0, float y = 0, float scale = 1, string tag = null, bool active = true)
	{
		GameObject go = GameObject.Find(name);
		go.transform.position = new Vector3(x, y, 0);
		go.transform.localScale = new Vector3(scale, scale, 1);
		if (tag != null) go.tag = tag;
		go.SetActive(active);
		return go;
	}

	static GameObject Hidden(GameObject go)
	{
		go.renderer.enabled = false;
		return go;
	}

	static void Splash()
	{
		GameObject splash = new GameObject("Splash");
		splash.AddComponent<Splash>();
		splash.AddComponent<LockInApps>();
		splash.AddComponent<SoomlaTest>();
	}

	static void MainMenu()
	{
		new GameObject("MainMenu").AddComponent<MainMenu>();
		Blank("RatingDialog", 0, 8).AddComponent<Rating>();
		GameObject music = new GameObject("bgSound");
		music.AddComponent<AudioSource>().Play();
		music.AddComponent<BgSoundController>();
	}

	static void SelectionScene()
	{
		new GameObject("SelectionScene").AddComponent<SelectionScene>();
		for (int i = 1; i <= 3; i++)
		{
			Blank("c" + i, 1.5f * (i - 2), 0);
			Blank("kitty" + i, 1.5f * (i - 2), -6);
		}
		Blank("lock", -1.5f, 0.5f);
		Hidden(Blank("tittle", 0, 3));
	}

	static void MedicalReports()
	{
		new GameObject("MedicalReports").AddComponent<MedicalReports>();
	}

	/// <summary>The tools wait in the tray (y -3.4), hidden until held; the ear is at the centre.</summary>
	static GameObject Tool(string name, float x)
	{
		GameObject tool = Hidden(Blank(name, x, -3.4f, 0.5f, null, false));
		tool.AddComponent<Drag>();
		return tool;
	}

	static void GamePlay()
	{
		GameObject scene = new GameObject("GamePlay1");
		for (int i = 1; i <= 5; i++)
		{
			Blank("bandage" + i, 0.1f * (i - 3), 0.8f, 0.3f, "1");
			Blank("hair" + i, 0.1f * (i - 3), -0.4f, 0.3f, "1");
		}
		Blank("germ1", 1.2f, 1.6f, 0.3f, "1");
		Blank("clampPos", -1, 0.2f);
		Blank("clampPos1", -0.6f, 0.2f);
		Blank("dopperTool").AddComponent<tk2dButton>().enabled = false;

		// The x-ray: the rope above the block, the lamp off, and the puzzle below the screen
		// until the first pull brings it up; slot i of settledObjects takes piece i of setUpObjects,
		// and the pieces lie in front of the slots (z -0.5), so a press on a dropped piece takes it.
		Blank("lightRope", 1.8f, 3, 0.5f).AddComponent<Drag2d>();
		Blank("block", 1.8f, 2);
		Blank("lighBright").AddComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		Blank("injuryImg", 0, 0, 1, "1");
		Blank("indC2", 1.8f, 1, 1, "1").AddComponent<moveIndication>().enabled = false;
		GameObject puzzle = Blank("injectionPuzzle", 0, -10);
		GameObject pieces = Blank("setUpObjects", 0, -10), slots = Blank("settledObjects", 0, -10);
		Blank("pPos", 0, -11.5f).transform.parent = puzzle.transform;
		pieces.transform.parent = slots.transform.parent = puzzle.transform;
		for (int i = 0; i < 22; i++)
		{
			Hidden(Blank("slot" + (i + 1), -1.2f + 0.6f * (i % 5), -6.8f - 0.6f * (i / 5), 0.3f)).transform.parent = slots.transform;
			GameObject piece = Blank("piece" + (i + 1), 0, i == 0 ? -11.5f : -16, 0.3f, i == 0 ? "1" : null);
			piece.transform.position += new Vector3(0, 0, -0.5f);
			piece.AddComponent<Drag2>();
			piece.transform.parent = pieces.transform;
		}

		GamePlay1 play = scene.AddComponent<GamePlay1>();
		play.clampObj = Blank("clampObj", -2, -2.6f, 0.5f);
		play.scissorObj = Tool("scissorObj", -2);
		play.sucktionTool = Tool("sucktionObject", -1.5f);
		play.sprayObj = Tool("sprayObj", -1);
		play.QtipObj = Tool("qtipObj", -0.5f);
		play.laserCameraObj = Tool("laserCamObj", 0);
		play.laserCameraObj.tag = "1";
		play.injectionObj = Tool("injectionObj", 0.5f);
		play.tweezerObject = Tool("tweezerObj", 1);
		play.laserObject = Tool("laserObj", 1.5f);
		play.dirtRemoverObj = Tool("healingSprayObj", 2);
		play.dropperObj = Blank("dropperObj", 0, 1, 1, null, false);
		play.cam2 = Blank("cam2", 0, 0, 1, null, false);
		play.cam3 = Blank("cam3", 0, 0, 1, null, false);
		play.nextBtn = Blank("nextBtn", 2, 3.5f);
		scene.AddComponent<JigSaw>().CompleteionCallBack = "jigSawCompleted";
	}

	static void FinalScene()
	{
		GameObject scene = new GameObject("FinalScene");
		FinalScene final = scene.AddComponent<FinalScene>();
		final.bows = Hidden(Blank("bows"));
		final.pattern = Hidden(Blank("pattern"));
		scene.AddComponent<FSCMainScript>().btn = Blank("btn", 2, 3.5f);
		DressupDialogScene dialog = scene.AddComponent<DressupDialogScene>();
		dialog.collection = Blank("collection").GetComponent<tk2dSpriteCollectionData>();
		dialog.sortOrder = 50;
		Blank("RatingDialog", 0, 8).AddComponent<Rating>();
		Blank("FinalSceneObject", 2.4f, 0);
	}

	static void StoreScene()
	{
		GameObject scene = new GameObject("StoreScene");
		scene.AddComponent<SSTouchScript>();
		scene.AddComponent<StoreScene>();
	}
}
