/*
 * Drives the treatment tools in level 4 by dragging through screen-pixel commands or by moving a
 * tool rectangle directly. Components are added and configured by hand to isolate one behaviour:
 * following the pointer, rubbing a sprite away, shrinking or fading tagged objects, the rope lamp
 * and the jigsaw. Tags act as progress: "1" means waiting, "2" in progress and "100" finished.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class ToolTests : Play
{
	[Fact]
	public void APressedToolShowsWithItsEffectFollowsThePointerAndGoesBackOnRelease()
	{
		Start(4);
		GamePlay1 play = Find("GamePlay1").GetComponent<GamePlay1>();
		// The scissor starts from x 40 and the spray from x 140 in the tray.
		foreach (var (tool, icon, x) in new[] { (play.scissorObj, "scissorTool", 40), (play.sprayObj, "sprayTool", 140) })
		{
			// Each tool's effect is checked differently: smoke particles for the spray, a sound
			// for the scissor.
			Func<bool> effect = icon == "sprayTool" ? () => Find("splashSmoke").particleSystem.isPlaying : () => Find("SCISSORSound").audio.isPlaying;
			// A tuple compares by value, so one assertion checks the tool's position, visibility,
			// icon, effect and sorting order together.
			Func<object> state = () => (tool.transform.position.x, tool.transform.position.y, tool.renderer.enabled, Find(icon).renderer.enabled, effect(), tool.renderer.sortingOrder);
			object held = null;
			tool.SetActive(true);
			// Holds the last snapshot taken during a move, which shows the tool while it is held.
			tool.GetComponent<Drag>().ActionMoveEvent += () => held = state();
			// from the tray (y -3.4 = 60 px) to 0.6 right and 1 up
			Do("drag " + x + " 60 " + (x + 60) + " 160");
			// For the scissor the tool is held at (-1.4, -2.4) in sorting order 20, with its icon
			// hidden and its effect on. After release it is back at (-2.4, -3.4), hidden, with the
			// icon shown, the effect off and order 13.
			Assert.Equal(((x - 180) / 100f, -2.4f, true, false, true, 20), held);
			Assert.Equal(((x - 240) / 100f, -3.4f, false, true, false, 13), state());
		}
	}

	[Fact]
	public void RubbingFadesTheSpriteOnlyStrictlyInsideTheBoxThenPlaysStarsAndSendsTheAction()
	{
		Start(4);
		// The box runs from -1 to 1 on both axes. The rub fades the dirt sprite and reports
		// postSpray to GamePlay1 when done.
		DragAlphaDEC d = Find("qtipRub").AddComponent<DragAlphaDEC>();
		d.spr = Find("dirt").GetComponent<tk2dSprite>();
		d.sound = Find("rubSound").audio;
		d.stars = Find("dirtStars").particleSystem;
		d.targetObject = Find("GamePlay1");
		d.actionName = "postSpray";
		d.minX = d.minY = -1;
		d.maxX = d.maxY = 1;
		// moves to x 0.2, 0.4, ... 2.0: four strictly inside, one on the edge
		Do("drag 240 400 440 400");
		// A drop from 1 to 0.98 over four counted moves fits a step of 0.005 per move.
		Assert.Equal(0.98f, d.spr.color.a, 4);
		Assert.True(d.sound.isPlaying);
		// Once released, the rubbing tool is at the origin, and the action has not been sent yet.
		Assert.Equal(Vector3.zero, d.transform.position);
		Assert.False(d.targetObject.GetComponent<GamePlay1>().QtipObj.activeSelf);
		// Repeated short drags inside the box bring the alpha to about 0. The sound then stops,
		// the stars play, and postSpray turns on the Q-tip.
		for (int i = 0; i < 20; i++) Do("drag 240 400 250 400");
		Assert.InRange(d.spr.color.a, -0.01f, 0.01f);
		Assert.False(d.sound.isPlaying);
		Assert.True(d.stars.isPlaying);
		Assert.True(d.targetObject.GetComponent<GamePlay1>().QtipObj.activeSelf);
	}

	[Fact]
	public void ShrinkingResetsWhenTheToolLeavesMidwayAndFinishesEachObjectOnce()
	{
		Start(4);
		// the finger stays on the tool; its rect is moved by hand
		GameManager.Instance.istouchUp = false;
		GamePlay1 play = Find("GamePlay1").GetComponent<GamePlay1>();
		ScaleDecIncNew s = Find("suction").AddComponent<ScaleDecIncNew>();
		// Two objects, found by the prefix "dirt", are shrunk by 0.1 per step and reported to
		// GamePlay1 as postSuctionDone.
		s.numberOfObjects = 2;
		s.ObjectsNameInitial = "dirt";
		s.toolRect = Find("toolRect");
		s.alphaValue = .1f;
		s.lastAlphaValue = .55f;
		s.TargetObject = play.gameObject;
		s.actionName = "postSuctionDone";
		s.isScaleDec = true;
		s.particlesOnAlphaDec = Find("suctionSmoke");
		s.soundOnAlphaDec = Find("suctionSound");
		s.completionParticles = Find("doneStars");
		s.completeionSound = Find("doneSound");
		GameObject[] dirt = { Find("dirt1"), Find("dirt2") };
		dirt[0].transform.position = new Vector3(-1, -1, 0);
		dirt[1].transform.position = new Vector3(1, -1, 0);
		// Tag "1" marks each object as waiting to be worked on.
		dirt[0].tag = dirt[1].tag = "1";
		s.toolRect.transform.position = dirt[0].transform.position;
		Wait(.06f);
		// Under the tool the object shrinks to 0.7 of its size and is tagged "2", and the smoke
		// and sound play.
		Assert.Equal(.7f, dirt[0].transform.localScale.x, 4);
		Assert.Equal("2", dirt[0].tag);
		Assert.True(s.particlesOnAlphaDec.particleSystem.isPlaying && s.soundOnAlphaDec.audio.isPlaying);
		// Moving the tool away resets the tag to "1" and stops the effects, but the size reached
		// so far is kept.
		s.toolRect.transform.position = new Vector3(0, 2, 0);
		Wait(.02f);
		Assert.Equal("1", dirt[0].tag);
		Assert.False(s.particlesOnAlphaDec.particleSystem.isPlaying || s.soundOnAlphaDec.audio.isPlaying);
		Assert.Equal(.7f, dirt[0].transform.localScale.x, 4);
		// Back under the tool, the object finishes with tag "100". It is hidden, and the
		// completion stars and sound play at its position.
		s.toolRect.transform.position = dirt[0].transform.position;
		Wait(.2f);
		Assert.Equal("100", dirt[0].tag);
		Assert.False(dirt[0].renderer.enabled || s.particlesOnAlphaDec.particleSystem.isPlaying || s.soundOnAlphaDec.audio.isPlaying);
		Assert.True(s.completionParticles.particleSystem.isPlaying && s.completeionSound.audio.isPlaying);
		Assert.Equal(dirt[0].transform.position, s.completionParticles.transform.position);
		// The spray appears only once both objects have finished, as with the two postSuctionDone
		// calls in the treatment test.
		Assert.False(play.sprayObj.activeSelf);
		s.toolRect.transform.position = dirt[1].transform.position;
		Wait(.2f);
		Assert.Equal("100", dirt[1].tag);
		Assert.True(play.sprayObj.activeSelf);
	}

	[Fact]
	public void FadingResetsWhenTheToolLeavesMidwayAndFinishesEachObjectOnce()
	{
		Start(4);
		// the finger stays on the tool; its rect is moved by hand
		GameManager.Instance.istouchUp = false;
		AlphaDecNew a = Find("laserRub").AddComponent<AlphaDecNew>();
		// A single fungus object is faded by 0.1 per step and reported as postFungusDone.
		a.numberOfObjects = 1;
		a.ObjectsNameInitial = "fungus";
		a.toolRect = Find("toolRect");
		a.alphaValue = .1f;
		a.lastAlphaValue = .55f;
		a.isAlphaDec = true;
		a.particlesOnAlphaDec = Find("laserSmoke");
		a.soundOnAlphaDec = Find("laserSound");
		a.completionParticles = Find("doneStars");
		a.completeionSound = Find("doneSound");
		a.TargetObject = Find("GamePlay1");
		a.actionName = "postFungusDone";
		GameObject fungus = Find("fungus1");
		fungus.transform.position = new Vector3(0, 2, 0);
		fungus.tag = "1";
		a.toolRect.transform.position = fungus.transform.position;
		tk2dSprite sprite = fungus.GetComponent<tk2dSprite>();
		Wait(.06f);
		// Under the tool the alpha reaches 0.7, with smoke and sound playing.
		Assert.Equal(.7f, sprite.color.a, 4);
		Assert.True(a.particlesOnAlphaDec.particleSystem.isPlaying && a.soundOnAlphaDec.audio.isPlaying);
		a.toolRect.transform.position = new Vector3(0, -2, 0);
		Wait(.02f);
		Assert.Equal("1", fungus.tag);
		Assert.False(a.particlesOnAlphaDec.particleSystem.isPlaying || a.soundOnAlphaDec.audio.isPlaying);
		// On return the fungus finishes with tag "100", turns on the laser camera and stops the
		// fading effects.
		a.toolRect.transform.position = fungus.transform.position;
		Wait(.1f);
		Assert.Equal("100", fungus.tag);
		Assert.True(a.completionParticles.particleSystem.isPlaying && a.completeionSound.audio.isPlaying);
		Assert.True(a.TargetObject.GetComponent<GamePlay1>().laserCameraObj.activeSelf);
		Assert.False(a.particlesOnAlphaDec.particleSystem.isPlaying || a.soundOnAlphaDec.audio.isPlaying);
		a.completionParticles.particleSystem.Stop();
		Wait(.1f);
		Assert.False(a.completionParticles.particleSystem.isPlaying);
		// Once the completion stars are stopped, the fungus alpha settles at 0.5.
		Assert.Equal(.5f, sprite.color.a, 4);
	}

	[Fact]
	public void EachRopePullBelowTheBlockTogglesTheLampOnceAndOnlyTheFirstBringsThePuzzle()
	{
		Start(4);
		tk2dSprite lamp = Find("lighBright").GetComponent<tk2dSprite>();
		Transform puzzle = Find("injectionPuzzle").transform, rope = Find("lightRope").transform;
		// A pull that ends above the block leaves the lamp dark and the puzzle down at y -10.
		Do("drag 420 700 420 620", "wait 2.5");
		Assert.Equal((0f, -10f), (lamp.color.a, puzzle.position.y));
		// two moves below the block (y 2 = 600 px)
		Do("drag 420 700 420 580");
		// Two moves below the block light the lamp and place the rope at (1.8, 3, 0). The puzzle
		// rises to y 0 within 2.5 s.
		Assert.Equal(1f, lamp.color.a);
		Assert.Equal(new Vector3(1.8f, 3, 0), rope.position);
		Wait(2.5f);
		Assert.Equal(0f, puzzle.position.y);
		// The puzzle is pushed back down so the test can see that a second pull only dims the lamp
		// and does not raise the puzzle again.
		puzzle.position = new Vector3(0, -10, 0);
		Do("drag 420 700 420 580", "wait 2.5");
		Assert.Equal((0f, -10f), (lamp.color.a, puzzle.position.y));
	}

	[Fact]
	public void ThePuzzleComesUpThenEachPieceOnItsSlotOffersAnotherUntilTheLastCompletesIt()
	{
		Start(4);
		GameObject injection = Find("GamePlay1").GetComponent<GamePlay1>().injectionObj, indicator = Find("indC2");
		Do("drag 420 700 420 580", "wait 1.4");
		// The move indicator is enabled between 1.4 s and 2.1 s and rests between y 0.7 and 0.99.
		Assert.False(indicator.GetComponent<moveIndication>().enabled);
		Wait(.7f);
		Assert.True(indicator.GetComponent<moveIndication>().enabled);
		Assert.InRange(indicator.transform.position.y, .7f, .99f);
		Assert.Equal(0f, Find("injectionPuzzle").transform.position.y);
		Transform pieces = Find("setUpObjects").transform, slots = Find("settledObjects").transform, pPos = Find("pPos").transform;
		// piece1 waits at pPos (0, -1.5), dropped off the slots at (1.2, -1.5), then on slot7, not its own
		Do("drag 240 250 360 250", "drag 360 250 180 660");
		// A piece dropped on the wrong slot leaves that slot hidden.
		Assert.False(slots.GetChild(6).renderer.enabled);
		for (int n = 0; n < 22; n++)
		{
			// Exactly one of the 22 pieces is tagged "1" at a time; it is the one currently
			// offered.
			int i = Enumerable.Range(0, 22).Single(k => pieces.GetChild(k).tag == "1");
			Transform piece = pieces.GetChild(i), slot = slots.GetChild(i);
			// The first piece stays where it was dropped, at pixel (180, 660); each later piece
			// waits at pPos.
			Assert.Equal(n == 0 ? "180 660" : Px(pPos), Px(piece));
			Assert.False(slot.renderer.enabled || injection.activeSelf);
			// Dropping a piece on its own slot shows the slot and hides the piece. The injection
			// appears only after the 22nd piece.
			Do("drag " + Px(piece) + " " + Px(slot), "wait 1.1");
			Assert.True(slot.renderer.enabled);
			Assert.False(piece.gameObject.activeSelf);
		}
		Assert.True(injection.activeSelf);
		Assert.True(Printed("GSSdk: LogScreen Puzzle Game Scene"));
	}

	[Fact]
	public void APuzzleOfFewerPiecesOffersOnlyItsOwnAndCompletes()
	{
		Start(4);
		GameObject scene = Find("GamePlay1"), injection = scene.GetComponent<GamePlay1>().injectionObj;
		Transform pieces = Find("setUpObjects").transform, slots = Find("settledObjects").transform;
		// Unity destroys objects at the end of the frame, so the test waits one step before adding
		// a fresh JigSaw, which then finds only the three pieces and slots left.
		UnityEngine.Object.Destroy(scene.GetComponent<JigSaw>());
		for (int i = 3; i < 22; i++)
		{
			UnityEngine.Object.Destroy(pieces.GetChild(i).gameObject);
			UnityEngine.Object.Destroy(slots.GetChild(i).gameObject);
		}
		Wait(.02f);
		// The callback name tells JigSaw which GamePlay1 method to call once the puzzle is
		// complete.
		scene.AddComponent<JigSaw>().CompleteionCallBack = "jigSawCompleted";
		Do("drag 420 700 420 580", "wait 2.5");
		for (int n = 0; n < 3; n++)
		{
			// Only the first three pieces are ever offered, and placing all three shows the
			// injection.
			int i = Enumerable.Range(0, 3).Single(k => pieces.GetChild(k).tag == "1");
			Do("drag " + Px(pieces.GetChild(i)) + " " + Px(slots.GetChild(i)), "wait 1.1");
		}
		Assert.True(injection.activeSelf);
	}
}
