using System;
using UnityEngine;

/// <summary>
/// Attaches to object and make it draggable on mouse drag.
/// `ActionDownEvent`, `ActionMoveEvent`, `ActionUpEvent` - triggers on mouse down, drag and up.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class DragAlphaDEC : MonoBehaviour
{
	
	#region Public Variables
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	public float minX;
	public float minY;
	public float maxX;
	public float maxY;
	public static Vector2 setPosOnUP;
	public string actionName;
	public tk2dSprite spr;
	public bool toolAnimation;
	public AudioSource sound;
	public ParticleSystem stars;
	public GameObject targetObject;
	#endregion
	
	#region Private Variables
	/// <summary>
	/// Once chk is true, rubbing does nothing more. Nothing shown resets it, so the effect happens
	/// once per instance.
	/// </summary>
	bool chk	= false;
	float alphaVar;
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
		
		this.gameObject.transform.renderer.sortingOrder = 20;
		// Puts the star particles above the raised tool.
		stars.transform.renderer.sortingOrder = 200;


		// screenPoint.z is never assigned, so the pointer is projected at depth 0. The offset
		// keeps the grab point fixed.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Screen.showCursor = false;
		setPosOnUP = gameObject.transform.position;
		
		// -Invoke ActionDownEvent if it has listeners.
		if (ActionDownEvent != null) ActionDownEvent();
		
		
	}
	
	//OnMouseDrag called , when the user has clicked on a collider and is still 
	//holding down the mouse. This will be called every frame while the user is 
	//holding down the mouse.
	void OnMouseDrag()
	{
		Vector3 vec = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		Vector3 curScreenPoint = Camera.main.ScreenToWorldPoint(vec) + offset;



		     transform.position = curScreenPoint;

		   // The bounds are exclusive and checked against the pointer-following position. Rubbing
		   // only counts while the tool is strictly inside the box.
		   if(gameObject.transform.position.x > minX && gameObject.transform.position.y > minY && gameObject.transform.position.x < maxX && gameObject.transform.position.y < maxY && chk == false)
			{


				// alphaVar rises 0.005 per drag frame spent inside the box, so about 201 such
				// frames are needed before it passes 1. It is not time-based, so a faster frame
				// rate finishes sooner.
				if(alphaVar>1)
		             {
					chk = true;
				sound.Stop();
					stars.Play();
					alphaVar = 1;
					// An empty actionName or missing target skips the notification, but the sprite
					// still fades and the stars still play.
					if(targetObject && actionName !=""){
						targetObject.SendMessage(actionName);
					}
		             }else{

						alphaVar+=0.005f;
					if(sound.isPlaying  ==false){
						sound.Play();
					}
					// At the step before completion, alphaVar is about 1.0, so the sprite is fully
					// transparent when the stars start.
					spr.transform.GetComponent<tk2dSprite>().color = new Color(1,1,1,1f-alphaVar);
						}
		
			}
		
		
		// -Invoke ActionMoveEvent if it has listeners.
		if (ActionMoveEvent != null) ActionMoveEvent();
	}
	
	//OnMouseUp called ,	when the user released the mouse button. This will only 
	//be called on the same object as the OnMouseDrag. This value comes from 
	//Input.GetMouseButtonUp.
	void OnMouseUp()
	{
		// Drops to order 10 whatever the order was before pressing.
		this.gameObject.transform.renderer.sortingOrder = 10;

		Screen.showCursor = true;

		// The shared static position is a Vector2, so z becomes 0 on release.
		gameObject.transform.position = setPosOnUP;

		// -Invoke ActionUpEvent if it has listeners.
		if (ActionUpEvent != null) ActionUpEvent();

	}
	#endregion
}
