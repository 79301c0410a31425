using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Attaches to object and make it draggable on mouse drag.
/// `ActionDownEvent`, `ActionMoveEvent`, `ActionUpEvent` - triggers on mouse down, drag and up.
/// </summary>
[RequireComponent(typeof(BoxCollider2D))]
public class Drag2d : MonoBehaviour
{
	
	#region Public Variables
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	#endregion
	
	#region Private Variables
	public static Vector2 setPosOnUP;
	public Vector2 dummLensPos;
	 public static int z;

	int counter = 0;
	private bool once = false;
	#endregion
	
	#region Private Variables
	private Vector3 screenPoint;

	private Vector3 offset;
	#endregion
	
	#region OnMouseEvents
	// OnMouseDown called , when the user hits the mouse button while over the 
	// collider. If you're using the mouse, this will only run one single frame 
	// while the button is pressed. The value for this will come from Input.GetMouseButtonDown.
	void OnMouseDown()
	{
		// screenPoint.z is never set, so the pointer is projected at depth 0 and the offset keeps
		// the grab point fixed under the finger.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Screen.showCursor = false;
		// Static and a Vector2, so release restores the last pressed object's x and y and sets z
		// to 0.
		setPosOnUP = gameObject.transform.position;


		 z = transform.renderer.sortingOrder;

		// -Invoke ActionDownEvent if it has listeners.
		if (ActionDownEvent != null) ActionDownEvent();
		
		// Unlike the other drag scripts, istouchUp is never changed here.
		GameManager.Instance.touchDown = true;
	}
	
	//OnMouseDrag called , when the user has clicked on a collider and is still 
	//holding down the mouse. This will be called every frame while the user is 
	//holding down the mouse.
	void OnMouseDrag()
	{
		Vector3 vec = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curScreenPoint = Camera.main.ScreenToWorldPoint(vec) + offset;

		// The rope only slides vertically. Crossing below "block" fires the lamp toggle once per
		// press, guarded by once, which release clears.
		if(transform.name == "lightRope"){
	
			if(curScreenPoint.y>GameObject.Find("block").transform.position.y){
				transform.position = new Vector2(gameObject.transform.position.x,curScreenPoint.y) ;
			}else if(curScreenPoint.y<GameObject.Find("block").transform.position.y && once==false){
				GameObject.Find("indC").GetComponent<tk2dSprite>().color =new Color(1,1,1,0);
				// The tag works as a one-shot flag. After it becomes "100", later pulls only
				// toggle the lamp, not the puzzle.
				if(GameObject.Find("injuryImg").tag == "1"){


					iTween.MoveTo(GameObject.Find("injectionPuzzle"), iTween.Hash(
						"y", 0f,"time", 1.5f,"delay",0.5f));
					StartCoroutine(onAct());
					GameObject.Find("injuryImg").tag = "100";
					GameObject.Find("injuryImg").GetComponent<tk2dSprite>().color =new Color(1,1,1,1);

				}
				GameObject.Find("flip").GetComponent<AudioSource>().Play();
				once = true;
				// The lamp toggles by flipping the sprite alpha between exactly 0 and 1.
				if(GameObject.Find("lighBright").GetComponent<tk2dSprite>().color.a==0){

					GameObject.Find("lighBright").GetComponent<tk2dSprite>().color =new Color(1,1,1,1);

				}else{

					GameObject.Find("lighBright").GetComponent<tk2dSprite>().color =new Color(1,1,1,0);
				}

			}
		}else{
			
			transform.position = curScreenPoint;
		}
		// -Invoke ActionMoveEvent if it has listeners.
		if (ActionMoveEvent != null) ActionMoveEvent();
	}
	
	//OnMouseUp called ,	when the user released the mouse button. This will only 
	//be called on the same object as the OnMouseDrag. This value comes from 
	//Input.GetMouseButtonUp.
	void OnMouseUp()
	{
		// Resetting once lets the next pull toggle the lamp again.
		counter = 0;
		GameManager.Instance.touchDown = false;
		once = false;

		// Snaps back to the static press position. The Vector2 conversion sets z to 0.
		gameObject.transform.position =setPosOnUP;
		

	
		Screen.showCursor = true;
		
		// -Invoke ActionUpEvent if it has listeners.
		if (ActionUpEvent != null) ActionUpEvent();
	}
	/// <summary>
	/// Waits until the 1.5 s puzzle move started alongside it has finished, then enables the
	/// indicator once, using the same tag flag as injuryImg.
	/// </summary>
	IEnumerator onAct(){


		yield return new WaitForSeconds(1.5f);
		if(GameObject.Find("indC2").tag =="1"){
						Debug.Log("ayaayayaay");
						GameObject.Find("indC2").tag = "100";
						GameObject.Find("indC2").GetComponent<moveIndication>().enabled = true;
						
				}
		
	}
	#endregion
}
