using System;
using UnityEngine;

/// <summary>
/// Attaches to object and make it draggable on mouse drag.
/// `ActionDownEvent`, `ActionMoveEvent`, `ActionUpEvent` - triggers on mouse down, drag and up.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

	#region Public Variables
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	#endregion

	#region Private Variables
	public static Vector2 setPosOnUP;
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
		// screenPoint is never assigned, so its z is 0 and the pointer is projected onto the
		// camera's near plane. The offset keeps the grab point under the finger instead of
		// snapping the pivot to it.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Screen.showCursor = false;
		// Kept in a static field shared by every Drag, so only the most recently pressed tool
		// keeps its return point. The Vector2 drops z, which is why release restores x and y only.
		setPosOnUP = gameObject.transform.position;

		// Each held tool shows this object and hides its matching scene icon by exact name.
		// Renaming either object in the scene silently breaks the swap, and if GameObject.Find
		// returns null, the access throws.
		if(this.gameObject.transform.name == "scissorObj")
		{
			gameObject.renderer.enabled = true;
			GameObject.Find("scissorTool").renderer.enabled = false;
		GameObject.Find("SCISSORSound").audio.Play();
		}
		if(this.gameObject.transform.name == "sucktionObject")
		{
			gameObject.renderer.enabled = true;
			GameObject.Find("suctionTool").renderer.enabled = false;
		}
		if(this.gameObject.transform.name == "injectionObj")
		{
			gameObject.renderer.enabled = true;
			GameObject.Find("injectionTool").renderer.enabled = false;
		}
		if(this.gameObject.transform.name == "sprayObj")
		{
			gameObject.renderer.enabled = true;
			GameObject.Find("sprayTool").renderer.enabled = false;

		GameObject.Find("splashSmoke").particleSystem.Play();
		}
		if(this.gameObject.transform.name == "qtipObj")
		{
			gameObject.renderer.enabled = true;
			GameObject.Find("qtipTool").renderer.enabled = false;
		GameObject.Find("qtipSmoke").particleSystem.Play();
		}
		if(this.gameObject.transform.name == "laserCamObj")
		{
			gameObject.renderer.enabled = true;
			GameObject.Find("laserCamTool").renderer.enabled = false;
		}
		if(this.gameObject.transform.name == "tweezerObj")
		{
			gameObject.renderer.enabled = true;
			GameObject.Find("tweezerTool").renderer.enabled = false;
		}
		if(this.gameObject.transform.name == "laserObj")
		{
			gameObject.renderer.enabled = true;
			GameObject.Find("laserTool").renderer.enabled = false;
		GameObject.Find("splashSmoke2").particleSystem.Play();
		}
		if(this.gameObject.transform.name == "healingSprayObj")
		{
			gameObject.renderer.enabled = true;
			GameObject.Find("healingTool").renderer.enabled = false;
		GameObject.Find("splashSmoke3").particleSystem.Play();
		}

		// Lifts the held tool above the scene while dragging. Release sets it to 13, not to
		// whatever it was before.
		renderer.sortingOrder = 20;

		// -Invoke ActionDownEvent if it has listeners.
		if (ActionDownEvent != null) ActionDownEvent();

		// Set after the listeners run, so an ActionDownEvent handler still sees the previous touch
		// state.
		GameManager.Instance.touchDown = true;
		GameManager.Instance.istouchUp = false;
	}

	//OnMouseDrag called , when the user has clicked on a collider and is still 
	//holding down the mouse. This will be called every frame while the user is 
	//holding down the mouse.
	void OnMouseDrag()
	{
		Vector3 vec = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// Recomputed every frame from the pointer plus the grab offset, so the tool moves with no
		// smoothing or bounds.
		Vector3 curScreenPoint = Camera.main.ScreenToWorldPoint(vec) + offset;
		
		transform.position = curScreenPoint;

		// -Invoke ActionMoveEvent if it has listeners.
		if (ActionMoveEvent != null) ActionMoveEvent();
	}

	//OnMouseUp called ,	when the user released the mouse button. This will only 
	//be called on the same object as the OnMouseDrag. This value comes from 
	//Input.GetMouseButtonUp.
	void OnMouseUp()
	{
		// -Reset values
		GameManager.Instance.touchDown = false;
		GameManager.Instance.istouchUp = true;

		renderer.sortingOrder = 13;

		// Snaps back to the press position while keeping the current z.
		gameObject.transform.position = new Vector3(setPosOnUP.x,setPosOnUP.y,gameObject.transform.position.z);



		// Mirrors the press branches: every icon or effect started on press must be stopped here,
		// or it keeps running after release.
		if(this.gameObject.transform.name == "scissorObj")
		{
			gameObject.renderer.enabled = false;
			GameObject.Find("scissorTool").renderer.enabled = true;
			GameObject.Find("SCISSORSound").audio.Stop();
		}
		if(this.gameObject.transform.name == "sucktionObject")
		{
			gameObject.renderer.enabled = false;
			GameObject.Find("suctionTool").renderer.enabled = true;
		}
		if(this.gameObject.transform.name == "injectionObj")
		{
			gameObject.renderer.enabled = false;
			GameObject.Find("injectionTool").renderer.enabled = true;
		}
		if(this.gameObject.transform.name == "sprayObj")
		{
			gameObject.renderer.enabled = false;
			GameObject.Find("sprayTool").renderer.enabled = true;
			GameObject.Find("splashSmoke").particleSystem.Stop();
		}
		if(this.gameObject.transform.name == "qtipObj")
		{
			gameObject.renderer.enabled = false;
			GameObject.Find("qtipTool").renderer.enabled = true;
			GameObject.Find("qtipSmoke").particleSystem.Stop();
		}
		if(this.gameObject.transform.name == "laserCamObj")
		{
			gameObject.renderer.enabled = false;
			GameObject.Find("laserCamTool").renderer.enabled = true;
		}
		if(this.gameObject.transform.name == "tweezerObj")
		{
			gameObject.renderer.enabled = false;
			GameObject.Find("tweezerTool").renderer.enabled = true;
		}
		if(this.gameObject.transform.name == "laserObj")
		{
			gameObject.renderer.enabled = false;
			GameObject.Find("laserTool").renderer.enabled = true;
			GameObject.Find("splashSmoke2").particleSystem.Stop();
		}
		if(this.gameObject.transform.name == "healingSprayObj")
		{
			gameObject.renderer.enabled = false;
			GameObject.Find("healingTool").renderer.enabled = true;
			GameObject.Find("splashSmoke3").particleSystem.Stop();
		}

		// Cursor is restored before ActionUpEvent, so handlers run with it visible.
		Screen.showCursor = true;

		// -Invoke ActionUpEvent if it has listeners.
		if (ActionUpEvent != null) ActionUpEvent();
	}
	#endregion
}
