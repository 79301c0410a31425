/*
 * Lets the user drag this collider horizontally within a fixed x range while y stays unchanged. It
 * hides the cursor during the drag and raises down, move and up events for listeners.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Scroller : MonoBehaviour
{
	private bool isSoapPress;

	public static Vector2 setPosOnUP;

	private Vector3 screenPoint;

	private Vector3 offset;

	public event Action ActionDownEvent;

	public event Action ActionMoveEvent;

	public event Action ActionUpEvent;

	private void OnMouseDown()
	{
		// Stores the gap between the object and the pointer, so the object keeps its grab point
		// instead of jumping under the cursor.
		this.offset = base.gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
		Screen.showCursor = false;
		Debug.Log("tpuchDown");
		if (this.ActionDownEvent != null)
		{
			this.ActionDownEvent();
		}
	}

	private void OnMouseDrag()
	{
		Vector3 position = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
		Vector3 curScreenPoint = Camera.main.ScreenToWorldPoint(position) + this.offset;
		// Positions outside this x range are ignored, so the object stops at the edge while the
		// move event still fires.
		if (curScreenPoint.x >= -9.922592 && curScreenPoint.x <= 5.871284)
		{
			Debug.Log("movig");
			base.transform.position = new Vector2(curScreenPoint.x, base.transform.position.y);
		}
		if (this.ActionMoveEvent != null)
		{
			this.ActionMoveEvent();
		}
	}

	private void OnMouseUp()
	{
		Debug.Log("tpuch Up");
		Screen.showCursor = true;
		if (this.ActionUpEvent != null)
		{
			this.ActionUpEvent();
		}
	}
}
