/*
 * Plays the splash: the WATER SPLASH sound starts after 1.5 seconds and scene 1 loads after 5.5;
 * it also raises the rating visit counter, hides the banner when removeads is false, and logs the
 * screen.
 */
using UnityEngine;
using System.Collections;

public class Splash : MonoBehaviour {
	
		void Start () {
				
				GameObject.Find("WATER SPLASH").audio.PlayDelayed(1.5f);
			StartCoroutine(postToMain());

			var ratingCount = PlayerPrefs.GetInt(AppConstants.RATING_DIALOG, 0);
			ratingCount++;
			PlayerPrefs.SetInt(AppConstants.RATING_DIALOG, ratingCount);
				if(!PlayerPrefsX.GetBool("removeads",true))
				{
				GSSdk.Instance.HideBanner ();
				}
				GSSdk.Instance.LogScreen("SplashScreen");
		
				

		}
		
		void Update () {
		
		}

		
		IEnumerator callCamerZooming()
		{
				yield return new WaitForSeconds(2);
				iTween.MoveTo(GameObject.Find("tk2dCamera"),iTween.Hash("x",1.35f,"time",3.5f,"easeType",iTween.EaseType.linear));
				StartCoroutine(cameraZooming());
		}

		IEnumerator postToMain()
		{
				yield return new WaitForSeconds (5.5f);

				Application.LoadLevel (1);

		}
		
		/// <summary>
		/// Drops the object: vibrates, turns on physics, makes its collider a trigger and spins it
		/// without end.
		/// </summary>
		IEnumerator postObjectFall(GameObject obj)//called when the bottle and kitty falls to ground!!
		{
			Handheld.Vibrate ();
			obj.GetComponent<Rigidbody>().isKinematic = false;
			obj.GetComponent<BoxCollider> ().isTrigger = true;
			iTween.RotateTo (obj, iTween.Hash ("z",500,"speed",80f,"loopType",iTween.LoopType.loop));
	
			yield return new WaitForSeconds(0.5f);
			
		}

		/// <summary>
		/// Takes 0 to 255 channels: 255, 128, 0 gives (1, about 0.502, 0).
		/// </summary>
		public static void changeSpriteColor(tk2dSprite sprite,float rValue,float gValue,float bValue){
		sprite.color = new Color (rValue / 255, gValue / 255, bValue / 255);
		}
	
		/// <summary>
		/// Adds 0.005 to the zoom after a wait of at least 0.01 s, until it reaches 1.9; from 1.0
		/// that takes about 180 steps.
		/// </summary>
		IEnumerator cameraZooming(){
		yield return new WaitForSeconds(0.01f);
		GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor+=0.005f;
		if(	GameObject.Find("tk2dCamera").GetComponent<tk2dCamera>().ZoomFactor <1.9f)
		{
			StartCoroutine(cameraZooming());
		}
		}
}
