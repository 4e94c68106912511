/*
 * Fills a slider over loadingTime seconds while showing its percentage, then loads Stage_1,
 * Stage_2 or Stage_3 as chosen by stageno.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayLoadingBar : MonoBehaviour {
    public  float loadingTime;
    public Slider loadingBar;
    public Text percent;
    private float time;
    string  stage;
    bool ads;
    bool ads_1;

   public int stageno;

    void Start(){
        loadingBar.value = 0f;
        time = loadingTime;
    }
    void Update(){
        if(loadingBar.value <= 1)
        {
            // Adds deltaTime / loadingTime each frame, e.g. loadingTime 4 fills a quarter per
            // second. The Slider clamps to its maximum, so the value can land exactly on 1.
            loadingBar.value += (1f / loadingTime) * Time.deltaTime;
            {
                // Each flag lets its log line run once, at 5% and at 40%.
                if (loadingBar.value > 0.05f && !ads)
                {
                    ads = true;
                    Debug.Log("Ad");
                }
            }

            {
                if (loadingBar.value > 0.4f && !ads_1)
                {
                    ads_1 = true;
                    Debug.Log("Ad");
                }
            }
            if(loadingBar.value == 1){
            if (stageno == 1) {
                    Application.LoadLevel ("Stage_1");
                }
                if (stageno == 2) {
                    Application.LoadLevel ("Stage_2");
                }
                if (stageno == 3) {
                    Application.LoadLevel ("Stage_3");
                }
            }
            // The "0%" format shows 0.37 as 37%.
            percent.text = loadingBar.value.ToString("0%");
        }
    }
}
