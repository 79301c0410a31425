/*
 * After Delay seconds, rotates the object on angleAxis to angle over time, waits time plus Delay,
 * and then rotates it back to 0 once.
 */
using System.Collections;
using UnityEngine;

public class RotatoryEffect : MonoBehaviour
{
	public float angle;

	public float time;

	public float speed;

	public float Delay;

	public string angleAxis = string.Empty;

	private void Start()
	{
		base.StartCoroutine(this.rotationEffect());
	}

	private void Update()
	{
	}

	private IEnumerator rotationEffect()
	{
		yield return new WaitForSeconds(this.Delay);
		iTween.RotateTo(base.gameObject, iTween.Hash(new object[]
		{
			this.angleAxis,
			this.angle,
			"speed",
			this.speed,
			"time",
			this.time,
			"easeType",
			iTween.EaseType.linear
		}));
		// The wait covers the tween's time plus another Delay, so the object pauses at the target
		// angle before returning.
		yield return new WaitForSeconds(this.time + this.Delay);
		iTween.RotateTo(base.gameObject, iTween.Hash(new object[]
		{
			this.angleAxis,
			0,
			"speed",
			this.speed,
			"time",
			this.time,
			"easeType",
			iTween.EaseType.linear
		}));
		yield break;
	}
}
