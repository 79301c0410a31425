/*
 * Drives the rating dialog: both of its buttons slide it off to x = -6, then either open a
 * feedback email or record that the player rated and open the app's rating page.
 */
using UnityEngine;

public class Rating : MonoBehaviour {

	GameObject rateUsDialog;
	// Use this for initialization
	void  Start () {
		rateUsDialog = GameObject.Find("RatingDialog");
		iTween.ScaleTo(GameObject.Find("Rate"),iTween.Hash("x",0.98,"loopType",iTween.LoopType.pingPong,"speed",0.1f,"easeType",iTween.EaseType.linear));
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void  SendEmail ()
	{
	
		iTween.MoveTo (gameObject,iTween.Hash("position",new Vector3 (-6.0f,gameObject.transform.position.y,0.0f), "easeType",iTween.EaseType.linear, "time", 0.5f, "oncompletetarget",gameObject));
		const string email = "feedback@studio.example";
		string myEscapedSubject = MyEscapeURL ("Feeback: Ear Surgery Doctor | v1.0.1 | Android");
		string myEscapedBody = MyEscapeURL (string.Empty);
		Application.OpenURL ("mailto:"+email+"?subject="+myEscapedSubject+"&body="+myEscapedBody);
	}
	string MyEscapeURL (string url)
	{
		return WWW.EscapeURL(url).Replace("+","%20");
	}
	public void rateUs()
	{
		iTween.MoveTo (gameObject,iTween.Hash("position",new Vector3 (-6.0f,gameObject.transform.position.y,0.0f), "easeType",iTween.EaseType.linear, "time", 0.5f, "oncompletetarget",gameObject));
		// RatingDialogs true keeps ShowRateUsDialog in MainMenu from opening the dialog again; the
		// date is stored in the local culture's format.
		PlayerPrefsX.SetBool ("RatingDialogs", true);
		PlayerPrefs.SetString ("RatingDate", System.DateTime.Now.ToString());
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.ear.surgery.doctor");
	}
	public void destroyDialog()
	{
		Destroy (GameObject.Find ("RatingDialog"));
	}

}
