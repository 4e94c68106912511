using UnityEngine;

public class Waypoint : MonoBehaviour
{
	/// <summary>
	/// Amount of time to wait when arriving at this way point.
	/// </summary>
	public float delay;
	
	/// <summary>
	/// Rotation angle to apply when path mover is at this way point.
	/// </summary>
	public float angle;
	
	/// <summary>
	/// Radius of the gizmo.
	/// </summary>
	public float radius = .25f;
	
	/// <summary>
	/// Color to use for gizmo.
	/// </summary>
	public Color color;
	
	/// <summary>
	/// Name of the icon to draw 
	/// </summary>
	public string iconName;
	
	/// <summary>
	/// Name of a function to call (if any) when the mover reaches this way point.
	/// </summary>
	public string callFunction;
	
	/// <summary>
	/// Name of a function to call (if any) when the mover leaves this way point.
	/// </summary>
	public string callExitFunction;
	
	/// <summary>
	/// The new speed of the mover.
	/// </summary>
	public float newMoverSpeed;
	
	/// <summary>
	/// Draws a sphere at the transform's position.
	/// </summary>
	void OnDrawGizmos()
	{
		Gizmos.color = color;
		
		Gizmos.DrawSphere(transform.position, radius);
		
		if (iconName != string.Empty)
		{
			Gizmos.DrawIcon(new Vector3(transform.position.x, transform.position.y + (radius * 1.5f), transform.position.z), iconName, true);
		}
	}
}
