using UnityEngine;

public class ArrowDirection : MonoBehaviour {
    public Transform target;
    public Transform target_1;
	/// <summary>
	/// Static, so one flag steers every arrow at once.
	/// </summary>
	public static bool collide=true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
        if (collide)
        {
            // True points at target; false points at target_1.
            transform.LookAt(target, Vector3.up);
        }

		else if(!collide)
		{
			transform.LookAt(target_1,Vector3.up);
		}
    }
}
