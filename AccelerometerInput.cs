/*
 * Moves the object every frame by device tilt from Input.acceleration, scaled by speed and frame
 * time. The horizontal and vertical axes are checked separately, so both flags can be on together.
 */
using UnityEngine;

/// <summary>
/// Moves the object by device tilt, horizontally within minX..maxX and/or vertically.
/// </summary>
public class AccelerometerInput : MonoBehaviour {

    public bool isHorizontal;
    public float minX;
    public float maxX;
    public bool isVertical;
    public float minY;
    public float maxY;
    public float speed;

    void Update()
    {
        
        if(isHorizontal)
        {
            if((gameObject.transform.position.x > minX) && (gameObject.transform.position.x < maxX))
            {
                // The bounds are exclusive, so at exactly minX or maxX this branch is skipped.
                // Example: tilt 0.5, speed 4 at 60 fps moves about 0.033 units this frame.
                transform.Translate((Input.acceleration.x* Time.deltaTime)*speed, 0, 0, Space.World);
            }
            else
            {
                // Outside the range, tilt is ignored and the object drifts back at 0.5 units per
                // second.
                if(gameObject.transform.position.x < minX)
                {
                    transform.Translate(0.5f* Time.deltaTime , 0, 0, Space.World);
                }
                else
                {
                    transform.Translate(-0.5f* Time.deltaTime ,  0 * Time.deltaTime , 0, Space.World);
                }
            }
            
        }
        if(isVertical)
        {
            
            if(gameObject.transform.position.y > minY)
            {
                
                // With no space given, this moves in local space, unlike the World-space
                // horizontal move, and tilt z is negated.
                transform.Translate(0, (Input.acceleration.y* Time.deltaTime)*speed, (-Input.acceleration.z* Time.deltaTime)*speed);
            }
            else if(gameObject.transform.position.y < maxY)
            {
                transform.Translate(0, (Input.acceleration.y* Time.deltaTime)*speed, (-Input.acceleration.z* Time.deltaTime)*speed);
            }
            
        }
        
    }
}
