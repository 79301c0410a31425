/*
 * Starts an endlessly looping iTween position shake on the axes whose amount is positive.
 */
using UnityEngine;

public class Shaky : MonoBehaviour
{
	public float shakyX;

	public float shakyY;

	public float time;

	private void Start()
	{
		// Only positive amounts count. X alone, y alone or both pick a branch, and when neither is
		// positive no shake starts.
		if (this.shakyX > 0f && this.shakyY <= 0f)
		{
			iTween.ShakePosition(base.gameObject, iTween.Hash(new object[]
			{
				"x",
				this.shakyX,
				"loopType",
				iTween.LoopType.loop,
				"time",
				this.time
			}));
		}
		else if (this.shakyY > 0f && this.shakyX <= 0f)
		{
			iTween.ShakePosition(base.gameObject, iTween.Hash(new object[]
			{
				"y",
				this.shakyY,
				"loopType",
				iTween.LoopType.loop,
				"time",
				this.time
			}));
		}
		else if (this.shakyX > 0f && this.shakyY > 0f)
		{
			iTween.ShakePosition(base.gameObject, iTween.Hash(new object[]
			{
				"x",
				this.shakyX,
				"y",
				this.shakyY,
				"loopType",
				iTween.LoopType.loop,
				"time",
				this.time
			}));
		}
	}

	private void Update()
	{
	}
}
