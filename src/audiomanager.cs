using UnityEngine;
using UnityEngine.UI;

public class audiomanager : MonoBehaviour {
	public AudioSource music;


	// Use this for initialization
	void Start () {
		// A never-saved "musicvolume" reads as 0, so the music starts silent.
		music.volume= PlayerPrefs.GetFloat("musicvolume");
	}
	

}
