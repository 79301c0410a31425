/*
 * Blinks the sprite on a random timer: it stays fully transparent for a random time between
 * timeMin and timeMax, opaque for a quarter of that range, and then restarts the cycle.
 */
using System;
using System.Collections;
using UnityEngine;

public class EYEBLINK : MonoBehaviour
{
	public float timeMax;

	public float timeMin;

	private void Start()
	{
		base.StartCoroutine(this.blinkEffect());
	}

	private void Update()
	{
	}

	private IEnumerator blinkEffect()
	{
		base.gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 0f);
		yield return new WaitForSeconds(UnityEngine.Random.Range(this.timeMin, this.timeMax));
		base.gameObject.GetComponent<tk2dSprite>().color = new Color(1f, 1f, 1f, 1f);
		// With timeMin 2 and timeMax 4 the sprite is hidden for 2 to 4 s, then shown for 0.5 to 1
		// s.
		yield return new WaitForSeconds(UnityEngine.Random.Range(this.timeMin / 4f, this.timeMax / 4f));
		// A new coroutine is started for each cycle and the current one ends, so the loop never
		// stops while the object lives.
		base.StartCoroutine(this.blinkEffect());
		yield break;
	}
}
