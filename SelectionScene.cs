/*
 * Runs the character selection: sets scene number 2, slides kitty1 to kitty3 onto the c1 to c3
 * markers, hides the lock once the second level is unlocked, and may show ad sequence 1.
 */
using UnityEngine;
using System.Collections;

public class SelectionScene : MonoBehaviour {
		private System.Collections.ArrayList buttonsArray;
	bool isStop;
		// Use this for initialization
		void Start () {


			GameManager.Instance.i_SceneNo = 2;


			StartCoroutine (postSetUpScene ());
			


			// The lock key defaults to true, so the lock stays until the key is written false.
			if(!PlayerPrefsX.GetBool("seconed_level_lock",true))
			{
				GameObject.Find("lock").SetActive(false);
			}


				
		if(PlayerPrefsX.GetBool("removeads",true))
		{
			GSSdk.Instance.ShowSequence(1);
		}
			 GSSdk.Instance.LogScreen("Selection Scene");

		}
		
		IEnumerator postSetUpScene()
		{
		iTween.MoveTo(GameObject.Find("kitty1"),iTween.Hash("position",GameObject.Find("c1").transform.position,"time",1f,"easeType",iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find("kitty2"),iTween.Hash("position",GameObject.Find("c2").transform.position,"time",1f,"easeType",iTween.EaseType.easeInOutElastic));
		iTween.MoveTo(GameObject.Find("kitty3"),iTween.Hash("position",GameObject.Find("c3").transform.position,"time",1f,"easeType",iTween.EaseType.easeInOutElastic));
		yield return new WaitForSeconds(1);
		GameObject.Find ("tittle").renderer.enabled = true;
		}
		// Update is called once per frame
		void Update () {


		if (Application.platform == RuntimePlatform.Android) 
		{
			// GetKey is true on every frame the key is held; the bgSound object is destroyed
			// before returning to scene 1.
			if (Input.GetKey(KeyCode.Escape)) 
			{
				
				
				Destroy (GameObject.Find ("bgSound"));
				Application.LoadLevel (1);
				
			} 
		}

		}
	
			IEnumerator levelSelection(int i)
			{
				yield return new WaitForSeconds(0.5f);
				GameManager.Instance.characterNo=i;
			// Character 1 loads scene 6 while the second level is locked and scene 3 once
			// unlocked; other characters always load scene 3.
			if(i==1)
			{
				if(PlayerPrefsX.GetBool("seconed_level_lock",true))
				{
				Application.LoadLevel (6);

					GSSdk.Instance.LogScreen("Store Scene call From Selection");
				}else
				{
				Application.LoadLevel (3);
				}
			}else
			{
				Application.LoadLevel (3);
			}


				}

			void onBack(){
			Destroy (GameObject.Find ("bgSound"));
					Application.LoadLevel(1);
					}
}
