/*
 * Whenever a collider tagged Car enters this trigger, plays SoundPlay at Volume through the
 * object's own AudioSource.
 */
using UnityEngine;
using UnityEngine.UI;
using Hellmade.Sound;
public class PlaySound : MonoBehaviour
{
    AudioSource source;
    public AudioClip SoundPlay;
    public float Volume;
    public bool alreadyplayed;
  

    void Start(){

        source = GetComponent<AudioSource> ();

    }

    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "Car") {
            source.PlayOneShot (SoundPlay,Volume);

            alreadyplayed = true;
        }
    }


}
