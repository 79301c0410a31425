using UnityEngine;

/// <summary>
/// Moves the hint back and forth to point the player at the x-ray puzzle; it stays disabled
/// until Drag2d enables it once the puzzle is up.
/// </summary>
public class moveIndication : MonoBehaviour
{
		void Start ()
		{
				iTween.MoveTo (gameObject, iTween.Hash ("y", transform.position.y - 0.3f, "loopType", iTween.LoopType.pingPong, "time", 0.5f, "easeType", iTween.EaseType.linear));
		}
}
