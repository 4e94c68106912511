/*
 * Spins the attached object clockwise at rotateSpeed degrees per second until its rotation passes
 * a set threshold, then loads the scene "Stage_1".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class loadingimagerestart : MonoBehaviour
{

    private Transform rectComponent;
    private Image imageComp;
    public float rotateSpeed = 200f;

    void Start()
    {

    }

    void Update()
    {
        // rotation.z is a quaternion component, not an angle; the test means z above -0.9.
        if ((transform.rotation.z * 100) > -90) {
            transform.Rotate(0f, 0f, -(rotateSpeed * Time.deltaTime));
        }
        else{
            StartCoroutine(nextlevelload());
        }
    }

    IEnumerator nextlevelload()
    {
        yield return new WaitForSeconds(0f);
        print("ab yeh wala chala ha");
        Application.LoadLevel("Stage_1");


    }
}
