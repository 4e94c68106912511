/*
 * Runs a menu scene built from GUIAnimFREE panels that slide in and out: Start brings in the main
 * bars, and button handlers swap them for the mode dialog, the per-mode panels, the garage and
 * popup dialogs. Follow-up steps run in coroutines behind zero-second waits, so they resume on a
 * later frame after the out animation has been started. The flags start, option, option2 and
 * option3 record which panel is open, so back and Escape can close one level at a time. The
 * counters save, save1 and count, with the PlayerPrefs keys main1 and option, decide what
 * HideAllGUIs and nextnext do on repeat presses. Picking a level ends in selectnew2, which shows
 * the loading bar.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Analytics;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;

public class GA_FREE_Demo02 : MonoBehaviour
{

	public Canvas m_Canvas;
	public GUIAnimFREE m_RightBar;
    public GUIAnimFREE m_BottomBar;
	public GUIAnimFREE m_TopBar;

	public GUIAnimFREE m_StartLeftBar;
	public GUIAnimFREE m_StartbackBar;
	public GUIAnimFREE m_StartDialogBox;


    public GUIAnimFREE m_GarrageBottomBar;
    public GUIAnimFREE m_GarrageUpperBar;
	public GUIAnimFREE m_GarragearrowBar;
    public GUIAnimFREE m_GarragespecBar;
	public GUIAnimFREE m_GarragemainBar;

	public GUIAnimFREE m_Dialog;
    public GUIAnimFREE m_Dialog1;
    public GUIAnimFREE m_Dialog2;
    public GUIAnimFREE m_Dialog3;
    public GUIAnimFREE m_Dialog4;
    public GUIAnimFREE m_Dialog5;
    public GUIAnimFREE m_Dialog6;
    public GUIAnimFREE m_Dialog7;
    public GUIAnimFREE m_Dialog8;
    public GUIAnimFREE m_Dialog9;
    public GUIAnimFREE m_Dialog10;
	public GUIAnimFREE m_Dialogwithnodraw;
	public GUIAnimFREE m_Dialogwithdraw;

	public GUIAnimFREE m_career;
    public GUIAnimFREE m_careernext;
    public GUIAnimFREE m_careernight;
    public GUIAnimFREE m_careerrain;
    public GUIAnimFREE m_careerlevel;

	public GUIAnimFREE m_upgrade;
	public GUIAnimFREE m_upgradecarcolor;
    public GUIAnimFREE m_upgradecarwheel;
    public GUIAnimFREE m_upgradesetting;
    public GUIAnimFREE m_upgradeengine;

	public GameObject levelimage;
	public GameObject trackimage;
	public GameObject levelimage1;
	public GameObject racemodeimage1;
	public GameObject trackimage1;
	public truck_selection carselection;
	public GameObject totalcoins;
	public GameObject totalcash;
	public GameObject totaldistance;
	public GameObject totaltime;


	public bool start1;
	public bool start;
	public bool track;
	public bool option;		
	public bool option2;		
	public bool option3;		
	public bool level;
	public bool main;		
    bool m_BottomLeft_IsOn;
    bool m_BottomLeft_IsOn2;
    bool m_BottomLeft_IsOn3;
    bool m_BottomLeft_IsOn4;
	int main1;
	int main2;
	int save;
	int save1;
	int count;

	public GameObject Loadingbar;

	public GameObject startthing;
	public GameObject garragething;
	public GameObject mainthing;

	public GameObject btnn;
	public GameObject btnn2;
	public AudioSource music;  
	dailygiftcontroller dailyreward;

	public GameObject ExitPanel;

	int exitcount;

	public GameObject background;
	public GameObject adpop;


	/// <summary>
	/// Static, so every instance shares one value and it keeps that value across scene loads for
	/// the rest of the session.
	/// </summary>
	public static bool adcheck = true;

	void Awake()
	{
		if (enabled == true)

		{

            // Turns off automatic animation on the shared GUIAnimSystemFREE instance before Start
            // plays the in animations itself.
            GUIAnimSystemFREE.Instance.m_AutoAnimation = false;
			// PlayerPrefs.GetInt returns 0 for a missing key, so both counters start at 0 on a
			// first run.
			main1= PlayerPrefs.GetInt("main1");
			main2= PlayerPrefs.GetInt("main2");			
		}
	}
	void Start()
	{
		// Falls back to full volume (1) when no volume has been saved.
		music.volume = PlayerPrefs.GetFloat("CurVol", 1f);
		m_RightBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        m_BottomBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		m_TopBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		main=true;
		// Clearing main1 makes HideAllGUIs take its default branch until one of the mode buttons
		// stores 2, 3 or 4.
		PlayerPrefs.SetInt("main1",0);
        StartCoroutine(MoveInTitleGameObjects());
		// With save at 0, the first HideAllGUIs press opens the mode panel instead of reading the
		// stored mode.
		save=0;
        // The canvas ignores clicks until EnableAllDemoButtons turns raycasting back on, which
        // happens after the MoveInTitleGameObjects and ShowDialog chain.
        GUIAnimSystemFREE.Instance.SetGraphicRaycasterEnable(m_Canvas, false);
		// Both calls hide any social reward button that has already been claimed, and also close
		// m_Dialog and the background.
		facetwitter();
		twitter();
		
	}

	public void Watchvideo()
	{
		// Stores Watch as 1 in PlayerPrefs before asking AdsManager to show the rewarded video.
		PlayerPrefs.SetInt("Watch", 1);
		AdsManager.Instance.ShowUnityRewardedVideo();
	}

	

	// Update is called once per frame
	void Update()
	{

		// Checked every frame, so the ad button animates and accepts taps only while the
		// "rewardedVideo" placement reports ready.
		if (Advertisement.IsReady("rewardedVideo"))
		{
			adpop.GetComponent<Animator>().enabled = true;
			adpop.GetComponent<Button>().interactable = true;
		}
		else
		{
			adpop.GetComponent<Animator>().enabled = false;
			adpop.GetComponent<Button>().interactable = false;
		}

		// Escape closes the topmost panel in the same order as back(): start, then option, option2
		// and option3. The last branch runs only when none of these is set, because start is
		// already known to be false there. In that case it shows the exit panel.
		if (Input.GetKeyUp(KeyCode.Escape))
		{
			if (start == true)
			{

				m_StartLeftBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
				m_StartDialogBox.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
				m_StartbackBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
				// EnableAllDemoButtons2 resets save to 0 before its wait, so the next HideAllGUIs
				// press reopens the mode panel.
				StartCoroutine(EnableAllDemoButtons2());
				start = false;

			}
			else if (option == true)
			{
				m_careernext.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
				StartCoroutine(startdialogboxback1());
				option = false;
				trackimage1.SetActive(false);
				trackimage.SetActive(false);
			}
			else if (option2 == true)
			{
				m_careernight.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
				StartCoroutine(startdialogboxback1());
				option2 = false;
				trackimage1.SetActive(false);
				trackimage.SetActive(false);
			}
			else if (option3 == true)
			{
				m_careerrain.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
				StartCoroutine(startdialogboxback1());
				option3 = false;
				trackimage1.SetActive(false);
				trackimage.SetActive(false);
			}
			else if (start == false)
			{
				exitcount++;
				ExitPanel.SetActive(true);
			}

		}


	}

	/// <summary>
	/// Two chained zero-wait coroutines, MoveInTitleGameObjects then ShowDialog, end with
	/// EnableAllDemoButtons re-enabling canvas clicks.
	/// </summary>
	IEnumerator MoveInTitleGameObjects()
	{
		yield return new WaitForSeconds(0.0f);
		StartCoroutine(ShowDialog());
	}

	IEnumerator ShowDialog()
	{
		yield return new WaitForSeconds(0.0f);

		// Wait a small time and enable all buttons
		StartCoroutine(EnableAllDemoButtons());

	}

	/// <summary>
	/// Handler for the play button on the main bars. It cycles the main1 field through 0, 1, 2 and
	/// back to 0. On the first press (save below 1) it slides out the right bar and opens the mode
	/// panel. Later presses reopen the panel for the stored mode, and once a loadingBar method has
	/// set count, they start nextnext. Example: after onclickselecttime stores main1 as 3 and
	/// loadingBar sets count 1 and save1 1, the next press takes case 3. It reopens the career
	/// panel, sets save to 2, and starts nextnext because save1 is at least 1.
	/// </summary>
	public void HideAllGUIs()
	{
		// Read once on entry. The value 2 comes from onclickselect, 3 from onclickselecttime and 4
		// from onclickselectrain. The value 0 (set by Start) and 5 (set by OnButton_UpperEdge8)
		// fall to default, which only logs.
		int mode=PlayerPrefs.GetInt("main1");	
		if (main == true)
		{
			main1++;
			if (main1 >2)
			{
				main1 = 0;
			}
			// save is below 1 only after Start or after EnableAllDemoButtons2, that is, while the
			// mode panel is closed.
			if (save < 1)
			{
				m_RightBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
				StartCoroutine(onnewpanelstart());
				racemodeimage1.SetActive(true);
				// Any value of 1 or more sends later presses to the switch on the stored mode.
				save = 4;

			}
			else if (save >= 1)
			{	print(mode+ " case");
				switch (mode)
				{
					case 2:
						m_StartDialogBox.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
						StartCoroutine(selectnight());
						levelimage1.SetActive(false);
						trackimage1.SetActive(true);
						save = 1;
						// count is nonzero only after loadingBar, loadingBar2 or loadingBar3 has
						// run. A save1 below 1 replays the panel and sets save1 to 5; otherwise
						// nextnext starts loading.
						if (count >= 1)
						{
							print(save1 + " save1 case 2");
							if (save1 < 1)
							{
								m_StartDialogBox.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
								StartCoroutine(selectnight());
								save1 = 5;

							}


							else if (save1 >= 1)

							{
								StartCoroutine(nextnext());
							}

						}
						break;
					case 3:
						m_StartDialogBox.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
						StartCoroutine(selectnew());
						levelimage1.SetActive(false);
						trackimage1.SetActive(true);
						save = 2;
						if (count >= 1)
						{
							print(save1 + " save1 case 3");
							if (save1 < 1)
							{
								m_StartDialogBox.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
								StartCoroutine(selectnew());
								save1 = 5;

							}


							else if (save1 >= 1)

							{
								StartCoroutine(nextnext());
							}

						}
						print(save + " case 4:");

						break;
                    case 4:
                        m_StartDialogBox.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);

						StartCoroutine(selectrain());
						levelimage1.SetActive(false);
						trackimage1.SetActive(true);
						save = 2;
						if (count >= 1)
						{
							print(save1 + " save1 case 3");
							if (save1 < 1)
							{
								m_StartDialogBox.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
								StartCoroutine(selectrain());
								save1 = 5;

							}


							else if (save1 >= 1)

							{
								StartCoroutine(nextnext());
							}

						}
						print(save + " case 3:");


						break;
                    default:
						Debug.Log(" default case ha");
						break;


				}
                
			}




	}
	}

	/// <summary>
	/// Slides out both main bars; garragepanelstart brings the garage panels in on a later frame.
	/// </summary>
	public void GarrageButton()
	{

		m_RightBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		m_BottomBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		StartCoroutine(garragepanelstart());

	}
	IEnumerator garragepanelstart()
	{
		yield return new WaitForSeconds(0.0f);
		m_GarragemainBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		m_GarrageBottomBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		m_GarrageUpperBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);

        // OnlySelf animates m_upgrade without its children, unlike the SelfAndChildren calls
        // around it.
        m_upgrade.PlayInAnims(GUIAnimSystemFREE.eGUIMove.OnlySelf);
		m_GarragearrowBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        m_GarragespecBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
	}
	IEnumerator onnewpanelstart()
	{
		yield return new WaitForSeconds(0.0f);
		m_StartLeftBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		m_StartDialogBox.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		m_StartbackBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		// Setting start makes the first branch of back and Escape close these three panels.
		start = true;
		start1 = true;
	}
    /// <summary>
    /// Same as onnewpanelstart, but it also restores the bottom bar (removed by GarrageButton) and
    /// shows racemodeimage1, because it is entered from the garage.
    /// </summary>
    IEnumerator onnewgarragepanelstart()
    {
        yield return new WaitForSeconds(0.0f);
        m_StartLeftBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        m_StartDialogBox.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        m_StartbackBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        m_BottomBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        
        racemodeimage1.SetActive(true);
        start = true;
        start1 = true;
    }






    IEnumerator EnableAllDemoButtons()
	{
		yield return new WaitForSeconds(0.0f);
		// Re-enables the canvas raycasting that Start switched off.
		GUIAnimSystemFREE.Instance.SetGraphicRaycasterEnable(m_Canvas, true);
	}
	/// <summary>
	/// Return path from the garage: both main bars come back because GarrageButton slid both out.
	/// </summary>
	IEnumerator EnableAllDemoButtons1()
	{
		yield return new WaitForSeconds(0.0f);
		m_RightBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        m_BottomBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        main = true;
	}
	/// <summary>
	/// Return path from the mode panel: only the right bar comes back, matching the single bar that
	/// HideAllGUIs slid out.
	/// </summary>
	IEnumerator EnableAllDemoButtons2()
	{
		save = 0;
		yield return new WaitForSeconds(0.0f);
		m_RightBar.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		racemodeimage1.SetActive(false);
		main = true;
		}


	/// <summary>
	/// Like startdialogboxback1, but it also clears save1, so the next count-guarded HideAllGUIs
	/// press replays the panel instead of starting nextnext.
	/// </summary>
	IEnumerator startdialogboxback()
	{
		yield return new WaitForSeconds(0.0f);
		m_StartDialogBox.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		start = true;
		print(save1);
		save1 = 0;
	}
	IEnumerator startdialogboxback1()
	{
		yield return new WaitForSeconds(0.0f);
		m_StartDialogBox.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		// start is set again so the next back closes the whole mode panel.
		start = true;
	}

	/// <summary>
	/// Blocks every button through GUIAnimSystemFREE for DisableTime seconds, then unblocks them
	/// all.
	/// </summary>
	IEnumerator DisableAllButtonsForSeconds(float DisableTime)
	{
		// Disable all Buttons
		GUIAnimSystemFREE.Instance.EnableAllButtons(false);
		yield return new WaitForSeconds(DisableTime);
		GUIAnimSystemFREE.Instance.EnableAllButtons(true);
	}

	public void backgarrage()
	{
		// Plays out the same six garage panels that garragepanelstart brought in, with the same
		// OnlySelf mode for m_upgrade.
		m_GarragemainBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		m_GarrageBottomBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        m_upgrade.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.OnlySelf);
        m_GarrageUpperBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		m_GarragearrowBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        m_GarragespecBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);

        StartCoroutine(EnableAllDemoButtons1());
        // Runs after the garage out animations and the coroutine have been started.
        carselection.back();



    }
    /// <summary>
    /// Same unwinding as the Escape key, but it has no exit-panel fallback, so it does nothing when
    /// no panel flag is set.
    /// </summary>
    public void back()
    {
        if (start == true)
        {
            m_StartLeftBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
            m_StartDialogBox.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
            m_StartbackBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
            StartCoroutine(EnableAllDemoButtons2());
            start = false;
			print("start back");
        }
        else if (option == true)
        {
            m_careernext.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
            StartCoroutine(startdialogboxback1());
            option = false;
            trackimage1.SetActive(false);
            trackimage.SetActive(false);
			print(save1+" option back");
        }
        else if (option2 == true)
        {
            m_careernight.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
            StartCoroutine(startdialogboxback1());
            option2 = false;

            trackimage1.SetActive(false);
            trackimage.SetActive(false);
			print(save1 + " option back");
		}
        else if (option3 == true)
        {
            m_careerrain.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
            StartCoroutine(startdialogboxback1());
            option3 = false;
            trackimage1.SetActive(false);
            trackimage.SetActive(false);
			print(save1 + " option back");
		}

    }
	public void garragestartbutton()
	{
		m_GarragemainBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		m_GarrageBottomBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        m_upgrade.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.OnlySelf);
        m_GarrageUpperBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		m_GarragearrowBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        m_GarragespecBar.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);

		// Leaves the garage straight into the mode panel. The right bar stays out until back
		// restores it through EnableAllDemoButtons2.
		StartCoroutine(onnewgarragepanelstart());
		carselection.back();
	}

	public void onclickselect()
	{
		// Acts only when freeRide is 1. It stores main1 as 2 so HideAllGUIs reopens this panel,
		// and option as 1 so nextnext takes case 1.
		if(PlayerPrefs.GetInt("freeRide")==1)
		{
			levelimage1.SetActive(false);
			trackimage1.SetActive(true);
			m_StartDialogBox.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
			StartCoroutine(selectnight());
			PlayerPrefs.SetInt("main1",2);
			PlayerPrefs.SetInt("option",1);
			save = 1;
		}

	}

	/// <summary>
	/// Has no unlock check, unlike the other two mode buttons. It stores main1 as 3 and option as
	/// 2.
	/// </summary>
	public void onclickselecttime()
	{
		levelimage1.SetActive(false);
		trackimage1.SetActive(true);
		m_StartDialogBox.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		StartCoroutine(selectnew());
		PlayerPrefs.SetInt("main1",3);
		PlayerPrefs.SetInt("option",2);
		save = 2;
	}

	public void onclickselectrain()
	{
		// Gated on freeRain being 1. It stores main1 as 4 and option as 3.
		if(PlayerPrefs.GetInt("freeRain")==1)
		{
		levelimage1.SetActive(false);
		trackimage1.SetActive(true);
		m_StartDialogBox.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		StartCoroutine(selectrain());
		PlayerPrefs.SetInt("main1",4);
		PlayerPrefs.SetInt("option",3);
		save = 2;
		}
	}


	/// <summary>
	/// selectnew, selectnight and selectrain each open their own panel and raise their own flag
	/// (option, option2 or option3). They clear start, so back closes that panel before the mode
	/// dialog.
	/// </summary>
	IEnumerator selectnew()
	{
		yield return new WaitForSeconds(0.0f);
		m_careernext.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		option = true;
		start = false;

	}
	IEnumerator selectnight()
	{
		yield return new WaitForSeconds(0.0f);
		m_careernight.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		option2 = true;
		start = false;

	}
	IEnumerator selectrain()
	{
		yield return new WaitForSeconds(0.0f);
		m_careerrain.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		option3 = true;
		start = false;
	}

	/// <summary>
	/// Starts loading the level chosen on the second press. The switch reads the PlayerPrefs option
	/// key, and every case plays m_careernext out, starts selectnew2 and sets save1 to option plus
	/// 1: option 1 gives 2, 2 gives 3 and 3 gives 4. main2 cycles through 0, 1, 2.
	/// </summary>
	IEnumerator nextnext()
	{
		print(save1+"save 1");
		print("yaha aa gyea ha");
		yield return new WaitForSeconds(0.0f);
		// This local int hides the bool field option inside this method.
		int option = PlayerPrefs.GetInt("option");
		main2++;
		if (main2 > 2)
		{
			main2 = 0;
		}
		print(option + " case 2");
			switch (option)
			{
			case 1:
				m_careernext.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
				StartCoroutine(selectnew2());
				Debug.Log("yeh 1 chal rha ha");
				save1 = 2;
				break;
			case 2:
				m_careernext.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
				StartCoroutine(selectnew2());
				save1 = 3;
				Debug.Log("yeh 2 chal rha ha");

				break;
			case 3:
				m_careernext.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
				StartCoroutine(selectnew2());
				save1 = 4;
				Debug.Log("yeh 3 chal rha ha");

				break;
			default:
				Debug.Log("2nd switch ka default ha");
				break;
		}
	}
	IEnumerator selectnew2()
	{
		yield return new WaitForSeconds(0.0f);
		// Shows the loading bar and sends the "Menu_Ended" analytics event.
		Loadingbar.SetActive(true);
		
		Analytics.CustomEvent("Menu_Ended");
			print(PlayerPrefs.GetInt("truckSelected"));
			// Writes 1 only when truckSelected is missing, so an existing choice is kept. The
			// print above shows 0 for a missing key.
			if(!PlayerPrefs.HasKey("truckSelected"))
			{
				PlayerPrefs.SetInt("truckSelected",1);
			}
	}

	/// <summary>
	/// Opens m_careerlevel and raises level, clearing start like the other panel openers.
	/// </summary>
	IEnumerator selectnew3()
	{
		yield return new WaitForSeconds(0.0f);
        m_careerlevel.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        level = true;
		start = false;
		
	}

	
	/// <summary>
	/// Each OnButton_UpperEdgeN opens m_DialogN over the dimming background, and the matching
	/// OnDialogButtonN closes it again.
	/// </summary>
	public void OnButton_UpperEdge()
	{
		background.SetActive(true);
		m_Dialog.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);

	}
	public void OnButton_UpperEdge1()
	{
		background.SetActive(true);
		m_Dialog1.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
	}
	public void OnButton_UpperEdge2()
	{
		background.SetActive(true);
		m_Dialog2.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
	}
	public void OnButton_UpperEdge3()
	{
		background.SetActive(true);
		m_Dialog3.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);		
	}
	public void OnButton_UpperEdge4()
	{
		background.SetActive(true);
		m_Dialog4.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);		
	}
	public void OnButton_UpperEdge5()
	{
		background.SetActive(true);
		m_Dialog5.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
	}
	public void OnButton_UpperEdge6()
	{
		background.SetActive(true);
		m_Dialog6.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
	}
	public void OnButton_UpperEdge7()
	{
		background.SetActive(true);
		m_Dialog7.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
	}
	/// <summary>
	/// Unlike the other openers, it leaves the background off, hides both images and stores main1
	/// as 5, which HideAllGUIs treats as its default case.
	/// </summary>
	public void OnButton_UpperEdge8()
	{
		levelimage.SetActive(false);
		trackimage.SetActive(false);
		m_Dialog8.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		PlayerPrefs.SetInt("main1", 5);
	}
	public void OnButton_UpperEdge9()
	{
		background.SetActive(true);
		m_Dialog9.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
	}
	public void OnButton_UpperEdge10()
	{
		background.SetActive(true);
		m_Dialog10.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
	}
	public void OnDialogButton()
	{
		m_Dialog.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);

	}
	public void OnDialogButton1()
	{
		m_Dialog1.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);

	}
	public void OnDialogButton2()
	{
		m_Dialog2.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		// Also plays m_Dialog1 out, so one press closes both popups.
		m_Dialog1.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);


	}
	public void OnDialogButton3()
	{
		m_Dialog3.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);

	}
	public void OnDialogButton4()
	{
		m_Dialog4.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);

	}
	public void OnDialogButton5()
	{
		m_Dialog5.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);
	}
	public void OnDialogButton6()
	{
		m_Dialog6.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);

	}
	public void OnDialogButton7()
	{
		m_Dialog7.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);

	}
	public void OnDialogButton8()
	{
		m_Dialog8.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);

	}
	public void OnDialogButton9()
	{
		m_Dialog9.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);

	}
	public void OnDialogButton10()
	{
		m_Dialog10.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);

	}



	/// <summary>
	/// Picks the first level. Setting count and save1 to 1 makes later HideAllGUIs presses run
	/// nextnext. option 1 makes nextnext set save1 to 2.
	/// </summary>
	public void loadingBar()
	{
		levelimage.SetActive(false);
		trackimage.SetActive(true);
		levelimage1.SetActive(false);
		trackimage1.SetActive(true);
		PlayerPrefs.SetInt("option", 1);
		count=1;
		save1=1;
		print(count + " count");
		m_careernext.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		StartCoroutine(selectnew2());
	}

	public void loadingBar2()
	{
		// Runs only when sunset is 1, storing option 2 and count 2.
		if(PlayerPrefs.GetInt("sunset")==1)
		{
		levelimage.SetActive(false);
		trackimage.SetActive(true);
		levelimage1.SetActive(false);
		trackimage1.SetActive(true);
		PlayerPrefs.SetInt("option", 2);
		count=2;
		save1=2;
		m_careernext.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		StartCoroutine(selectnew2());
		}
	}

	public void loadingBar3()
	{
		// Runs only when night is 1, storing option 3 and count 3.
		if(PlayerPrefs.GetInt("night")==1)
		{
		levelimage.SetActive(false);
		trackimage.SetActive(true);
		levelimage1.SetActive(false);
		trackimage1.SetActive(true);
		PlayerPrefs.SetInt("option", 3);
		count = 3;
		save1 = 3;
		m_careernext.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		StartCoroutine(selectnew2());
		}
	}



	public void facebookpage()
	{
		Application.OpenURL("https://www.facebook.com/examplegamesstudio");
		// Adds 250 to totalCash on each call, for example 1000 becomes 1250. Storing
		// facebookselect lets facetwitter hide btnn straight away.
		PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") + 250);
		PlayerPrefs.SetInt("facebookselect", 1);
		carselection.UI_text();
		facetwitter();

	}
	public void twitterpage()
	{
		Application.OpenURL("https://twitter.com/examplegames_dev");
		// Adds 100 to totalCash, for example 1250 becomes 1350. twitterselect then hides btnn2.
		PlayerPrefs.SetInt("totalCash", PlayerPrefs.GetInt("totalCash") + 100);
		PlayerPrefs.SetInt("twitterselect", 1);
		carselection.UI_text();
		twitter();

	}
	/// <summary>
	/// Also closes m_Dialog and the background on every call, including the call from Start.
	/// </summary>
	void facetwitter()
	{
		if (PlayerPrefs.GetInt("facebookselect") == 1)
		{
			btnn.SetActive(false);
		}
		m_Dialog.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);
	}
	void twitter()
	{
		if (PlayerPrefs.GetInt("twitterselect") == 1)
		{
			btnn2.SetActive(false);
		}
		m_Dialog.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		background.SetActive(false);
	}

	public void withdraw()
	{
		m_Dialogwithdraw.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		Debug.Log("dialog withdraw");
	}
	public void onyes()
	{
		// Stores privacy as 0 before the application quits.
		PlayerPrefs.SetInt("privacy", 0);
		Application.Quit();
	}
	public void onno()
	{
		m_Dialogwithdraw.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		Debug.Log("dialog withdraw out");
	}
	public void withnodraw()
	{
		m_Dialogwithnodraw.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		Debug.Log("dialog withnodraw");
	}
	public void onyess()
	{
		Application.OpenURL("https://games.example/privacypolicy");
	}
	public void onnoo()
	{
		m_Dialogwithnodraw.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
		Debug.Log("dialog withnodraw out");
	}
    public void onMOREGAMEYES()
    {
        // Opens the store page, then closes dialog 5 and its background.
        Application.OpenURL("https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID");
        m_Dialog5.PlayOutAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
        background.SetActive(false);
    }

	public void OnNoexit()
	{
		ExitPanel.SetActive(false);
	}
	public void OnYesexit()
	{
		Application.Quit();
	}

	public void rewarddaily()
	{
		StartCoroutine(rewardd());
	}

	IEnumerator rewardd()
	{
		// Waits half a second before m_Dialog2 slides in.
		yield return new WaitForSeconds(0.5f);
		m_Dialog2.PlayInAnims(GUIAnimSystemFREE.eGUIMove.SelfAndChildren);
	}


}
