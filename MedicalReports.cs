/*
 * Shows only the kitty matching GameManager.Instance.characterNo by hiding the others among kitty1
 * to kitty3, logs the screen, then loads scene 4 after 5 seconds.
 */
using UnityEngine;
using System.Collections;

public class MedicalReports : MonoBehaviour {
	void Start () {

		for(int i =1;i<=3;i++)
		{
			if(GameManager.Instance.characterNo!=i)
			{
				GameObject.Find("kitty"+i).SetActive(false);
			}
		}
	
		StartCoroutine (postScene ());


		GSSdk.Instance.LogScreen("Medical Report Scene");
	}
	
	void Update () {
	
	}
	
	IEnumerator postScene()
	{
		yield return new WaitForSeconds (5.0f);

		Application.LoadLevel (4);
	}
}
