/*
 * Shows a privacy panel until the player accepts it and stores acceptance as "privacy" = 1. Only
 * after that does it fill the loading slider over loadingTime seconds and load the "MainMenu"
 * scene once the slider reaches 1.
 */
using UnityEngine;
using UnityEngine.UI;

public class SplashLoadingBar : MonoBehaviour
{
    public float loadingTime;
    public Slider loadingBar;
    public Text percent;
    private float time;
    private string stage;

    private bool ads;

    public GameObject pravacy_policy;

    void Start()
    {
        if (!PlayerPrefs.HasKey("privacy"))
        {
            PlayerPrefs.SetInt("privacy", 0);
        }
        if (PlayerPrefs.GetInt("privacy") == 1)
        {
            pravacy_policy.SetActive(false);
        }

        loadingBar.value = 0;
        time = loadingTime;
    }

    // Update is called once per frame
    void Update()
    {
        // Progress stays paused while "privacy" is 0, so the bar waits for privacy_accept.
        if(loadingBar.value <= 1 && PlayerPrefs.GetInt("privacy") == 1)
        {
            loadingBar.value += (1 / loadingTime) * Time.deltaTime;

            if (loadingBar.value == 1 && !ads)
            {
                Application.LoadLevel("MainMenu");
                ads = true;
            }
            
            percent.text = loadingBar.value.ToString("0%");
        }
    }

    /// <summary>
    /// Persists acceptance, so on later launches Start hides the panel.
    /// </summary>
    public void privacy_accept()
    {
        PlayerPrefs.SetInt("privacy", 1);
        pravacy_policy.SetActive(false);
    }
    public void read_more()
    {
        Application.OpenURL("https://studio.example/privacypolicy");
    }
}
