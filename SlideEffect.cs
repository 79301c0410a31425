using System;
using System.Collections;
using UnityEngine;

public class SlideEffect : MonoBehaviour
{
	/// <summary>
	/// This flag is static and shared by every SlideEffect. It is false while any slide is running.
	/// </summary>
	public static bool isSlideEffectDone = true;

	private void Start()
	{
	}

	/// <summary>
	/// The rotation starts after a fixed 0.5 s. Once the time has passed and the rotation is done,
	/// the component removes itself, so each attached SlideEffect runs a slide at most once.
	/// </summary>
	private IEnumerator slideEffect(float angle, float time, float speed, string axis)
	{
		SlideEffect.isSlideEffectDone = false;
		yield return new WaitForSeconds(0.5f);
		iTween.RotateTo(base.gameObject, iTween.Hash(new object[]
		{
			axis,
			angle,
			"time",
			time,
			"speed",
			speed,
			"onComplete",
			"rotateDone",
			"onCompleteTarget",
			base.gameObject
		}));
		yield return new WaitForSeconds(time);
		while (!SlideEffect.isSlideEffectDone)
		{
			yield return null;
		}
		UnityEngine.Object.Destroy(base.gameObject.GetComponent<SlideEffect>());
		yield break;
	}

	public static void rotateDone()
	{
		SlideEffect.isSlideEffectDone = true;
	}

	private void Update()
	{
	}
}
