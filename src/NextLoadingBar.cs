/*
 * Fills a slider from 0 to 1 over loadingTime seconds and shows the percentage, logging once at 5%
 * and once at 40%. When full, it saves the current scene index under levelnext and loads MainMenu.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class NextLoadingBar : MonoBehaviour {

    public float loadingTime;
    public Slider loadingBar;
    public Text percent;
    private float time;
    private string stage;
    bool ads;
    bool ads_1;
    // Use this for initialization
    void Start () {
        loadingBar.value = 0;
        time = loadingTime;
    }
	
	// Update is called once per frame
	void Update () {
        if (loadingBar.value <= 1)
        {
            // With loadingTime 4 this adds 0.25 per second. Slider clamps value to its max, so
            // with a max of 1 the bar settles at exactly 1 and the equality check below can match.
            loadingBar.value += (1 / loadingTime) * Time.deltaTime;
            // Each flag makes its log line fire only once per load.
            if (loadingBar.value > 0.05f && !ads)
            {
                ads = true;
                Debug.Log("Ad");
            }
            if (loadingBar.value > 0.4f && !ads_1)
            {
                ads_1 = true;
                Debug.Log("Ad");
            }

            if (loadingBar.value == 1)
            {
				PlayerPrefs.SetInt ("levelnext", Application.loadedLevel);
             
                Application.LoadLevel("MainMenu");
            }
            percent.text = loadingBar.value.ToString("0%");
        }
    }

 
}
