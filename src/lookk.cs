/*
 * Turns this object every frame to face the object named Target.
 */
using UnityEngine;

public class lookk : MonoBehaviour
{

    private Transform look;
    void Start()
    {
        look = GameObject.Find("Target").GetComponent<Transform>();
    }

    void Update()
    {
        transform.LookAt(look);
    }
}
