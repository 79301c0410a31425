using System;
using UnityEngine;

/// <summary>
/// Attaches to object and make it draggable on mouse drag.
/// `ActionDownEvent`, `ActionMoveEvent`, `ActionUpEvent` - triggers on mouse down, drag and up.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag2 : MonoBehaviour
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
		// screenPoint is never assigned, so z is 0 and the pointer is projected onto the near
		// plane. The offset keeps the grab point under the finger.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		Screen.showCursor = false;
		// Stored in a static field shared by all Drag2 instances, yet release never moves the
		// object back, so the value is only recorded.
		setPosOnUP = gameObject.transform.position;


		// Records the sorting order in a static field. Only the last pressed Drag2 is remembered.
		z = transform.renderer.sortingOrder;


		// -Invoke ActionDownEvent if it has listeners.
		if (ActionDownEvent != null) ActionDownEvent();
		
		// Set after ActionDownEvent, so listeners still see the earlier touch flags.
		GameManager.Instance.touchDown = true;
		GameManager.Instance.istouchUp = false;
	}
	
	//OnMouseDrag called , when the user has clicked on a collider and is still 
	//holding down the mouse. This will be called every frame while the user is 
	//holding down the mouse.
	void OnMouseDrag()
	{
		Vector3 vec = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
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
		
		

		Screen.showCursor = true;
		
		// -Invoke ActionUpEvent if it has listeners.
		if (ActionUpEvent != null) ActionUpEvent();
	}
	#endregion
}
