using UnityEngine;
using System.Collections;

/// <summary>
/// Moves between two points, jumping and flipping the sprite at each end so it always appears to
/// drift one way.
/// </summary>
public class CloudEffect : MonoBehaviour {

	public float finalx = 3.559897f;
	public float finaly = 3.336352f;
	public float initialx = -1.446528f;
	public float initialy =-1.844444f;
	public float time = 2.5f;
	bool twist;
	float newPosX,newPosY;
	// Use this for initialization
	void Start () 
	{
		moveLeft ();
	}
		void moveLeft()
		{
				StartCoroutine (reposition ());
				iTween.MoveTo(gameObject,iTween.Hash("x",finalx,"y",finaly,"time",time,"easeType",iTween.EaseType.linear));
		}
	
		IEnumerator reposition()
		{
				yield return new WaitForSeconds (time);
				// Each call swaps the start and end points, saving the old end in newPosX and
				// newPosY.
				if(!twist)
				{
				twist = true;
						newPosX = finalx;
						newPosY = finaly;
						finalx = initialx;
						finaly = initialy;
						gameObject.transform.position = new Vector2(newPosX,newPosY);
						gameObject.GetComponent<tk2dSprite>().FlipX = !gameObject.GetComponent<tk2dSprite>().FlipX;

				}else{
					twist = false;
						initialx = finalx;
						initialy = finaly;
						finalx = newPosX;
						finaly = newPosY;
						gameObject.GetComponent<tk2dSprite>().FlipX = !gameObject.GetComponent<tk2dSprite>().FlipX;
						gameObject.transform.position = new Vector2(initialx,initialy);


				}
		
				moveLeft ();
		}
	
	// Update is called once per frame
	void Update () {
	
	}
}
