/*
 * Blinks the tk2d sprite forever: it goes fully transparent, then opaque, each state held for a
 * random time between timeMin and timeMax, and the coroutine restarts itself after each cycle.
 */
using UnityEngine;
using System.Collections;

public class BlinkEffect : MonoBehaviour {

	public float timeMax;
	public float timeMin;
	// Use this for initialization
	void Start () {

	
		StartCoroutine(blinkEffect());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator blinkEffect()
	{

		GetComponent<tk2dSprite>().color = new Color(1,1,1,0);
		yield return new WaitForSeconds (Random.Range(timeMin,timeMax));
		GetComponent<tk2dSprite>().color = new Color(1,1,1,1);
		yield return new WaitForSeconds (Random.Range(timeMin,timeMax));
		StartCoroutine(blinkEffect());
	}
}
