/*
 * Runs one level scene's game flow from stored preferences. Awake picks the vehicle from
 * truckSelected. Start then reads option (1 night, 2 day, 3 rain) to choose which stored level
 * number applies, activates that level object, places the vehicle at its spawn, aims the arrow at
 * the tagged start and end points, and sets skybox and controls. The public handlers switch
 * panels, audio and timeScale. Pausing, failing and completing all freeze time through the delayed
 * stopTime, and each resume, restart and next-level path sets timeScale back to 1.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.Analytics;

public class PanalManager: MonoBehaviour {
/// <summary>
/// pause starts true and is false while the pause menu is open; resume always holds the opposite
/// value, set in OnPause and OnResume.
/// </summary>
public bool pause = true;
public bool resume;
public GameObject Play_panal;
public GameObject pausemenu_panal;
public GameObject TimeUp;
public GameObject LevelFailed;
public GameObject LevelComplete;
public GameObject LoadingImage;
public GameObject LoadingImagerestart;
public Timer gameTime;
/// <summary>
/// Level number for the current mode, read in Start from levelNight, level or levelRain by option.
/// It stays 0 when option is none of 1 to 3, so open_level activates no level and levelcomplete
/// sends no completion event.
/// </summary>
int level_loaded;
/// <summary>
/// Only when stage is 1 does levelcomplete unlock the next level, show the complete panel and send
/// analytics.
/// </summary>
public int stage;
public GameObject level_1;
public GameObject level_2;
public GameObject level_3;
public GameObject level_4;
public GameObject level_5;
public GameObject level_6;
public GameObject level_7;
public GameObject level_8;
public GameObject level_9;
public GameObject level_10;

/// <summary>
/// Found by the Timer tag in Start and disabled by levelcomplete; the public gameTime field is the
/// one Update polls.
/// </summary>
Timer time;
public GameObject steering_controls;
public GameObject arrow_controls;
public int scorepoint;
public Text ScoreText;
public Text timeup;
public int car;

    AudioSource source;
    RCC_Settings rcc;
    public GameObject wheel;
    bool rectads;
    public Material[] otherskybox;
    GameObject StartPointArrow;
    GameObject EndPointArrow;
    public ArrowDirection Arrow;
    public GameObject light_on;
    public GameObject directionallight;
    public GameObject rain;

RCC_CarControllerV3 v;

    /// <summary>
    /// Spawn markers indexed by level number minus one: level 1 uses position_1[0], level 10 uses
    /// position_1[9].
    /// </summary>
    public GameObject[] position_1;

    /// <summary>
    /// OpenCar activates the entry at truckSelected minus one and stores that index in i for
    /// open_level.
    /// </summary>
    public GameObject[] mainCar;
    int i ;

    /// <summary>
    /// Runs before Start, so i is already set when open_level places the car.
    /// </summary>
    void Awake(){
        OpenCar ();
    }
    void Start( ) {
  // sound is stored as 2 during play and as 1 while paused, failed or at the end of a run.
  PlayerPrefs.SetInt ("sound", 2);

    // Each mode keeps its own stored level number, so option decides which key supplies
    // level_loaded.
    if (PlayerPrefs.GetInt ("option") == 1) {
        level_loaded = PlayerPrefs.GetInt ("levelNight");
    }
    if (PlayerPrefs.GetInt ("option") == 2) {
            level_loaded = PlayerPrefs.GetInt ("level");
        }
    if (PlayerPrefs.GetInt ("option") == 3) {
        level_loaded = PlayerPrefs.GetInt ("levelRain");
    }
    // Needs an object named RCCCanvas with an AudioSource; the panel handlers below re-enable and
    // replay this same source.
    source = GameObject.Find ("RCCCanvas").GetComponent<AudioSource> ();
    source.volume = PlayerPrefs.GetFloat ("CurVol");
		// Plays at a quarter of the stored CurVol, e.g. CurVol 0.8 gives volume 0.2.
		source.volume = source.volume *0.25f;
        source.Play ();



        // Must run before the tag lookups below. FindGameObjectWithTag only returns active
        // objects, so tagged points inside the chosen level are found only after open_level has
        // activated it.
        open_level ();

    Arrow.target = GameObject.FindGameObjectWithTag ("StartPoint").transform;
    Arrow.target_1= GameObject.FindGameObjectWithTag ("EndPoint").transform;

    time = GameObject.FindGameObjectWithTag("Timer").GetComponent<Timer>();
    v = GameObject.FindGameObjectWithTag("Car").GetComponent<RCC_CarControllerV3>();

    skybox_selection ();

    // control 1 restores the steering-wheel layout and 2 the touch layout; any other value leaves
    // the control objects as the scene has them.
    if (PlayerPrefs.GetInt ("control") == 1) {
        
        stering_on ();

        } else if (PlayerPrefs.GetInt ("control") == 2) {
          
        arrow_on ();
      
        }


    }

    void Update(){
	// Checked every frame, so once the timer reaches zero the time-up panel is forced on and the
	// play panel off on each frame.
	if (gameTime.gameTimer <= 0) {
      			 TimeUp.SetActive (true);
        		Play_panal.SetActive (false);		
		}
	}

/// <summary>
/// Shows the pause menu, hides both control sets and schedules stopTime. Invoke counts scaled time,
/// so the freeze lands 0.1 s of game time after the call.
/// </summary>
public void OnPause(){
PlayerPrefs.SetInt ("sound", 1);
		pausemenu_panal.SetActive (true);
		Play_panal.SetActive (false);
        source.enabled = true;
        source.Play ();

	pause = false;
        resume = true;
        steering_controls.SetActive (false);
        arrow_controls.SetActive (false);
       Invoke("stopTime",0.1f);
	}
    /// <summary>
    /// Invoked with a 0.1 s delay by OnPause, levelFailed and levelcomplete, so each freezes the
    /// game shortly after the call rather than at once.
    /// </summary>
    void stopTime(){

        Time.timeScale = 0;
    }
/// <summary>
/// Undoes OnPause: timeScale goes back to 1 and both control sets are shown again.
/// </summary>
public void OnResume(){
PlayerPrefs.SetInt ("sound", 2);
	Time.timeScale = 1;
        source.enabled = true;
        source.Play ();
		pausemenu_panal.SetActive (false);
		Play_panal.SetActive (true);
		pause = true;
		resume = false;
        steering_controls.SetActive (true);
        arrow_controls.SetActive (true);
	}
/// <summary>
/// Application.LoadLevel completes at the end of the frame, so the reset after it still runs.
/// timeScale carries across scene loads, so without this reset a paused game would reach the menu
/// with time stopped.
/// </summary>
public void OnMenu(){
     source.enabled = true;
        source.Play ();
		Application.LoadLevel ("Main menu");
		Time.timeScale = 1;
	}





public void Skip(){
	    AdsManager.Instance.ShowUnityRewardedVideo ();
    }
/// <summary>
/// Shows arrow_controls and the wheel, hides steering_controls and switches RCC to the
/// steering-wheel controller. It saves control 1 so the next Start restores this layout.
/// </summary>
public void stering_on(){
        arrow_controls.SetActive (true);
        steering_controls.SetActive (false);
        RCC.SetMobileController (RCC_Settings.MobileController.SteeringWheel);
        wheel.SetActive (true);
        PlayerPrefs.SetInt ("control", 1);
    }
    /// <summary>
    /// Mirror of stering_on: it hides arrow_controls and the wheel, shows steering_controls,
    /// selects RCC touch-screen input and saves control 2.
    /// </summary>
    public void arrow_on(){
        arrow_controls.SetActive (false);
        RCC.SetMobileController (RCC_Settings.MobileController.TouchScreen);
        steering_controls.SetActive (true);
        wheel.SetActive (false);
        PlayerPrefs.SetInt ("control", 2);

    }
/// <summary>
/// Adds 5 to both the run score and the saved totalCash, e.g. score 10 and totalCash 120 become 15
/// and 125.
/// </summary>
public void scorAdd(){
    scorepoint = scorepoint + 5;
    ScoreText.text = scorepoint.ToString ();
    PlayerPrefs.SetInt ("totalCash", PlayerPrefs.GetInt ("totalCash") + 5);

	
	}

    /// <summary>
    /// Runs synchronously up to the yield when started, so timeScale is already 1 and the restart
    /// image is shown before Restart returns. WaitForSeconds(0) resumes on a later frame, then
    /// restores the play panel and sets ArrowDirection.collide to true.
    /// </summary>
    IEnumerator play_Restart(){
		

       

           
            Time.timeScale = 1;

            LoadingImagerestart.SetActive (true);
            LevelFailed.SetActive (false);
		TimeUp.SetActive (false); 	
            pausemenu_panal.SetActive (false);
        steering_controls.SetActive (false);
        arrow_controls.SetActive (false);

            yield return new WaitForSeconds (0);
            Play_panal.SetActive (true);
		
        ArrowDirection.collide =true;
       
	}

    /// <summary>
    /// Unlike Restart_Night and Restart_Rain, this path shows LoadingImagerestart, sets
    /// ArrowDirection.collide and requests an interstitial from AdsManager.
    /// </summary>
    public void Restart () {
        
        source.enabled = true;
        source.Play ();
        StartCoroutine (play_Restart ());
        LevelComplete.SetActive (false);
        AdsManager.Instance.ShowHeyzapInterstitial ();
    }
	/// <summary>
	/// Freezes time through stopTime and shows the TimeUp panel, the same one Update shows when the
	/// timer runs out.
	/// </summary>
	public void levelFailed()
	{       PlayerPrefs.SetInt ("sound", 1);
                    
    Invoke("stopTime",0.1f);
   
    // The failure event names the first of level_1 to level_10 that is active in the hierarchy,
    // checked in order, and no event is sent if none is active. levelcomplete instead picks its
    // event from level_loaded.
    if (level_1.activeInHierarchy) {
        Analytics.CustomEvent ("Level_1_Failed");
    } else if (level_2.activeInHierarchy) {
        Analytics.CustomEvent ("Level_2_Failed");
    } else if (level_3.activeInHierarchy) {
        Analytics.CustomEvent ("Level_3_Failed");
    } else if (level_4.activeInHierarchy) {
        Analytics.CustomEvent ("Level_4_Failed");
    } else if (level_5.activeInHierarchy) {
        Analytics.CustomEvent ("Level_5_Failed");
    } else if (level_6.activeInHierarchy) {
        Analytics.CustomEvent ("Level_6_Failed");
    } else if (level_7.activeInHierarchy) {
        Analytics.CustomEvent ("Level_7_Failed");
    } else if (level_8.activeInHierarchy) {
        Analytics.CustomEvent ("Level_8_Failed");
    } else if (level_9.activeInHierarchy) {
        Analytics.CustomEvent ("Level_9_Failed");
    } else if (level_10.activeInHierarchy) {
        Analytics.CustomEvent ("Level_10_Failed");
    }

        if (!rectads) {
            rectads = true;
        } 
        TimeUp.SetActive (true);
		Play_panal.SetActive (false);
		
	}
	public void levelcomplete()
	{
        
		
            Invoke("stopTime",0.1f);

        if (!rectads) {
            rectads = true;
        }

        // The mode's unlock key only rises, because Max keeps the larger of the stored unlock and
        // the next level. For example, finishing day level 4 with un_lock 3 stores 5, and with
        // un_lock 7 keeps 7.
        if (stage == 1) {
            if(PlayerPrefs.GetInt("option") == 2){
				// Reads the stored level key, not level_loaded; after next_level_Day the key is
				// already one ahead of level_loaded.
				int level =PlayerPrefs.GetInt("level");
				PlayerPrefs.SetInt("un_lock",Mathf.Max(PlayerPrefs.GetInt("un_lock"),level+1));
			}else if(PlayerPrefs.GetInt("option") == 1){
				int level =PlayerPrefs.GetInt("levelNight");
				PlayerPrefs.SetInt("un_lock_Night",Mathf.Max(PlayerPrefs.GetInt("un_lock_Night"),level+1));
                    print(level);
			}  else if(PlayerPrefs.GetInt("option") == 3){
				int level =PlayerPrefs.GetInt("levelRain");
				PlayerPrefs.SetInt("un_lock_Rain",Mathf.Max(PlayerPrefs.GetInt("un_lock_Rain"),level+1));
			} 
		
                  
            LevelComplete.SetActive (true);
			Play_panal.SetActive (false);
            // Disabling the Timer component stops Unity from calling its Update.
            time.enabled = false;
		
	     // The completion event is keyed by level_loaded, and values outside 1 to 10 send nothing.
	     if(level_loaded == 1){
		  Analytics.CustomEvent ("Level_1_Completed");
	     }else if(level_loaded == 2){
		 Analytics.CustomEvent ("Level_2_Completed");
	     }else if(level_loaded == 3){
		 Analytics.CustomEvent ("Level_3_Completed");
	     }else if(level_loaded == 4){
		 Analytics.CustomEvent ("Level_4_Completed");
	     }else if(level_loaded == 5){
		 Analytics.CustomEvent ("Level_5_Completed");
	     }else if(level_loaded == 6){
		 Analytics.CustomEvent ("Level_6_Completed");
	     }else if(level_loaded == 7){
		 Analytics.CustomEvent ("Level_7_Completed");
	     }else if(level_loaded == 8){
		 Analytics.CustomEvent ("Level_8_Completed");
         }else if(level_loaded == 9){
		 Analytics.CustomEvent ("Level_9_Completed");
	     }else if(level_loaded == 10){
		 Analytics.CustomEvent ("Level_10_Completed");
	     }
        }
    }
     /// <summary>
     /// Same reset as play_Restart, but it shows LoadingImage and leaves ArrowDirection.collide
     /// unchanged.
     /// </summary>
     IEnumerator play_Restart_Night(){
            Time.timeScale = 1;
		

                				
          
            LoadingImage.SetActive (true);
            LevelFailed.SetActive (false);
            pausemenu_panal.SetActive (false);
		TimeUp.SetActive (false);  
		 steering_controls.SetActive (false);
        arrow_controls.SetActive (false);
            yield return new WaitForSeconds (0);
            Play_panal.SetActive (true);	
		
	}
    /// <summary>
    /// Replays the source, starts the night reset and hides the complete panel; no ad is requested
    /// here.
    /// </summary>
    public void Restart_Night(){
       
        source.enabled = true;
        source.Play ();
        StartCoroutine (play_Restart_Night ());
        LevelComplete.SetActive (false);
        
	}
    IEnumerator play_Restart_Rain(){
		
                				
        Time.timeScale = 1;
		
          
            LoadingImage.SetActive (true);
            LevelFailed.SetActive (false);
            pausemenu_panal.SetActive (false);
		TimeUp.SetActive (false); 
		 steering_controls.SetActive (false);
        arrow_controls.SetActive (false);
            yield return new WaitForSeconds (0);
            Play_panal.SetActive (true);
		
	}
    public void Restart_Rain(){
       
        source.enabled = true;
        source.Play ();
        StartCoroutine (play_Restart_Rain ());
        LevelComplete.SetActive (false);
        
	}
    /// <summary>
    /// Saves the next day level number before the coroutine runs, e.g. level_loaded 3 stores level
    /// 4; level_loaded itself is left as it was.
    /// </summary>
    public void next_level_Day(){
		PlayerPrefs.SetInt ("sound", 2);
        PlayerPrefs.SetInt("level",level_loaded + 1);
        source.enabled = true;
        source.Play ();
        StartCoroutine (NEXT_LEVEL ());
	}
    /// <summary>
    /// Restores timeScale, requests a Unity ad and swaps to the loading image. The arrow re-targets
    /// whatever objects carry the StartPoint and EndPoint tags at this moment.
    /// </summary>
    IEnumerator NEXT_LEVEL(){
        Time.timeScale = 1;
        AdsManager.Instance.ShowUnityAds ();
        LoadingImage.SetActive (true);
        LevelFailed.SetActive (false);
        pausemenu_panal.SetActive (false);
        TimeUp.SetActive (false);
        steering_controls.SetActive (false);
        arrow_controls.SetActive (false);
        Arrow.target = GameObject.FindGameObjectWithTag ("StartPoint").transform;
        Arrow.target_1 = GameObject.FindGameObjectWithTag ("EndPoint").transform;
        yield return new WaitForSeconds (0);
        print("day");
    }
    /// <summary>
    /// Night counterpart of next_level_Day: it writes levelNight as level_loaded plus one.
    /// </summary>
    public void next_level_Night(){
		PlayerPrefs.SetInt ("sound", 2);
        PlayerPrefs.SetInt("levelNight", level_loaded + 1);
     
        source.enabled = true;
        source.Play ();
        StartCoroutine (NEXT_LEVEL_Night ());
    }
    IEnumerator NEXT_LEVEL_Night(){
        Time.timeScale = 1;
        AdsManager.Instance.ShowUnityAds ();
        LoadingImage.SetActive (true);
        LevelFailed.SetActive (false);
        pausemenu_panal.SetActive (false);
        TimeUp.SetActive (false);
        steering_controls.SetActive (false);
        arrow_controls.SetActive (false);
        Arrow.target = GameObject.FindGameObjectWithTag ("StartPoint").transform;
        Arrow.target_1 = GameObject.FindGameObjectWithTag ("EndPoint").transform;
        yield return new WaitForSeconds (0);
        print("night");

    }
    /// <summary>
    /// Rain counterpart of next_level_Day: it writes levelRain as level_loaded plus one.
    /// </summary>
    public void next_level_Rain(){
	PlayerPrefs.SetInt ("sound", 2);
        PlayerPrefs.SetInt("levelRain",level_loaded + 1);
        source.enabled = true;
        source.Play ();

        StartCoroutine (NEXT_LEVEL_Rain ());
     }
    IEnumerator NEXT_LEVEL_Rain(){
        Time.timeScale = 1;
        AdsManager.Instance.ShowUnityAds ();
        LoadingImage.SetActive (true);
        LevelFailed.SetActive (false);
        pausemenu_panal.SetActive (false);
        TimeUp.SetActive (false);
        steering_controls.SetActive (false);
        arrow_controls.SetActive (false);
        Arrow.target = GameObject.FindGameObjectWithTag ("StartPoint").transform;
        Arrow.target_1 = GameObject.FindGameObjectWithTag ("EndPoint").transform;
        yield return new WaitForSeconds (0);
        print("rain");

    }

    /// <summary>
    /// Activates the level object for level_loaded and copies the position and rotation of
    /// position_1[level_loaded - 1] onto mainCar[i]. At most one branch matches, and values outside
    /// 1 to 10 change nothing.
    /// </summary>
    public void open_level(){

        if (level_loaded == 1) {

            level_1.SetActive (true);

			mainCar[i].transform.position = new Vector3 (position_1[0].transform.position.x, position_1[0].transform.position.y,  position_1[0].transform.position.z);
            mainCar[i].transform.eulerAngles = new Vector3 (position_1[0].transform.eulerAngles.x, position_1[0].transform.eulerAngles.y, position_1[0].transform.eulerAngles.z);
        }
        if (level_loaded == 2) {

            level_2.SetActive (true);

			mainCar[i].transform.position = new Vector3 (position_1[1].transform.position.x, position_1[1].transform.position.y, position_1[1].transform.position.z);
            mainCar[i].transform.eulerAngles = new Vector3 (position_1[1].transform.eulerAngles.x, position_1[1].transform.eulerAngles.y, position_1[1].transform.eulerAngles.z);

        }
        if (level_loaded == 3) {

            level_3.SetActive (true);

			mainCar[i].transform.position = new Vector3 (position_1[2].transform.position.x, position_1[2].transform.position.y, position_1[2].transform.position.z);
            mainCar[i].transform.eulerAngles = new Vector3 (position_1[2].transform.eulerAngles.x, position_1[2].transform.eulerAngles.y, position_1[2].transform.eulerAngles.z);

        }
        if (level_loaded == 4) {

            level_4.SetActive (true);

			mainCar[i].transform.position = new Vector3 (position_1[3].transform.position.x, position_1[3].transform.position.y, position_1[3].transform.position.z);
            mainCar[i].transform.eulerAngles = new Vector3 (position_1[3].transform.eulerAngles.x, position_1[3].transform.eulerAngles.y, position_1[3].transform.eulerAngles.z);
        }
        if (level_loaded == 5) {

            level_5.SetActive (true);

			mainCar[i].transform.position = new Vector3 (position_1[4].transform.position.x, position_1[4].transform.position.y, position_1[4].transform.position.z);
            mainCar[i].transform.eulerAngles = new Vector3 (position_1[4].transform.eulerAngles.x, position_1[4].transform.eulerAngles.y, position_1[4].transform.eulerAngles.z);
        }
        if (level_loaded == 6) {

            level_6.SetActive (true);

			mainCar[i].transform.position = new Vector3 (position_1[5].transform.position.x, position_1[5].transform.position.y, position_1[5].transform.position.z);
            mainCar[i].transform.eulerAngles = new Vector3 (position_1[5].transform.eulerAngles.x, position_1[5].transform.eulerAngles.y, position_1[5].transform.eulerAngles.z);
        }
        if (level_loaded == 7) {

            level_7.SetActive (true);

			mainCar[i].transform.position = new Vector3 (position_1[6].transform.position.x, position_1[6].transform.position.y, position_1[6].transform.position.z);
            mainCar[i].transform.eulerAngles = new Vector3 (position_1[6].transform.eulerAngles.x, position_1[6].transform.eulerAngles.y, position_1[6].transform.eulerAngles.z);
        }
        if (level_loaded == 8) {

            level_8.SetActive (true);

			mainCar[i].transform.position = new Vector3 (position_1[7].transform.position.x, position_1[7].transform.position.y, position_1[7].transform.position.z);
            mainCar[i].transform.eulerAngles = new Vector3 (position_1[7].transform.eulerAngles.x, position_1[7].transform.eulerAngles.y, position_1[7].transform.eulerAngles.z);
        }
        if (level_loaded == 9) {

            level_9.SetActive (true);

			mainCar[i].transform.position = new Vector3 (position_1[8].transform.position.x, position_1[8].transform.position.y,  position_1[8].transform.position.z);
            mainCar[i].transform.eulerAngles = new Vector3 (position_1[8].transform.eulerAngles.x, position_1[8].transform.eulerAngles.y, position_1[8].transform.eulerAngles.z);
        }
        if (level_loaded == 10) {

            level_10.SetActive (true);

			mainCar[i].transform.position = new Vector3 (position_1[9].transform.position.x, position_1[9].transform.position.y,  position_1[9].transform.position.z);
            mainCar[i].transform.eulerAngles = new Vector3 (position_1[9].transform.eulerAngles.x, position_1[9].transform.eulerAngles.y, position_1[9].transform.eulerAngles.z);
            }

        }


    /// <summary>
    /// Activates mainCar[truckSelected - 1] for values 1 to 3, and in every case sets i to
    /// truckSelected - 1. An unset key reads 0, activates nothing and leaves i at -1.
    /// </summary>
    public void OpenCar(){

        if (PlayerPrefs.GetInt ("truckSelected") == 1) {
			
				mainCar[0].SetActive (true);
            
            
        }
        if (PlayerPrefs.GetInt ("truckSelected") == 2) {
			
	mainCar[1].SetActive (true);
          
        }

         if (PlayerPrefs.GetInt ("truckSelected") == 3) {
			
				mainCar[2].SetActive (true);

		}
      
		i = PlayerPrefs.GetInt ("truckSelected")-1;
        

      
    }
    /// <summary>
    /// Night uses otherskybox[0], a grey ambient colour and light_on instead of the directional
    /// light. Day uses otherskybox[1]. Rain uses otherskybox[2] with the directional light and also
    /// activates rain.
    /// </summary>
    public void skybox_selection(){

        if (PlayerPrefs.GetInt ("option") == 1) {
            RenderSettings.skybox = otherskybox [0];
            RenderSettings.ambientLight = new Color32(150, 150, 150, 0);
            directionallight.SetActive (false);
            light_on.SetActive (true);
        }else if(PlayerPrefs.GetInt ("option") == 2){
            directionallight.SetActive (true);
            RenderSettings.skybox = otherskybox [1];
            light_on.SetActive (false);

        }else if(PlayerPrefs.GetInt ("option") == 3){
            directionallight.SetActive (true);
            RenderSettings.skybox = otherskybox [2];
            light_on.SetActive (false);
            rain.SetActive (true);
        }
    }
   /// <summary>
   /// Routes the next-level request to the night, day or rain version by option; any other value
   /// does nothing.
   /// </summary>
   public void commonnext(){

        if(PlayerPrefs.GetInt ("option") == 1){
            next_level_Night ();
            print (PlayerPrefs.GetInt ("option"));
        }else if(PlayerPrefs.GetInt ("option") == 2){
                next_level_Day ();
		print (PlayerPrefs.GetInt ("option"));
        }else if(PlayerPrefs.GetInt ("option") == 3){
            next_level_Rain ();
			print (PlayerPrefs.GetInt ("option"));
        }

    }

}
