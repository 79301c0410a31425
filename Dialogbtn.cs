/*
 * Acts as a button for a tk2d sprite by polling the mouse each frame against a screen rect around
 * it. A press inside raises TouchDown_Click_Event; a release inside raises
 * TouchDown_Click_Event_with_int_params with nameOfParent.
 */
using UnityEngine;

public class Dialogbtn : MonoBehaviour {
		
		
	private tk2dSprite sprite;
	
	public event System.Action<int> TouchDown_Click_Event_with_int_params;
	
	public event System.Action TouchDown_Click_Event;



	public int nameOfParent;
	public Sprite texture1;
	public Sprite texture2;
	private GameObject obj;
	private MeshRenderer render;
	private iTween.EaseType easeType;
	
	
	void Start () {
		sprite = GetComponent<tk2dSprite>();
	}
	
	void Update () {
		// Mouse y counts up from the bottom, so it is flipped to match the top-down y used by
		// createRect.
		Vector2 position = new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y);
		if(Input.GetMouseButtonDown(0))
		{
			
			if(createRect().Contains(position))
			{
				if(TouchDown_Click_Event != null)
				{
					TouchDown_Click_Event();
				}
			}
		}
		else if(Input.GetMouseButtonUp(0))
		{
			if(createRect().Contains(position))
			{
				if(TouchDown_Click_Event_with_int_params != null)
				{
					TouchDown_Click_Event_with_int_params(nameOfParent);
				}
			}
		       
		}


	
	}
	
	private Rect createRect()
	{
		
		// Centers the rect on the sprite's screen point, sized from its bounds times 100 through
		// Utils.getX and getY.
		return new Rect(Camera.main.WorldToScreenPoint(transform.position).x - Utils.getX(sprite.GetBounds().size.x*100)/2, Screen.height - Camera.main.WorldToScreenPoint(transform.position).y  - Utils.getY(sprite.GetBounds().size.y*100)/2, Utils.getX(sprite.GetBounds().size.x*100), Utils.getY(sprite.GetBounds().size.y*100));
		
	}
	
}
