/*
 * Spins this object about its z axis at rotateSpeed degrees per second until its rotation passes a
 * threshold, then loads the Stage_1 scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Runtime;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;


public class levelcompleteloading:MonoBehaviour
{

	Transform rectComponent;
	Image imageComp;

	//rotat speed
	public float rotateSpeed = 200f;


	void Start()
	{
		

	}
	void Update()
	{

		// Tests the raw quaternion z component, not an angle in degrees. The spin continues while
		// z stays above -0.9.
		if (transform.rotation.z*100 > -90f)
		{
			transform.Rotate(0,0,-(rotateSpeed*Time.deltaTime));
		}
		
		else
		{
			
			StartCoroutine(nextlevelload());
			
		}
	}

	IEnumerator nextlevelload()
	{
		yield return new WaitForSeconds(0.0f);
		Application.LoadLevel("Stage_1");
	}



}
