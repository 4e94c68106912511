/*
 * Sets music volume from the saved CurVol value at start, defaulting to 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class audiomanager : MonoBehaviour {
	public AudioSource music;


	// Use this for initialization
	void Start () {
		music.volume= PlayerPrefs.GetFloat("CurVol", 1f);
	}
	

}
