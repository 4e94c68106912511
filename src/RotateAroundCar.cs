/*
 * Orbits the camera around target, starting distance units behind it along the camera's own Euler
 * angles. Every frame it circles the target horizontally at 10 degrees per second. Single-finger
 * drags change the horizontal angle while keeping a fixed 10 degree pitch.
 */
using UnityEngine;

public class RotateAroundCar : MonoBehaviour
{

	public Transform target;
	private float x;
	private float y;
	public float distance = 10.0f;
	public float xSpeed = 50.0f;
	public float ySpeed = 20.0f;

	float xsign = 1f;

     
    void Start()
    {
        Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;

        Quaternion rotation = Quaternion.Euler(y, x, 0);
        Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;

        transform.rotation = rotation;
        transform.position = position;
    }

    void LateUpdate()
    {        
		if(target != null)
		{
			Vector3 upDirection = transform.TransformDirection(Vector3.up);               
        	Vector3 targetUpDirection = target.transform.TransformDirection(Vector3.up);
        	// A negative dot product means the camera's up direction and the target's up direction
        	// point opposite ways, so xsign flips the sign of horizontal drag input.
        	if (Vector3.Dot(upDirection, targetUpDirection) < 0)
		    {            
            	xsign = -1;
            	
        	}
        	else
        	{
            	xsign = 1;
        	}

		}

        /* Used to rotate camera with single touch */
        foreach (Touch t in Input.touches)
		{
			if (t.phase == TouchPhase.Moved)//rotation
			{
                // Drag pixels are scaled by speed and 0.02, so a 100 pixel drag with xSpeed 50
                // turns the camera by 100 degrees.
                x += xsign * t.deltaPosition.x * xSpeed * 0.02f;
				y -= t.deltaPosition.y * ySpeed * 0.02f;
				y = ClampAngle(10.0f, 10.0f, 60.0f);
				Quaternion rotation = Quaternion.Euler(10.0f, x, 0);
        	    Vector3 position = rotation * new Vector3(0.0f, 0.0f, -distance) + target.position;

        	    transform.rotation = rotation;
        	    transform.position = position;
			}
		}
		transform.RotateAround(target.position, Vector3.up, 10 * Time.deltaTime);	
    }
    /// <summary>
    /// Angles beyond ±360 are shifted by one turn before clamping, so 370 becomes 10.
    /// </summary>
    private static float ClampAngle(float angle, float min, float max)
    {
        if (angle < -360)
            angle += 360;
        if (angle > 360)
            angle -= 360;
        return Mathf.Clamp(angle, min, max);
    }

}
