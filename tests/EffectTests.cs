using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class EffectTests : Play
{
	static T Put<T>(string name, float x = 0, float y = 0) where T : Component
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		return g.AddComponent<T>();
	}

	static List<float>[] Track(float seconds, params Func<float>[] read)
	{
		List<float>[] seen = read.Select(r => new List<float>()).ToArray();
		// Each reader is read once per frame, after that frame has run; the number of frames is
		// seconds rounded to whole frames.
		for (int f = 0; f < Math.Round(seconds / Engine.FrameTime); f++)
		{
			Wait(Engine.FrameTime);
			for (int i = 0; i < read.Length; i++) seen[i].Add(read[i]());
		}
		return seen;
	}

	static void Spans(List<float> seen, float min, float max, float near = 0.001f)
	{
		Assert.Equal(min, seen.Min(), near);
		Assert.Equal(max, seen.Max(), near);
	}

	static void Blinks(List<float> alpha, float hidden, float shown)
	{
		Assert.Equal(0, alpha[0]);
		int start = 0, runs = 0;
		for (int i = 1; i < alpha.Count; i++)
			if (alpha[i] != alpha[i - 1])
			{
				// Runs alternate starting with a hidden one, since alpha[0] is 0. The last run,
				// still going when tracking stops, is never checked.
				float least = runs++ % 2 == 0 ? hidden : shown;
				// Each run must last from least to twice least, with 0.021 s of slack. This fits
				// effects timed from a minimum up to double it.
				Assert.InRange((i - start) * Engine.FrameTime, least - 0.001f, 2 * least + 0.021f);
				start = i;
			}
		Assert.True(runs > 3);
	}

	[Fact]
	public void LoopingEffectsPulseRockZoomShakeAndSwing()
	{
		Start(1);
		Transform arrow = Put<ArrowEffect>("arrow").transform, button = Put<ButtonEffect>("button").transform;
		Transform zoom = new GameObject("zoom").transform;
		Utils.ZoomInOutModifier(zoom.gameObject, 0.5f, 2, 3, 1);
		Shaky x = Put<Shaky>("shakeX", 1, 1), y = Put<Shaky>("shakeY", 1, 1);
		x.shakyX = y.shakyY = 0.2f;
		x.time = y.time = 0.5f;
		RotatoryLoop fan = Put<RotatoryLoop>("fan");
		fan.angleAxis = "y";
		fan.angle = fan.speed = 180;
		fan.loopType = iTween.LoopType.pingPong;
		List<float>[] s = Track(2, () => arrow.localScale.x, () => button.eulerAngles.z, () => zoom.localScale.x, () => zoom.localScale.y,
			() => x.transform.position.x, () => x.transform.position.y, () => y.transform.position.x,
			() => y.transform.position.y, () => fan.transform.eulerAngles.y);
		Spans(s[0], 0.98f, 1);
		Spans(s[1], -5, 5);
		Spans(s[2], 1, 2);
		Spans(s[3], 1, 3);
		// Shakes are random, hence the wide tolerance around 0.9 and 1.1.
		Spans(s[4], 0.9f, 1.1f, 0.095f);
		// Each Shaky moves only along its own axis, so x keeps y = 1 and y keeps x = 1.
		Assert.True(s[5].Concat(s[6]).All(v => v == 1));
		Spans(s[7], 0.9f, 1.1f, 0.095f);
		Spans(s[8], 0, 180);
		// By 2 s the swing back has begun, so the last reading is below 90.
		Assert.True(s[8].Last() < 90);
	}

	[Fact]
	public void OneShotEffectsTurnAfterTheirDelaysAndReport()
	{
		Start(1);
		RotatoryEffect wheel = Put<RotatoryEffect>("wheel");
		wheel.angleAxis = "z";
		wheel.angle = wheel.speed = 90;
		wheel.time = 1;
		wheel.Delay = 0.5f;
		DhakanEffect lid = Put<DhakanEffect>("lid");
		lid.rotationAlong = "x";
		lid.angle = 30;
		lid.speed = 60;
		lid.time = 2;
		lid.delay = 0.5f;
		lid.targetObject = Find("RatingDialog");
		lid.postActionName = "SendEmail";
		// slideEffect is private, so it is looked up by name; if it is renamed, GetMethod gives
		// null and every slide call throws.
		Action<SlideEffect, float, float> slide = (s, angle, speed) => s.StartCoroutine((IEnumerator)typeof(SlideEffect)
			.GetMethod("slideEffect", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(s, new object[] { angle, 1f, speed, "z" }));
		SlideEffect door = Put<SlideEffect>("door");
		slide(door, 60, 120);
		Transform cloud = Put<CloudMovement>("cloud", -9, 3).transform;
		Wait(0.4f);
		// eulerAngles components lie between 0 and 360, so this sum is zero only while all three
		// objects are still unturned.
		Assert.Equal(Vector3.zero, wheel.transform.eulerAngles + lid.transform.eulerAngles + door.transform.eulerAngles);
		Assert.False(SlideEffect.isSlideEffectDone);
		Wait(1.5f);
		Assert.Equal(60, door.transform.eulerAngles.z, 0.001);
		Assert.True(SlideEffect.isSlideEffectDone);
		Assert.Null(door.GetComponent<SlideEffect>());
		Assert.Equal(90, wheel.transform.eulerAngles.z, 0.001);
		Assert.Equal(30, lid.transform.eulerAngles.x, 0.001);
		// The lid's 0.5 s delay plus its 2 s turn end at 2.5 s, so the mail opens between the 2.4
		// s check and the 2.7 s check.
		Wait(0.5f);
		Assert.False(Printed("Application.OpenURL: mailto:"));
		Wait(0.3f);
		Assert.True(Printed("Application.OpenURL: mailto:"));
		Wait(0.6f);
		Assert.Equal(0, wheel.transform.eulerAngles.z, 0.001);
		// The cloud crosses 21.78 units, from -9 to 12.78, in 30 s. After 0.4 + 1.5 + 0.5 + 0.3 +
		// 0.6 = 3.3 s it is near -9 + 21.78 × 3.3 / 30 ≈ -6.60.
		Assert.Equal(-9 + 21.78 * 3.3 / 30, cloud.position.x, 0.05);
		Wait(27);
		Assert.Equal(new Vector3(12.78f, 3, 0), cloud.position);
		// a turn that outlasts its time: the slide goes only once rotateDone has come
		slide(door.gameObject.AddComponent<SlideEffect>(), 120, 30);
		Wait(2.6f);
		Assert.True(SlideEffect.isSlideEffectDone);
		Assert.Null(door.GetComponent<SlideEffect>());
	}

	[Fact]
	public void WanderersKeepMovingAndBlinkersKeepTheirTimes()
	{
		Start(1);
		RandomMovement m = Put<RandomMovement>("fish", 0.2f, 1.2f);
		m.minWidth = 0;
		m.maxWidth = 0.5f;
		m.minHeight = 1;
		m.maxHeight = 1.5f;
		tk2dSprite cloud = Put<tk2dSprite>("cloud", -1.446528f, -1.844444f), star = Put<tk2dSprite>("star"), eye = Put<tk2dSprite>("eye");
		cloud.gameObject.AddComponent<CloudEffect>();
		BlinkEffect b = star.gameObject.AddComponent<BlinkEffect>();
		EYEBLINK e = eye.gameObject.AddComponent<EYEBLINK>();
		b.timeMin = 1;
		b.timeMax = e.timeMin = 2;
		e.timeMax = 4;
		List<float>[] s = Track(15.1f, () => m.transform.position.x, () => m.transform.position.y,
			() => cloud.transform.position.x, () => cloud.FlipX ? 1 : 0, () => star.color.a, () => eye.color.a);
		Assert.True(s[0].All(v => v >= 0 && v <= 0.5f) && s[1].All(v => v >= 1 && v <= 1.5f));
		// Four readings taken 125 frames apart all differ, so the wanderer has not stopped.
		Assert.Equal(4, new[] { 374, 499, 624, 749 }.Select(i => s[0][i]).Distinct().Count());
		Spans(s[2], -1.446528f, 3.559897f);
		Assert.Equal(new float[] { 0, 1, 0, 1, 0, 1 }, new[] { 62, 187, 312, 437, 562, 687 }.Select(i => s[3][i]));
		// The star's timeMin 1 and timeMax 2, and the eye's 2 and 4, match the
		// least-to-twice-least window that Blinks checks.
		Blinks(s[4], 1, 1);
		Blinks(s[5], 2, 0.5f);
	}

	[Fact]
	public void TiltAndDragMoveWithinTheirRanges()
	{
		Start(1);
		Engine.acceleration = new Vector3(0.5f, 0.25f, 0);
		AccelerometerInput[] a = { Put<AccelerometerInput>("in"), Put<AccelerometerInput>("right", 3), Put<AccelerometerInput>("left", -3) };
		foreach (AccelerometerInput h in a)
		{
			h.isHorizontal = true;
			h.minX = -2;
			h.maxX = 2;
			h.speed = 5;
		}
		AccelerometerInput up = Put<AccelerometerInput>("up");
		up.isVertical = true;
		up.minY = -1;
		up.maxY = 1;
		up.speed = 5;
		Wait(0.4f);
		// 2.5 units a second inside, 0.5 back outside, 1.25 a second up
		Assert.Equal(new[] { new Vector3(1, 0, 0), new Vector3(2.8f, 0, 0), new Vector3(-2.8f, 0, 0), new Vector3(0, 0.5f, 0) },
			a.Append(up).Select(o => o.transform.position));
		Transform bar = Put<Scroller>("bar", 0, -1).transform;
		// This drag also moves 150 pixels vertically, yet the bar keeps y = -1.
		Do("drag 240 300 340 450");
		Assert.Equal(new Vector3(1, -1, 0), bar.position);
		// 0.6 a step: 5.8 is the last x before 5.871284
		Do("drag 340 300 940 300");
		Assert.Equal(5.8, bar.position.x, 0.001);
	}

	[Fact]
	public void SplashAndMenuExtrasZoomDropColourAndRepeat()
	{
		Start(1);
		Splash splash = Put<Splash>("Splash");
		// disabled: its Start would load the menu again at 5.5 s
		splash.enabled = false;
		Rigidbody kitty = Put<Rigidbody>("kitty");
		kitty.isKinematic = true;
		BoxCollider box = kitty.gameObject.AddComponent<BoxCollider>();
		tk2dSprite letter = Put<tk2dSprite>("s3", 1, -1);
		new GameObject("pos").transform.position = new Vector3(0, 4, 0);
		tk2dCamera camera = Find("tk2dCamera").GetComponent<tk2dCamera>();
		splash.gameObject.SendMessage("callCamerZooming");
		splash.gameObject.SendMessage("postObjectFall", kitty.gameObject);
		GameObject menu = Find("MainMenu");
		menu.SendMessage("onLetters", 3);
		menu.SendMessage("loadtitle");
		// Each channel is divided by 255: 51 / 255 = 0.2 and 102 / 255 = 0.4.
		Splash.changeSpriteColor(letter, 255, 51, 102);
		Assert.Equal(new Color(1, 0.2f, 0.4f, 1), letter.color);
		Assert.True(Printed("Handheld.Vibrate") && box.isTrigger && !kitty.isKinematic);
		// The letter is lifted to the y of "pos" and keeps its own x. Within 1 s it falls back to
		// (1, -1).
		Assert.Equal(new Vector3(1, 4, 0), letter.transform.position);
		Assert.Equal(1, Count("TransitionKit: wind, 1 s, next scene -1"));
		Wait(1);
		Assert.Equal(new Vector3(1, -1, 0), letter.transform.position);
		Assert.Equal(80, kitty.transform.eulerAngles.z, 2.0);
		Assert.Equal(1, camera.ZoomFactor);
		Wait(5);
		Assert.Equal(new Vector3(1.35f, 0, 0), camera.transform.position);
		Assert.InRange(camera.ZoomFactor, 1.9f, 1.906f);
		Wait(1.1f);
		Assert.Equal(2, Count("TransitionKit: wind, 1 s, next scene -1"));
	}

	[Fact]
	public void HelpersScaleReadTheBackKeyUnlockAndReset()
	{
		Start(0);
		// At the test screen size these helpers return their argument unchanged.
		Assert.Equal(new[] { 120f, 200f, 120f, 200f }, new[] { Utils.getX(120), Utils.getY(200), Utils.percX(120), Utils.percY(200) });
		Assert.False(new Utils().isBackKeyPressed());
		Engine.HoldKey(KeyCode.Escape);
		Assert.True(new Utils().isBackKeyPressed());
		string[] keys = { "seconed_level_lock", "forth_level_lock", "removeads" };
		// A missing key reads as 9, so each digit proves that the key was written.
		Func<string> locks = () => string.Concat(keys.Select(k => PlayerPrefs.GetInt(k, 9)));
		Assert.Equal("111", locks());
		GameManager.unlock2ndLevel();
		Utils.removeads();
		Assert.Equal("010", locks());
		Utils.unlock4thLevel();
		Assert.Equal("000", locks());
		foreach (string k in keys) PlayerPrefsX.SetBool(k, true);
		Utils.unlock2ndLevel();
		GameManager.removeads();
		Assert.Equal("010", locks());
		Utils.unlockAll();
		foreach (string item in new[] { "CLOTH", "STICK", "TIARA", "WINGS", "NACLACES" })
			for (int i = 1; i <= 6; i++) Assert.Equal(i < 3, PlayerPrefsX.GetBool("CHECK_" + item + "_" + i + "_LOCKED", true));
		GameManager g = GameManager.Instance;
		g.selectedStick = g.selectedwing = g.selectedtiara = g.selecteddress = g.selectednacles = 3;
		g.loaddefaults();
		Assert.Equal(new int[5], new[] { g.selectedStick, g.selectedwing, g.selectedtiara, g.selecteddress, g.selectednacles });
	}
}
