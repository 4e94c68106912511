/*
 * Spins this object clockwise around z at rotateSpeed degrees per second until a threshold is
 * passed, then loads Stage_1 three seconds later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class NextLoading : MonoBehaviour {
    Transform rectComponent;
    Image imageComp;
    public float rotateSpeed = 200f;
    // Use this for initialization
    void Start () {
    }

    // Update is called once per frame
    void Update () {
        // rotation.z is a quaternion component, not degrees; from zero it falls below -0.9 after
        // about 128 degrees of clockwise spin.
        if (transform.rotation.z * 100 > -90)
        {
            transform.Rotate(0, 0, -(rotateSpeed * Time.deltaTime));
        }
        else
        {
            StartCoroutine(nextlevelload());
        }
    }

    IEnumerator nextlevelload()
    {
        yield return new WaitForSeconds(3f);
        Application.LoadLevel("Stage_1");
    }
}
