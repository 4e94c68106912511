/*
 * Stores its object's Rigidbody in the static body at Awake.
 */
using UnityEngine;

public class EnpPointScript : MonoBehaviour {

    public static Rigidbody body;

    void Awake () {
        body = GetComponent<Rigidbody>();
    }
}
