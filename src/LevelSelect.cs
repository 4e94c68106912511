/*
 * Runs a level-select menu with three parallel sets of ten levels (plain, Night and Rain), each
 * tracked through PlayerPrefs. On Start, each set's progress counter gets a default of 1 if it is
 * missing. A matching check then turns that counter into persistent per-level flags and
 * deactivates the numbered load objects of levels already reached. Public handlers store the
 * chosen level under the set's own key, show the loading bar, make sure a truck choice exists and
 * show an interstitial ad unless ads are removed. Start also consumes a one-shot "levelnext" value
 * of 2, 3 or 4 into a field and clears it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class LevelSelect : MonoBehaviour {

	public int Ali;


    /// <summary>
    /// One object per level from 2 to 10; level 1 has none. LockOrUnlockCheck deactivates load_N
    /// once flag Lock(N-1) is 1, which happens when un_lock is at least N.
    /// </summary>
    public GameObject load_2;		
	public GameObject load_3;		
	public GameObject load_4;		
	public GameObject load_5;		
	public GameObject load_6;
	public GameObject load_7;		
	public GameObject load_8;		
	public GameObject load_9;		
	public GameObject load_10;

	/// <summary>
	/// Night counterparts of the load_ objects, driven by un_lock_Night and the Locknight flags
	/// with the same mapping: Night_load_N goes inactive once Locknight(N-1) is 1.
	/// </summary>
	public GameObject Night_load_2;		
	public GameObject Night_load_3;		
	public GameObject Night_load_4;		
	public GameObject Night_load_5;		
	public GameObject Night_load_6;
	public GameObject Night_load_7;		
	public GameObject Night_load_8;		
	public GameObject Night_load_9;		
	public GameObject Night_load_10;

	/// <summary>
	/// Rain counterparts, driven by un_lock_Rain and the Lockrain flags; Rain_load_N goes inactive
	/// once Lockrain(N-1) is 1.
	/// </summary>
	public GameObject Rain_load_2;		
	public GameObject Rain_load_3;		
	public GameObject Rain_load_4;		
	public GameObject Rain_load_5;		
	public GameObject Rain_load_6;
	public GameObject Rain_load_7;		
	public GameObject Rain_load_8;		
	public GameObject Rain_load_9;		
	public GameObject Rain_load_10;

	/// <summary>
	/// Activated by every level handler in all three sets; nothing in this class deactivates it
	/// again.
	/// </summary>
	public GameObject Loadingbar;

	/// <summary>
	/// Stays 0 unless Start finds levelnext equal to 2, 3 or 4.
	/// </summary>
	int LEVEL_NEXT;		// the level which is passed


	void Start () {
		 	
		// Each set is initialized before it is checked, so its counter is stored with a default of
		// 1 before the check reads it.
		initlizePlayerPrafrance();
		LockOrUnlockCheck();

		initlizePlayerPrafrance_Night();
		LockOrUnlockCheck_Night();

		initlizePlayerPrafrance_Rain();
		LockOrUnlockCheck_Rain();


		// The three ifs read the live key in sequence, and the first match writes 0 back, so later
		// ifs see 0 and at most one fires. Example: levelnext=3 fails the first test, copies 3
		// into LEVEL_NEXT and clears the key. Any other value, such as 5, stays stored and
		// LEVEL_NEXT stays 0.
		if (PlayerPrefs.GetInt ("levelnext") == 2) {
			LEVEL_NEXT = PlayerPrefs.GetInt ("levelnext");
			PlayerPrefs.SetInt ("levelnext", 0);
		}
		if (PlayerPrefs.GetInt("levelnext") == 3)
		{
			LEVEL_NEXT = PlayerPrefs.GetInt ("levelnext");
			PlayerPrefs.SetInt ("levelnext", 0);
		}
		if (PlayerPrefs.GetInt("levelnext") == 4)
		{
			LEVEL_NEXT = PlayerPrefs.GetInt ("levelnext");
			PlayerPrefs.SetInt ("levelnext", 0);
		}
	}


	void Update () {

	}


	/// <summary>
	/// Sets timeScale back to 1 so scaled time runs normally, logs, then yields a zero-second wait;
	/// nothing follows the wait, so the coroutine ends when it resumes.
	/// </summary>
	IEnumerator my_play_game(){

		Time.timeScale = 1;
		Debug.Log ("Here We r");
		yield return new WaitForSeconds (0.0f);

	}

	/// <summary>
	/// Same as my_play_game without the log line.
	/// </summary>
	IEnumerator my_play_game_Night(){

		Time.timeScale = 1;
		yield return new WaitForSeconds (0.0f);

	}


	/// <summary>
	/// Stores 1 under "level" and shows Loadingbar; no scene is loaded from this method.
	/// </summary>
	public void level_1()							
	{
		PlayerPrefs.SetInt ("level", 1);
		Loadingbar.SetActive (true);
        // The print runs before the default below is applied, so on a first run with no stored key
        // it prints 0.
        print(PlayerPrefs.GetInt("truckSelected"));
        // Writes the default of 1 only when the key is missing, so an existing truck choice is
        // kept.
        if (PlayerPrefs.HasKey("truckSelected")==false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



		// GetInt returns 0 for a missing key, so the interstitial is shown unless RemoveAds has
		// been stored as a nonzero value.
		if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
			print ("yaha phla ay aha");
		}
		print ("yaha ha");

	}

	/// <summary>
	/// Same flow as level_1 with the value 2 and without the extra prints.
	/// </summary>
	public void level_2()							
	{

		PlayerPrefs.SetInt ("level", 2);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }

     

        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Same flow as level_2, storing 3 under "level".
	/// </summary>
	public void level_3()							
	{
		PlayerPrefs.SetInt ("level", 3);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }

       

       
		if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Same flow, storing 4 under "level"; the ad still depends only on RemoveAds being 0 or
	/// missing.
	/// </summary>
	public void level_4()							
	{
		PlayerPrefs.SetInt ("level", 4);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Same flow, storing 5 under "level".
	/// </summary>
	public void level_5()							
	{
		PlayerPrefs.SetInt ("level", 5);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Same flow, storing 6 under "level".
	/// </summary>
	public void level_6()							
	{
		PlayerPrefs.SetInt ("level", 6);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Same flow, storing 7 under "level".
	/// </summary>
	public void level_7()							
	{
		PlayerPrefs.SetInt ("level", 7);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Same flow, storing 8 under "level".
	/// </summary>
	public void level_8()							
	{
		PlayerPrefs.SetInt ("level", 8);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Same flow, storing 9 under "level".
	/// </summary>
	public void level_9()							
	{
		PlayerPrefs.SetInt ("level", 9);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Last handler of the plain set, storing 10; 10 is also the un_lock value at which every load_
	/// object is hidden.
	/// </summary>
	public void level_10()								
	{
		PlayerPrefs.SetInt ("level", 10);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}			//  for night

	/// <summary>
	/// Night handlers write "levelNight" and leave "level" untouched, so a plain level stored
	/// earlier stays in PlayerPrefs next to it. Otherwise the flow matches level_1, including the
	/// truck default and the ad check.
	/// </summary>
	public void Nightlevel_1()							
	{
		PlayerPrefs.SetInt ("levelNight", 1);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        // Same rule as the plain set: the ad shows while RemoveAds is missing or 0.
        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
			print ("yaha phla ay aha");
		}
		print ("yaha ha");

	}
	/// <summary>
	/// Stores 2 under "levelNight"; same loading bar, truck default and ad handling as Nightlevel_1
	/// without the prints.
	/// </summary>
	public void Nightlevel_2()							
	{

		PlayerPrefs.SetInt ("levelNight", 2);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }

        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}
	/// <summary>
	/// Stores 3 under "levelNight".
	/// </summary>
	public void Nightlevel_3()							
	{
		PlayerPrefs.SetInt ("levelNight", 3);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



       
		if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 4 under "levelNight".
	/// </summary>
	public void Nightlevel_4()							
	{
		PlayerPrefs.SetInt ("levelNight", 4);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 5 under "levelNight".
	/// </summary>
	public void Nightlevel_5()							
	{
		PlayerPrefs.SetInt ("levelNight", 5);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 6 under "levelNight".
	/// </summary>
	public void Nightlevel_6()							
	{
		PlayerPrefs.SetInt ("levelNight", 6);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 7 under "levelNight".
	/// </summary>
	public void Nightlevel_7()							
	{
		PlayerPrefs.SetInt ("levelNight", 7);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 8 under "levelNight".
	/// </summary>
	public void Nightlevel_8()							
	{
		PlayerPrefs.SetInt ("levelNight", 8);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 9 under "levelNight".
	/// </summary>
	public void Nightlevel_9()							
	{
		PlayerPrefs.SetInt ("levelNight", 9);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 10 under "levelNight", the highest value any Night handler writes.
	/// </summary>
	public void Nightlevel_10()								
	{
		PlayerPrefs.SetInt ("levelNight", 10);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}


	/// <summary>
	/// Writes 1 only when un_lock is missing, so stored progress is never overwritten; a counter of
	/// 1 sets none of the Lock flags, leaving every load_ object active.
	/// </summary>
	private void initlizePlayerPrafrance()
	{
		if (PlayerPrefs.HasKey ("un_lock") == false)
		{
			PlayerPrefs.SetInt ("un_lock", 1);

		}
	}

	/// <summary>
	/// The first phase turns the counter into persistent flags: Lock k is set to 1 for each k below
	/// un_lock, up to Lock9. Flags are only ever set here, never cleared, so a flag stays set even
	/// if un_lock later drops. Example: un_lock=4 sets Lock1, Lock2 and Lock3.
	/// </summary>
	private void LockOrUnlockCheck()
	{
		if (PlayerPrefs.GetInt ("un_lock") >= 2)
		{
			PlayerPrefs.SetInt ("Lock1", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock") >= 3)
		{
			PlayerPrefs.SetInt ("Lock2", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock") >= 4)
		{
			PlayerPrefs.SetInt ("Lock3", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock") >= 5)
		{
			PlayerPrefs.SetInt ("Lock4", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock") >= 6)
		{
			PlayerPrefs.SetInt ("Lock5", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock") >= 7)
		{
			PlayerPrefs.SetInt ("Lock6", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock") >= 8)
		{
			PlayerPrefs.SetInt ("Lock7", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock") >= 9)
		{
			PlayerPrefs.SetInt ("Lock8", 1);
		}
		// 10 is the highest threshold, so any counter of 10 or more gives the same result: all
		// nine flags set.
		if(PlayerPrefs.GetInt ("un_lock") >= 10)
		{
			PlayerPrefs.SetInt ("Lock9", 1);
		}




		// The second phase reads the flags, not the counter, and deactivates load_(k+1) for each
		// set flag. With un_lock=4, load_2, load_3 and load_4 are hidden and load_5 to load_10
		// stay as placed in the scene. Any flag stored as a value other than 1 is ignored.
		if(PlayerPrefs.GetInt ("Lock1") == 1)
		{
			load_2.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lock2") == 1)
		{
			load_3.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lock3") == 1)
		{
			load_4.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lock4") == 1)
		{
			load_5.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lock5") == 1)
		{
			load_6.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lock6") == 1)
		{
			load_7.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lock7") == 1)
		{
			load_8.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lock8") == 1)
		{
			load_9.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lock9") == 1)
		{
			load_10.SetActive (false);
		}
	}

	/// <summary>
	/// Night version of initlizePlayerPrafrance: it stores 1 under un_lock_Night only if the key is
	/// missing.
	/// </summary>
	private void initlizePlayerPrafrance_Night()
	{
		if (PlayerPrefs.HasKey ("un_lock_Night") == false)
		{
			PlayerPrefs.SetInt ("un_lock_Night", 1);

		}
	}

	/// <summary>
	/// Same two phases as LockOrUnlockCheck on the Night keys: Locknight k is set for each k below
	/// un_lock_Night, up to 9, and is never cleared.
	/// </summary>
	private void LockOrUnlockCheck_Night()
	{
		if (PlayerPrefs.GetInt ("un_lock_Night") >= 2)
		{
			PlayerPrefs.SetInt ("Locknight1", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Night") >= 3)
		{
			PlayerPrefs.SetInt ("Locknight2", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Night") >= 4)
		{
			PlayerPrefs.SetInt ("Locknight3", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Night") >= 5)
		{
			PlayerPrefs.SetInt ("Locknight4", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Night") >= 6)
		{
			PlayerPrefs.SetInt ("Locknight5", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Night") >= 7)
		{
			PlayerPrefs.SetInt ("Locknight6", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Night") >= 8)
		{
			PlayerPrefs.SetInt ("Locknight7", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Night") >= 9)
		{
			PlayerPrefs.SetInt ("Locknight8", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Night") >= 10)
		{
			PlayerPrefs.SetInt ("Locknight9", 1);
		}




		// Each Locknight flag equal to 1 hides the next Night_load object; Locknight1 hides
		// Night_load_2.
		if(PlayerPrefs.GetInt ("Locknight1") == 1)
		{
			Night_load_2.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Locknight2") == 1)
		{
			Night_load_3.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Locknight3") == 1)
		{
			Night_load_4.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Locknight4") == 1)
		{
			Night_load_5.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Locknight5") == 1)
		{
			Night_load_6.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Locknight6") == 1)
		{
			Night_load_7.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Locknight7") == 1)
		{
			Night_load_8.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Locknight8") == 1)
		{
			Night_load_9.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Locknight9") == 1)
		{
			Night_load_10.SetActive (false);
		}
	}



	/// <summary>
	/// Rain handlers write "levelRain" and leave "level" and "levelNight" untouched; the loading
	/// bar, truck default and ad check match Nightlevel_1, prints included.
	/// </summary>
	public void Rainlevel_1()							
	{
		PlayerPrefs.SetInt ("levelRain", 1);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        // The ad shows while RemoveAds is missing or 0, as in the other sets.
        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
			print ("yaha phla ay aha");
		}
		print ("yaha ha");

	}
	/// <summary>
	/// Stores 2 under "levelRain" without the extra prints.
	/// </summary>
	public void Rainlevel_2()							
	{

		PlayerPrefs.SetInt ("levelRain", 2);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }

        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}
	/// <summary>
	/// Stores 3 under "levelRain".
	/// </summary>
	public void Rainlevel_3()							
	{
		PlayerPrefs.SetInt ("levelRain", 3);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



       
		if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 4 under "levelRain".
	/// </summary>
	public void Rainlevel_4()							
	{
		PlayerPrefs.SetInt ("levelRain", 4);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 5 under "levelRain".
	/// </summary>
	public void Rainlevel_5()							
	{
		PlayerPrefs.SetInt ("levelRain", 5);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 6 under "levelRain".
	/// </summary>
	public void Rainlevel_6()							
	{
		PlayerPrefs.SetInt ("levelRain", 6);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 7 under "levelRain".
	/// </summary>
	public void Rainlevel_7()							
	{
		PlayerPrefs.SetInt ("levelRain", 7);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 8 under "levelRain".
	/// </summary>
	public void Rainlevel_8()							
	{
		PlayerPrefs.SetInt ("levelRain", 8);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 9 under "levelRain".
	/// </summary>
	public void Rainlevel_9()							
	{
		PlayerPrefs.SetInt ("levelRain", 9);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}

	/// <summary>
	/// Stores 10 under "levelRain", the highest value a Rain handler writes.
	/// </summary>
	public void Rainlevel_10()								
	{
		PlayerPrefs.SetInt ("levelRain", 10);
		Loadingbar.SetActive (true);
        print(PlayerPrefs.GetInt("truckSelected"));
        if (PlayerPrefs.HasKey("truckSelected") == false)
        {
            PlayerPrefs.SetInt("truckSelected", 1);
        }



        if (PlayerPrefs.GetInt("RemoveAds") == 0) {
			AdsManager.Instance.ShowAdmobInterstitial ();
		}
	}



	/// <summary>
	/// Stores 1 under un_lock_Rain only when the key is missing, so existing Rain progress is kept.
	/// </summary>
	private void initlizePlayerPrafrance_Rain()
	{
		if (PlayerPrefs.HasKey ("un_lock_Rain") == false)
		{
			PlayerPrefs.SetInt ("un_lock_Rain", 1);

		}
	}

	/// <summary>
	/// Rain flags follow the same rule: Lockrain k becomes 1 for each k below un_lock_Rain, up to
	/// 9. Example: un_lock_Rain=2 sets only Lockrain1.
	/// </summary>
	private void LockOrUnlockCheck_Rain()
	{
		if (PlayerPrefs.GetInt ("un_lock_Rain") >= 2)
		{
			PlayerPrefs.SetInt ("Lockrain1", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Rain") >= 3)
		{
			PlayerPrefs.SetInt ("Lockrain2", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Rain") >= 4)
		{
			PlayerPrefs.SetInt ("Lockrain3", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Rain") >= 5)
		{
			PlayerPrefs.SetInt ("Lockrain4", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Rain") >= 6)
		{
			PlayerPrefs.SetInt ("Lockrain5", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Rain") >= 7)
		{
			PlayerPrefs.SetInt ("Lockrain6", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Rain") >= 8)
		{
			PlayerPrefs.SetInt ("Lockrain7", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Rain") >= 9)
		{
			PlayerPrefs.SetInt ("Lockrain8", 1);
		}
		if(PlayerPrefs.GetInt ("un_lock_Rain") >= 10)
		{
			PlayerPrefs.SetInt ("Lockrain9", 1);
		}




		// Deactivation reads the stored Lockrain flags, so a flag set in an earlier session still
		// hides its object; Lockrain1 hides Rain_load_2 and Lockrain9 hides Rain_load_10.
		if(PlayerPrefs.GetInt ("Lockrain1") == 1)
		{
			Rain_load_2.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lockrain2") == 1)
		{
			Rain_load_3.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lockrain3") == 1)
		{
			Rain_load_4.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lockrain4") == 1)
		{
			Rain_load_5.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lockrain5") == 1)
		{
			Rain_load_6.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lockrain6") == 1)
		{
			Rain_load_7.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lockrain7") == 1)
		{
			Rain_load_8.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lockrain8") == 1)
		{
			Rain_load_9.SetActive (false);
		}
		if(PlayerPrefs.GetInt ("Lockrain9") == 1)
		{
			Rain_load_10.SetActive (false);
		}
	}

}
