using UnityEngine;

// Set these collisions to ignored at startup so we won't need to check individual gameobject for script "Tires".
public class IgnoreCollisions : MonoBehaviour
{
	/// List of objects this should ignore
	public Collider[] ignoreCollisionWith;

	// If there are gameObjects to ignore - make a positive note
	void Start ()
	{
		if(ignoreCollisionWith.Length > 0 && GetComponent<Collider>())
		{
			for (int i = 0; i < ignoreCollisionWith.Length; i++) 
			{
				Physics.IgnoreCollision (GetComponent<Collider>(), ignoreCollisionWith[i]);
			}
		}
	}
}
