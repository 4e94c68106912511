/*
 * Starts the click sound on the frame the left mouse button goes down and stops it on release.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonScript : MonoBehaviour {

	public AudioSource myFx;
	public AudioClip clickFX;

	public void ClickSound(){
		if (Input.GetMouseButtonDown (0)) {
			myFx.Play ();
		}
		if (Input.GetMouseButtonUp (0)) {
			myFx.Stop ();
		}
	}

}
