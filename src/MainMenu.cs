/*
 * Runs the main menu. It restores the saved sound setting and, when a return flag is set, opens
 * the level panel directly. Buttons move among the play panel, the level panel, three themed
 * panels and three garages by toggling GameObjects, and most of them play a click from the
 * attached AudioSource. Escape steps back one level through that same hierarchy; at the top it
 * opens an exit panel, and a second press closes it. Other buttons load the game scene, open store
 * pages or quit, and the sound choice persists through PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;


public class MainMenu : MonoBehaviour {

	public GameObject play_panal,ExitPanel,SoundOff,SoundOn;

	public GameObject Garage, loadingscreenbg;
	public Slider progbar;
	public Text sliderText;
	public PlayLoadingBar bar;

	AudioSource Music;
	public GameObject HelicopterHanger;
	GameObject Star1,Star2,Star3;
	public GameObject TotalPoints ;
	public GameObject TotalCash;
	public GameObject totaltime;
	public GameObject totaldistance;
	public GameObject Image,moreGames;
    public int j;
	public int i,Check;
	bool exit,Map,Back;
	public float TimeLeft;
	bool LevelMap;
	bool Me,H;

	int CompleteValue;
	int ali;
	int SoundValue;
	string Record,Binary;
	public GameObject LevelPanal;
	public GameObject backbutton,garage,garage1,garage2;
	public GameObject garageBackButton;
	public GameObject DayPanal,NightPanal,SnowPanal;
	public GameObject Cam;

    AudioSource source;

	 
    public int exitcount;
	// Use this for initialization
	void Start () {

        source = GetComponent<AudioSource>();
        SoundOn.SetActive(false);
        // The default of 1 turns sound on when nothing is saved. SoundOff stays visible while
        // sound is on, because pressing it mutes.
        SoundValue = PlayerPrefs.GetInt("SoundValue", 1);
        if (SoundValue == 1)
        {
            AudioListener.volume = 1f;
            SoundOff.SetActive(true);
            SoundOn.SetActive(false);
        }
        else if (SoundValue == 0)
        {
            AudioListener.volume = 0f;
            SoundOff.SetActive(false);
            SoundOn.SetActive(true);
        }
        // This lookup runs before anything can hide the title, since GameObject.Find only returns
        // active objects.
        Image = GameObject.Find("Title");
		// A value of 1 means the player came back from a game, so level selection opens at once;
		// the flag is reset so later launches show the normal menu.
		Check = PlayerPrefs.GetInt ("BackFromGame");
		if (Check == 1) {
			Play ();
			LevelMap = true;
			PlayerPrefs.SetInt ("BackFromGame", 0);
		}
		Time.timeScale = 1;
		exit = false;
		Map = false;
		i = 0;
        // A saved 1 hides the title; OnBack shows it again and stores 0.
        j = PlayerPrefs.GetInt("Just");
        if (j == 1) {
            Image.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			// Only the first open panel in this order closes per press. garage returns to the
			// night panel, garage1 to day, and garage2 to snow.
			if (LevelPanal.activeSelf) {
				LevelPanal.SetActive(false);
				play_panal.SetActive(true);
			} else if (DayPanal.activeSelf) {
				DayPanal.SetActive(false);
				LevelPanal.SetActive(true);
			} else if (NightPanal.activeSelf) {
				NightPanal.SetActive(false);
				LevelPanal.SetActive(true);
			} else if (SnowPanal.activeSelf) {
				SnowPanal.SetActive(false);
				LevelPanal.SetActive(true);
			} else if (garage.activeSelf) {
				garage.SetActive(false);
				NightPanal.SetActive(true);
			} else if (garage1.activeSelf) {
				garage1.SetActive(false);
				DayPanal.SetActive(true);

			} else if (garage2.activeSelf) {
				garage2.SetActive(false);
				SnowPanal.SetActive(true);

			} else if (!LevelPanal.activeSelf) {
				// Reached only when none of the listed panels is open; this counts top-level
				// presses.
				exitcount++;
				ExitPanel.SetActive(true);
			}
		}
		// The second top-level Escape hides the exit panel and restarts the count; OnNo also
		// resets it.
		if(exitcount==2)
		{
			ExitPanel.SetActive(false);
			exitcount = 0;
		}
	}


	/// <summary>
	/// Start calls this when returning from a game, which relies on source having been fetched at
	/// the top of Start.
	/// </summary>
	public void Play()
	{
        LevelMap = true;
		exit = true;
		Map = true;
		Back = true;
        // Re-enabling before each click sound undoes the disable done by FaceBookButton.
        source.enabled = true;
        source.Play();
		LevelPanal.SetActive (true);
		play_panal.SetActive (false);
		backbutton.SetActive (true);
	}

    public void PlayShop()
    {
        source.enabled = true;
        source.Play();
        garage.SetActive(false);
        loadingscreenbg.SetActive(true);
        progbar.gameObject.SetActive(true);
        sliderText.gameObject.SetActive(true);
        // Alongside the loading screen and its text, the bar component is enabled; its own script
        // drives the progress.
        bar.enabled = true;
        Cam.SetActive(true);
    }
    public void FaceBookButton()
	{
        source.enabled = false;
        ExitPanel.SetActive(true);
	}
	
	public void OnHelp()
	{
		H= true;
		
	}

    public void OnSoundOff()
    {
        source.enabled = true;
        source.Play();
        SoundOff.SetActive(false);
        SoundOn.SetActive(true);
        PlayerPrefs.SetInt("SoundValue", 0);
        // The click is started before the global volume drops to 0, which mutes every source;
        // Start reads the saved 0 back.
        AudioListener.volume = 0f;
    }
    public void OnSoundOn()
    {
        source.enabled = true;
        source.Play();
        SoundOff.SetActive(true);
        SoundOn.SetActive(false);
        PlayerPrefs.SetInt("SoundValue", 1);
        AudioListener.volume = 1f;
    }

    public void LevelPlay()
	{
		// Application.LoadLevel is the older scene-loading API; it loads the scene by name.
		Application.LoadLevel("SimpleTown");
	}
	
	public void OnYes()
	{
        source.enabled = true;
        source.Play();
        Application.Quit();

    }
	
	public void OnNo()
	{
        source.enabled = true;
        source.Play();
        play_panal.SetActive(true);
        ExitPanel.SetActive(false);
        exitcount = 0;
	}
	
	public void Shop()
	{
        source.enabled = true;
        source.Play();
        garage.SetActive(true);
		play_panal.SetActive(false);
		garageBackButton.SetActive (true);
	}
	public void BacktoMenu1()
	{

        source.enabled = true;
        source.Play();
        // All three BacktoMenu methods hide garage, whichever themed panel they reopen.
        garage.SetActive(false);
		Cam.SetActive (true);
		DayPanal.SetActive(true);
	}
	public void BacktoMenu2()
	{

        source.enabled = true;
        source.Play();
        garage.SetActive(false);
		Cam.SetActive (true);
		NightPanal.SetActive(true);
	}
	public void BacktoMenu3()
	{
        source.enabled = true;
        source.Play();
        garage.SetActive(false);
		Cam.SetActive (true);
		SnowPanal.SetActive(true);
	}

	public void BackToMainMenu()
	{
	
        source.enabled = true;
        source.Play();
		LevelPanal.SetActive (false);
		play_panal.SetActive (true);
		backbutton.SetActive (false);
	
	}

	
	
	public void OnBack()
	{
        source.enabled = true;
        source.Play();
        // This shows the title again and clears the saved flag and menu state, so the next launch
        // starts with the title visible.
        Image.SetActive(true);
        PlayerPrefs.SetInt("Just", 0);
        Map = false;
		exit = false;
		LevelMap = false;
		Back = false;
	}
	
	public void MoreGames()
	{
        source.enabled = true;
        source.Play();
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Game+Studio");
	}
	
	public void RateUs()
	{
        source.enabled = true;
        source.Play();
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.prado.car.adventure");

    }

    public void OnTouch()
	{

	}
    // common code start
    public void ToShopPanel_Day()
    {
        // Each pair toggles one themed panel against the level panel, matching what Escape does
        // for the same panels.
        source.enabled = true;
        source.Play();
        DayPanal.SetActive(true);
        LevelPanal.SetActive(false);
    }
    public void BackToStageButton_Day()
    {
        source.enabled = true;
        source.Play();
        DayPanal.SetActive(false);
        LevelPanal.SetActive(true);
    }

    public void ToShopPanel_Night()
    {
        source.enabled = true;
        source.Play();
        NightPanal.SetActive(true);
        LevelPanal.SetActive(false);
    }
    public void BackToStageButton_Night()
    {
        source.enabled = true;
        source.Play();
        NightPanal.SetActive(false);
        LevelPanal.SetActive(true);
    }

    public void ToShopPanel_Snow()
    {
        source.enabled = true;
        source.Play();
        SnowPanal.SetActive(true);
        LevelPanal.SetActive(false);
    }
    public void BackToStageButton_Snow()
    {
        source.enabled = true;
        source.Play();
        SnowPanal.SetActive(false);
        LevelPanal.SetActive(true);
    }
    //common code end
}
