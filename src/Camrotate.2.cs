/*
 * Slides along its local right axis at speed units per second, then turns to face target.
 */
using UnityEngine;
using UnityEngine.UI;

public class Camrotate : MonoBehaviour
{
    public Transform target;
    public float distance = 3.0f;
    public float speed = 0.5f;

    // Use this for initialization
    void Start()
    {

    }

    void LateUpdate()
    {
		transform.Translate (Vector3.right*Time.deltaTime*speed);

        transform.LookAt(target.position);

    }
}
