/*
 * Runs the main menu: it animates the title and buttons in, counts the visit, may show the rating
 * dialog and ads, and logs the screen. Ad calls follow the "removeads" preference, read with a
 * default of true, so ads stay on until that key is written false. The Android back key opens a
 * native alert that names exitGame on MainMenu as its callback.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using Prime31.TransitionKit;
using Soomla;
using Soomla.Store;

public class MainMenu : MonoBehaviour {
		private bool once;
		bool onstart;
		bool onstop;
		
		
		void Start () {

		GameManager.Instance.i_SceneNo = 1;

		// Delays stagger the intro: the title moves at 0.5 s, angle and E at 1.5 s, then the
		// buttons from 2 s with times of 0.5 to 0.8 s.
		iTween.MoveTo (GameObject.Find("title"),iTween.Hash("x",0.13f,"time",0.5f,"easeType",iTween.EaseType.easeInOutBack,"delay",0.5f));
		iTween.RotateTo (GameObject.Find("angle"),iTween.Hash("z",0f,"speed",30f,"easeType",iTween.EaseType.easeInOutBack,"delay",1.5f));
		
		iTween.ScaleTo (GameObject.Find("E"),iTween.Hash("x",1f,"y",1f,"time",0.6f,"easeType",iTween.EaseType.easeInOutBack,"delay",1.5f));
		
		iTween.MoveTo (GameObject.Find("play"),iTween.Hash("y",-2.36f,"time",0.5f,"easeType",iTween.EaseType.easeInOutBack,"delay",2.0f));
		iTween.MoveTo (GameObject.Find("store"),iTween.Hash("y",-4.22f,"time",0.6f,"easeType",iTween.EaseType.easeInOutBack,"delay",2.0f));
		iTween.MoveTo (GameObject.Find("moreFun"),iTween.Hash("y",-4.22f,"time",0.7f,"easeType",iTween.EaseType.easeInOutBack,"delay",2.0f));
		iTween.MoveTo (GameObject.Find("restore"),iTween.Hash("y",-4.22f,"time",0.8f,"easeType",iTween.EaseType.easeInOutBack,"delay",2.0f));
		iTween.MoveTo (GameObject.Find("removeAds"),iTween.Hash("y",-4.22f,"time",0.8f,"easeType",iTween.EaseType.easeInOutBack,"delay",2.0f));

	
		// The splash scene raises this same counter, so passing through both scenes adds 2 to it.
		var ratingCount = PlayerPrefs.GetInt(AppConstants.RATING_DIALOG, 0);
		ratingCount++;
		PlayerPrefs.SetInt(AppConstants.RATING_DIALOG, ratingCount);
						StartCoroutine (ShowRateUsDialog ());
		


		if(PlayerPrefsX.GetBool("removeads",true))
		{
			StartCoroutine (showAds());
		}
		


		GSSdk.Instance.LogScreen("MainMenu Scene");

	
	}
		IEnumerator showAds()
		{
			GSSdk.Instance.ShowBanner();
			yield return new WaitForSeconds(5.0f);
			GSSdk.Instance.ShowSequence(0);
		}
	
		/// <summary>
		/// The dialog needs isRatingFirstTime already true, which is only set after this check, so
		/// the first call never shows it; from the second call on it slides to the origin unless
		/// rateUs has stored RatingDialogs.
		/// </summary>
		public IEnumerator ShowRateUsDialog()
		{
				if (!PlayerPrefsX.GetBool ("RatingDialogs") && PlayerPrefsX.GetBool ("isRatingFirstTime")) {
					yield return new WaitForSeconds(1);
						iTween.MoveTo (GameObject.Find ("RatingDialog"), iTween.Hash ("position",new Vector3 (0,0,0), "easeType",iTween.EaseType.easeOutBounce, "time", 1.0f, "oncompletetarget",gameObject));
				}
		PlayerPrefsX.SetBool ("isRatingFirstTime", true);
		}
	
	public void exitGame(string message)
	{
		Application.Quit();
	}
	
	
	void Update () {


		if (Application.platform == RuntimePlatform.Android) 
		{
			if (Input.GetKeyDown(KeyCode.Escape)) 
			{

				Debug.Log("hiiiii");
				GameManager.Instance.loadAndroidNative ();
				GameManager.Instance.obj.Call("showAlert",new object[] {"exitGame","MainMenu","Are you sure you want to exit ?"});
				
			} 
		}

		// If removeads turns false while the menu is open, the banner is hidden; once keeps this
		// from repeating every frame.
		if(!PlayerPrefsX.GetBool("removeads",true))
		{
			if(!once)
			{
				once = true;
				GSSdk.Instance.HideBanner ();
			}
		}
		
		
	}
		
		/// <summary>
		/// Plays a one-second wind transition, waits 7 seconds in two steps and restarts itself, so
		/// it repeats until this object's coroutines stop.
		/// </summary>
		IEnumerator loadtitle()
		{

		WindTransition wind = new WindTransition{
			nextScene = -1,
			duration = 1.0f,
			size = 0.5f
		};
		
		TransitionKit.instance.transitionWithDelegate (wind);

				yield return new WaitForSeconds (1.5f);

				yield return new WaitForSeconds (5.5f);


		StartCoroutine (loadtitle ());
		}
		
		IEnumerator loadButton()
		{
			yield return new WaitForSeconds (0.9f);
		}

	void onLetters(int i)
	{
		StartCoroutine (letterAction (GameObject.Find ("s"+i)));
	}

	IEnumerator letterAction(GameObject obj)
	{
		// MoveFrom places the letter at the y of "pos" and animates it back to where it stood over
		// 0.8 s.
		iTween.MoveFrom (obj,iTween.Hash("y",GameObject.Find ("pos").transform.position .y,"time",0.8f));
		yield return new WaitForSeconds (0.3f);
	}
	
	IEnumerator onBtnEvents(int i)//what actions has to performed for each button when its clicked
	{
		// Index 1 opens the more-fun link at once; 2 and 6 wait 0.9 s and then load scenes 2 and
		// 6; any other index does nothing.
		switch (i) {
				case 1:
				
						Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");

						GSSdk.Instance.MoreFunURL ();

						GSSdk.Instance.LogScreen("MoreFun Clicked");
						break;

				case 2:
						yield return new WaitForSeconds (0.9f);
						Application.LoadLevel(2);
						GSSdk.Instance.LogScreen("Play Button Pressed");
						break;
				case 6:
						yield return new WaitForSeconds (0.9f);
						Application.LoadLevel(i);
						GSSdk.Instance.LogScreen("Store Button Pressed");
						break;
		}
	}
	
	
	void restore()
	{
		SoomlaStore.RestoreTransactions ();
		GameManager.Instance.restoreButtonClicked = true;
		GameManager.Instance.loadAndroidNative ();
		GameManager.Instance.obj.Call ("showToast", new object[] {"Restore Completed"});
	}

}
