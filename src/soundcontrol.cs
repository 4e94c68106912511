/*
 * Ties this object's AudioSource volume to a slider and persists it under "CurVol", defaulting to
 * full volume 1 on first run.
 */
using UnityEngine;
using UnityEngine.UI;

public class soundcontrol : MonoBehaviour
{
    AudioSource src;

    public Slider slider;

    // Start is called before the first frame update
    void Start()
    {
        src = GetComponent<AudioSource>();
        
        if (!PlayerPrefs.HasKey("CurVol"))
        {
            PlayerPrefs.SetFloat("CurVol", 1f);
        }

        src.volume = PlayerPrefs.GetFloat("CurVol");

        slider.value = src.volume;

        slider.onValueChanged.AddListener((a) => 
        {
            ValueChangeCheck();
        });
    }



    // Update is called once per frame
    void Update()
    {
        // Writes and saves the volume every frame, so the stored value follows the last slider
        // change.
        PlayerPrefs.SetFloat("CurVol", src.volume);
        PlayerPrefs.Save();
        
    }

    public void ValueChangeCheck()
    {
        src.volume = slider.value;
    }
}
