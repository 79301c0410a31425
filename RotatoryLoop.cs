/*
 * After Delay seconds, starts one iTween rotation on angleAxis to angle, with the configured ease
 * and loop type; iTween handles any repetition.
 */
using System.Collections;
using UnityEngine;

public class RotatoryLoop : MonoBehaviour
{
	public float angle;

	public float time;

	public float speed;

	public float Delay;

	public iTween.EaseType easeType;

	public iTween.LoopType loopType;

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
		// angleAxis is used as the iTween hash key, so it must name an axis key.
		iTween.RotateTo(base.gameObject, iTween.Hash(new object[]
		{
			this.angleAxis,
			this.angle,
			"speed",
			this.speed,
			"time",
			this.time,
			"easeType",
			this.easeType,
			"loopType",
			this.loopType
		}));
		yield break;
	}
}
