/*
 * Counts gameTimer down each frame, shows it as h:mm:ss, and calls manager.levelFailed once when
 * it reaches zero.
 */
using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour
{
    public Text gameTimerText;
    public float gameTimer = 5f;
    private bool over;

    public PanalManager manager;

    bool once = true;

	void Update () {
        gameTimer -= Time.deltaTime;
        if (gameTimer <= 0 && !over)
        {
            over = true;
            gameTimer = 0;
        }
       
        // For 3725.5 seconds this gives seconds 5, minutes 2 and hours 1, shown as 1:02:05.
        int seconds = (int)(gameTimer % 60);
        int minutes = (int)(gameTimer / 60) % 60;
        int hours = (int)(gameTimer / 3600) % 24;

        string timer = string.Format("{0:0}:{1:00}:{2:00}", hours, minutes, seconds);
        gameTimerText.text = timer;


        if (gameTimer <= 0 && once)
        {
            manager.levelFailed();
            once = false;
        }
    }
}
