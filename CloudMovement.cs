using UnityEngine;

/// <summary>
/// Drifts the object to x 12.78 over 30 seconds, once.
/// </summary>
public class CloudMovement : MonoBehaviour {

	// Use this for initialization
	void Start () {
	iTween.MoveTo(gameObject, iTween.Hash("x", 12.78f, "easeType", iTween.EaseType.linear, "time", 30f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
