/*
 * Drives a truck showroom in which index i picks which entries of trucks and truckinfo are shown.
 * The Next and Previous buttons step i, and Update hides those buttons at the two ends and sets
 * price labels for the current index. Buy methods spend "totalScore" and set "truckN" ownership
 * flags, after which disablebye hides the buy and price objects of owned trucks. Selection methods
 * store "truckSelected" and "car", and Purchaser calls UI_text to refresh the score and cash
 * labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class truck_selection : MonoBehaviour
{
    /// <summary>
    /// trucks and truckinfo are indexed in parallel by i, so both arrays need the same length.
    /// </summary>
    public GameObject[] trucks;
    public GameObject[] truckinfo;

    public GameObject bye1, bye2, bye3, bye4, bye5, bye6;

    public Text ScoreText;
    public Text CashText;
    public Text timetext;
    public Text distancetext;

    public Text priz;
    public Text priz_1;
    public Text priz_2;
    public Text priz_3;

    public GameObject money;
    public GameObject money_1;
    public GameObject money_2;
    public GameObject money_3;

    /// <summary>
    /// Index of the truck currently shown; it starts at 0, the entry whose info Start activates.
    /// </summary>
    int i = 0;

    public GameObject btnNext, btnPre;

    AudioSource source;

    void Start()
    {
        truckinfo[0].SetActive(true);

        source = GetComponent<AudioSource>();

        ScoreText.text = PlayerPrefs.GetInt("totalScore").ToString();
        CashText.text = PlayerPrefs.GetInt("totalCash").ToString();

        timetext.text = PlayerPrefs.GetFloat("totaltime").ToString();
        distancetext.text = PlayerPrefs.GetFloat("totaldistance").ToString();

        disablebye();
    }

    
    void Update()
    {
        // Hiding btnPre at index 0 and btnNext at the last index keeps preTruck and nextTruck from
        // being pressed where they would step past the array ends.
        if (i == 0)
        {
            btnPre.SetActive(false);
        }
        else
        {
            btnPre.SetActive(true);
        }

        if (i == trucks.Length-1)
        {
            btnNext.SetActive(false);
        }
        else
        {
            btnNext.SetActive(true);
        }


        // Each index writes only one label, so a label keeps the text last written to it after the
        // index moves on; indices 1 and 5 both write priz.
        switch (i)
        {
            case 0:
                priz.text = " ";
                break;
            case 1:
                priz.text = "Price:100";
                break;
            case 2:
                priz_1.text = "Price:200";
                break;
            case 3:
                priz_2.text = "Price:25000";
                break;

            case 4:
                priz_3.text = "Price:30000";
                break;

            case 5:
                priz.text = "Price:50000";
                break;

        }
    }

    /// <summary>
    /// Hides the current truck and info, shows the next pair and plays the click sound; the
    /// AudioSource is enabled first so that Play also works when it was disabled.
    /// </summary>
    public void nextTruck()
    {
        if (i < trucks.Length)
        {
            source.enabled = true;
            source.Play();
            trucks[i].SetActive(false);
            truckinfo[i].SetActive(false);
            trucks[i + 1].SetActive(true);

            truckinfo[i + 1].SetActive(true);

            btnPre.SetActive(true);
            i = i + 1;
        }
        
    }

    /// <summary>
    /// Mirrors nextTruck, stepping back one entry.
    /// </summary>
    public void preTruck()
    {
        if (i > -1)
        {
            source.enabled = true;
            source.Play();
            trucks[i].SetActive(false);
            truckinfo[i].SetActive(false);
            trucks[i - 1].SetActive(true);

            truckinfo[i - 1].SetActive(true);
            i = i - 1;
        }

    }

    /// <summary>
    /// The cost is taken from "totalScore", not "totalCash": with 350 stored, this purchase leaves
    /// 250 and sets "truck1" to 1. Below 100 nothing happens, not even the sound.
    /// </summary>
    public void btnBuy1()
    {
        if (PlayerPrefs.GetInt("totalScore") >= 100)
        {
            source.enabled = true;
            source.Play();

            PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 100);
            PlayerPrefs.SetInt("truck1", 1);

            disablebye();
        }

    }
    public void btnBuy2()
    {
        if (PlayerPrefs.GetInt("totalScore") >= 200)
        {
            source.enabled = true;
            source.Play();

            PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 200);
            PlayerPrefs.SetInt("truck2", 1);

            disablebye();
        }

    }

    /// <summary>
    /// Same pattern at 25000; btnBuy2, btnBuy4 and btnBuy5 differ only in price and flag key.
    /// </summary>
    public void btnBuy3()
    {
        if (PlayerPrefs.GetInt("totalScore") >= 25000)
        {
            source.enabled = true;
            source.Play();

            PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 25000);
            PlayerPrefs.SetInt("truck3", 1);

            disablebye();
        }

    }

    public void btnBuy4()
    {
        if (PlayerPrefs.GetInt("totalScore") >= 30000)
        {
            source.enabled = true;
            source.Play();

            PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 30000);
            PlayerPrefs.SetInt("truck4", 1);

            disablebye();
        }

    }

    public void btnBuy5()
    {
        if (PlayerPrefs.GetInt("totalScore") >= 50000)
        {
            source.enabled = true;
            source.Play();

            PlayerPrefs.SetInt("totalScore", PlayerPrefs.GetInt("totalScore") - 50000);
            PlayerPrefs.SetInt("truck5", 1);

            disablebye();
        }

    }

    /// <summary>
    /// Redraws the score and hides the buy object of each owned truck; money objects are hidden
    /// only for trucks 1 to 4.
    /// </summary>
    public void disablebye()
    {
        ScoreText.text = PlayerPrefs.GetInt("totalScore").ToString();

        // GetInt returns 0 for an unset key, so an unowned truck's objects stay untouched.
        if (PlayerPrefs.GetInt("truck1") == 1)
        {
            bye1.SetActive(false);
            money.SetActive(false);
        }

        if (PlayerPrefs.GetInt("truck2") == 1)
        {
            bye2.SetActive(false);
            money_1.SetActive(false);
        }

        if (PlayerPrefs.GetInt("truck3") == 1)
        {
            bye3.SetActive(false);
            money_2.SetActive(false);
        }

        if (PlayerPrefs.GetInt("truck4") == 1)
        {
            bye4.SetActive(false);
            money_3.SetActive(false);
        }

        if (PlayerPrefs.GetInt("truck5") == 1)
        {
            bye5.SetActive(false);
        }

        if (PlayerPrefs.GetInt("truck6") == 1)
        {
            bye6.SetActive(false);
        }
    }

    /// <summary>
    /// truckSelected is 1-based; back converts it to the 0-based index.
    /// </summary>
    public void select1()
    {
        PlayerPrefs.SetInt("truckSelected", 1);
    }

    public void select2()
    {
        PlayerPrefs.SetInt("truckSelected", 2);
    }

    public void select3()
    {
        PlayerPrefs.SetInt("truckSelected", 3);
    }

    public void select4()
    {
        PlayerPrefs.SetInt("truckSelected", 4);
    }

    public void select5()
    {
        PlayerPrefs.SetInt("truckSelected", 5);
    }

    /// <summary>
    /// Returns the display to the saved selection; with nothing saved, the default 1 gives index 0.
    /// </summary>
    public void back()
    {
        trucks[i].SetActive(false);
        truckinfo[i].SetActive(false);
        i = PlayerPrefs.GetInt("truckSelected", 1) - 1;
        trucks[i].SetActive(true);
        truckinfo[i].SetActive(true);
    }

    /// <summary>
    /// Purchaser calls this after crediting cash, so the labels show the new PlayerPrefs totals.
    /// </summary>
    public void UI_text()
    {
        ScoreText.text = PlayerPrefs.GetInt("totalScore").ToString();
        CashText.text = PlayerPrefs.GetInt("totalCash").ToString();
    }

    /// <summary>
    /// Plays the click sound and stores the chosen car number under "car", which is separate from
    /// "truckSelected".
    /// </summary>
    public void Car_1()
    {
        source.enabled = true;
        source.Play();
        PlayerPrefs.SetInt("car",1);
    }

    public void Car_2()
    {
        source.enabled = true;
        source.Play();
        PlayerPrefs.SetInt("car", 2);
    }

    public void Car_3()
    {
        source.enabled = true;
        source.Play();
        PlayerPrefs.SetInt("car", 3);
    }
    public void Car_4()
    {
        source.enabled = true;
        source.Play();
        PlayerPrefs.SetInt("car", 4);
    }

    public void Car_5()
    {
        source.enabled = true;
        source.Play();
        PlayerPrefs.SetInt("car", 5);
    }
}
