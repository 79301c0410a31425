using System;
using UnityEngine;

public class RandomMovement : MonoBehaviour
{
	public float maxHeight;

	public float maxWidth;

	public float minHeight;

	public float minWidth;

	/// <summary>
	/// Each leg takes a fixed 5 s to a random point inside the min..max rectangle, so longer legs
	/// move faster. onComplete chains changePosition, so the object keeps wandering indefinitely.
	/// </summary>
	private void Start()
	{
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			this.GetRandomNumber(this.minWidth, this.maxWidth),
			"y",
			this.GetRandomNumber(this.minHeight, this.maxHeight),
			"time",
			5f,
			"onComplete",
			"changePosition",
			"onCompleteTarget",
			base.gameObject,
			"easeType",
			iTween.EaseType.linear
		}));
	}

	private void Update()
	{
	}

	private void changePosition()
	{
		iTween.MoveTo(base.gameObject, iTween.Hash(new object[]
		{
			"x",
			this.GetRandomNumber(this.minWidth, this.maxWidth),
			"y",
			this.GetRandomNumber(this.minHeight, this.maxHeight),
			"time",
			5f,
			"onComplete",
			"changePosition",
			"onCompleteTarget",
			base.gameObject,
			"easeType",
			iTween.EaseType.linear
		}));
	}

	public float GetRandomNumber(float minimum, float maximum)
	{
		return UnityEngine.Random.Range(minimum, maximum);
	}
}
