/*
 * Fills a slider from 0 to 1 over loadingTime seconds and shows the percentage. It logs "Ad" once
 * past 5% and once past 40%, then reloads the current scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class RestartLoadingBar : MonoBehaviour
{
    public float loadingTime;
    public Slider loadingBar;
    public Text percent;
    private float time;
    private string stage;

    private bool ads;
    private bool ads_1;

    void Start()
    {
        loadingBar.value = 0;
        time = loadingTime;
    }

    // Update is called once per frame
    void Update()
    {
        if(loadingBar.value <= 1)
        {
            // With loadingTime 4 at 60 fps, each frame adds about 0.0042, so the bar fills in
            // about four seconds.
            loadingBar.value += (1 /loadingTime) * Time.deltaTime;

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
                Application.LoadLevel(Application.loadedLevel);
            }

            percent.text = loadingBar.value.ToString("0%");
        }
    }
}
