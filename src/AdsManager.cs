/*
 * Runs one persistent ad controller that starts Heyzap, Unity Ads and AdMob, then shows banners,
 * interstitials and videos on request. Callers reach it through the lazily created Instance, fill
 * in the IDs, and call InitializeAds once before any AdMob Show or Hide method, because those
 * methods use bannerView and interstitial without null checks. Show requests cascade between
 * networks: a Unity video falls back to an AdMob interstitial, which falls back to a Heyzap
 * interstitial. A finished Unity rewarded video becomes saved progress in PlayerPrefs: cash plus
 * the unlock counters of three level sets.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds;
using System;
using Heyzap;
using UnityEngine.Monetization;

public class AdsManager : MonoBehaviour {

    float adTimer = 0f;
    /// <summary>
    /// Seconds between timer resets in Update; adTimer counts toward this only while Time.timeScale
    /// is above zero.
    /// </summary>
    public float updateFrequency = 1f;
    /// <summary>
    /// Read once, when RequestBanner builds the view: Top puts the AdMob banner at the top edge,
    /// and any other value puts it at the bottom.
    /// </summary>
    public BannerPos BannerPosition = BannerPos.Bottom;
    public string HeyzapPublisherID;
    public string AdmobAppID;
    public string AdmobBannerID;
    public string AdmobRectBannerID;
    public string AdmobIntersID;
    public string UnityGameID;
    /// <summary>
    /// Unity Ads placement that ShowUnityAds tries first; if it yields no showable content, the
    /// call falls through to the AdMob interstitial.
    /// </summary>
    public string placementId = "video";

    bool showHeyzapInterstitial;
    bool showHeyzapVideo;
    bool showHeyzapRewardedVideo;
    bool showAdmobInters;
    bool showAdmobNativeAdv;
    bool showUnityAds;
    bool showStartAppInters;
    bool showStartAppSplash;

    /// <summary>
    /// Both views are created in InitializeAds. rectbannerView is a medium rectangle at the top
    /// right and stays hidden until ShowAdmobRectBanner.
    /// </summary>
    private BannerView bannerView, rectbannerView;
    private InterstitialAd interstitial;
    private AdLoader adLoader;
    /// <summary>
    /// Static, so the one-time setup guard is shared by every AdsManager component and holds across
    /// scene loads.
    /// </summary>
    private static bool isInitialized;
    /// <summary>
    /// Filled on first access of Instance: a new GameObject named AdsManager gets this component
    /// and is kept through scene loads by DontDestroyOnLoad, so later scenes reuse the same views
    /// and ads.
    /// </summary>
    private static AdsManager instance = null;

    public static AdsManager Instance
    {
        get
        {
            if (instance == null)
            {
                GameObject go = new GameObject("AdsManager");
                instance = go.AddComponent<AdsManager>();
                DontDestroyOnLoad(go);
            }
            return instance;
        }
    }



    public void InitializeAds()
    {
        // Repeated calls do nothing, so IDs assigned after the first call have no effect on the
        // SDKs or the views.
        if (!isInitialized)
        {
            // The flag is set before any SDK call, so a call that throws partway still counts as
            // initialized and is not retried.
            isInitialized = true;
            Debug.Log("Initializing ads");
            HeyzapAds.Start(HeyzapPublisherID, HeyzapAds.FLAG_NO_OPTIONS);
            // Preloads the plain and rewarded Heyzap videos; the Heyzap interstitial is first
            // fetched inside ShowHeyzapInterstitial.
            HZVideoAd.Fetch();
            HZIncentivizedAd.Fetch();
            SetHeyzapInterstitialListener();

            InitializeUnityAds();

            // AdMob is initialized with the app ID before the banner and interstitial requests
            // that follow.
            MobileAds.Initialize(AdmobAppID);

            // Order matters: RequestRectBanner calls bannerView.Hide(), so the main banner must
            // exist first. After the next line hides the rectangle, both banners are hidden until
            // a caller shows one.
            RequestBanner();
            RequestRectBanner();
            rectbannerView.Hide();
            // Preloads an interstitial so that the first ShowAdmobInterstitial can find it loaded.
            RequestInterstitial();
        }


    }

    void Start()
    {

    }

    void Update()
    {
        // Time accumulates only while the game runs; timeScale 0 freezes it. With updateFrequency
        // 1, the timer returns to 0 on the first frame after it passes one second.
        if (Time.timeScale > 0)
        {
            adTimer += Time.deltaTime;
            if (adTimer > updateFrequency)
            {
                adTimer = 0f;
            }

        }

    }





    ///HIDE ALL ADS 
    public void HideAllAdsExclBanner()
    {
        // Clears the show flags and hides the rectangle, then shows the main banner, so the main
        // banner is the only banner left showing.
        showHeyzapInterstitial = showAdmobInters  = showUnityAds  = showAdmobNativeAdv = false;
        HideAdmobRectBanner();
        this.ShowAdmobBanner();
    }



    //***HEYZAP ADS***//

    ///SHOW INTERSTITIAL AD
    public void ShowHeyzapInterstitial()
    {
        // A ready ad is shown and the next one fetched at once. Otherwise the call only fetches,
        // so it shows nothing now and a later call may find an ad.
        if (HZInterstitialAd.IsAvailable())
        {
            HZInterstitialAd.Show();
            HZInterstitialAd.Fetch();
        }
        else
        {
            HZInterstitialAd.Fetch();
        }
    }

    public void HideHeyzapInterstitial()
    {
        showHeyzapInterstitial = false;
    }



    ///SHOW NORMAL VIDEO AD
    public void ShowHeyzapVideoAd()
    {
        // Same show-then-refetch pattern, for the non-rewarded Heyzap video.
        if (HZVideoAd.IsAvailable())
        {
            HZVideoAd.Show();
            HZVideoAd.Fetch();
        }
        else
        {
            HZVideoAd.Fetch();
        }
    }



    ///SHOW REWARDED VIDEO AD
    public void ShowHeyzapRewardedVideoAd()
    {
        // Same pattern again. This class sets no listener for incentivized ads, so the rewards it
        // grants come only from the Unity rewarded path.
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
            HZIncentivizedAd.Fetch();
        }
        else
        {
            HZIncentivizedAd.Fetch();
        }
    }

    public void ShowMediationTestSuite()
    {
        HeyzapAds.ShowMediationTestSuite();
    }

    #region ADMOB ADS

    #region ADMOB BANNER ADS

    private void RequestBanner()
    {
        string adUnitId = AdmobBannerID;

        // Adding support for Top position of banner
        if (BannerPosition == BannerPos.Top)
        {
            // Each call makes a new view and overwrites bannerView. The position is fixed when the
            // view is created, so a later change to BannerPosition needs a new request.
            bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);
        }
        else
        {
            bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);
        }

        //Create an empty ad request
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        bannerView.LoadAd(request);

    }
    /// <summary>
    /// Needs bannerView to exist already, because it hides the main banner at the end.
    /// </summary>
    private void RequestRectBanner()
    {
        rectbannerView = new BannerView(AdmobRectBannerID, AdSize.MediumRectangle, AdPosition.TopRight);
        AdRequest request = new AdRequest.Builder().Build();
        // Load the banner with the request.
        rectbannerView.LoadAd(request);
        bannerView.Hide();
    }

    ///SHOW BANNER AD
    public void ShowAdmobBanner()
    {
        bannerView.Show();
    }

    /// <summary>
    /// If the rectangle exists, the two banners swap: the main one is hidden and the rectangle
    /// shown. If it does not, this only creates and loads one, which also hides the main banner;
    /// Show is not called in that branch.
    /// </summary>
    public void ShowAdmobRectBanner()
    {
        if (rectbannerView != null)
        {
            bannerView.Hide();
            rectbannerView.Show();
        }
        else
        {
            RequestRectBanner();
        }
    }


    //***HIDE BANNER AD
    public void HideAdmobBanner()
    {
        bannerView.Hide();
    }

    /// <summary>
    /// Null-checked, so this is a no-op when no rectangle view exists.
    /// </summary>
    public void HideAdmobRectBanner()
    {
        if (rectbannerView != null)
        {
            rectbannerView.Hide();
        }
    }



    //***DESTROY BANNER AD
    public void DestroyAdmobBanner()
    {
        bannerView.Destroy();
    }

    public void DestroyAdmobRectBanner()
    {
        if (rectbannerView != null)
        {
            rectbannerView.Destroy();
        }
    }

    #endregion


    #region ADMOB INTERSTITIAL ADS

    /// <summary>
    /// Each call builds a fresh InterstitialAd and overwrites the field without destroying the
    /// previous one.
    /// </summary>
    void RequestInterstitial()
    {
        string adUnitId = AdmobIntersID;

        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(adUnitId);
        // Create an empty ad request.
        AdRequest request = new AdRequest.Builder().Build();
        // Load the interstitial with the request.
        interstitial.LoadAd(request);

    }

    ///SHOW INTERSTITIAL AD
    public void ShowAdmobInterstitial()
    {
        // When an ad is loaded it is shown; when none is, the call falls back to a Heyzap
        // interstitial. Both branches then request a replacement, so an ad that was still loading
        // is dropped and loading starts again.
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            RequestInterstitial();
        }
        else
        {
           ShowHeyzapInterstitial();
            RequestInterstitial();
        }
    }

    ///HIDE INTERSTITIAL AD
    public void HideAdmobInterstitial()
    {

        showAdmobInters = false;
    }


    ///DESTROY INTERSTITIAL AD
    public void DestroyAdmobInterstitial()
    {
        showAdmobInters = false;
        interstitial.Destroy();
    }

    #endregion


    #region ADMOB NATIVE ADS

    public void HideAdmobNative()
    {

    }
    #endregion
    #endregion




    #region UNITY ADS

    /// <summary>
    /// Test mode is fixed off. The checks run in order: missing ID, unsupported platform, already
    /// initialized. Initialize is called only if all three pass, and each failing case just logs.
    /// </summary>
    private void InitializeUnityAds()
    {
        string unityGameId = UnityGameID;
        bool advertisementTestMode = false;

        if (string.IsNullOrEmpty(unityGameId))
        {

            Debug.LogError("Failed to initialize Unity Ads. Game ID is null or empty.");
        }
        else if (!Monetization.isSupported)
        {
            Debug.LogWarning("Unable to initialize Unity Ads. Platform not supported.");
        }
        else if (Monetization.isInitialized)
        {
            Debug.Log("Unity Ads is already initialized.");
        }
        else
        {
            Debug.Log(string.Format("Initialize Unity Ads using Game ID {0} with Test Mode {1}.", unityGameId, (advertisementTestMode ? "enabled" : "disabled")));
            Monetization.Initialize(unityGameId, advertisementTestMode);
        }
    }



    ///SHOW UNITY INTERSTITIAL
    public void ShowUnityAds()
    {
        // The cast gives null when the placement has no content yet or holds content that is not a
        // show ad. Both cases drop to the AdMob interstitial and, through it, to Heyzap.
        ShowAdPlacementContent ad = Monetization.GetPlacementContent(placementId) as ShowAdPlacementContent;
        if (ad != null)
        {
            ad.Show();
        }
        else
        {
            ShowAdmobInterstitial();
        }
    }

    public void HideUnityAds()
    {
        showUnityAds = false;
    }
    ///SHOW UNITY REWARDED VIDEO

    public void ShowUnityRewardedVideo()
    {
        // Completion is routed to HandleShowResult. Unlike ShowUnityAds, a missing rewardedVideo
        // placement has no fallback, and the call simply returns.
        var showAdCallbacks = new ShowAdCallbacks();
        showAdCallbacks.finishCallback = HandleShowResult;
        ShowAdPlacementContent ad = Monetization.GetPlacementContent("rewardedVideo") as ShowAdPlacementContent;
        if (ad != null)
        {
            ad.Show(showAdCallbacks);
        }
    }

    /// <summary>
    /// Only ShowResult.Finished changes saved data; skipped and failed results only write to the
    /// log.
    /// </summary>
    private void HandleShowResult(ShowResult result)
    {
        if (result == ShowResult.Finished)
        {
            Debug.Log("Video completed - Offer a reward to the player");

            // Adds 50 to totalCash only when the Watch key is 1; for example, 120 becomes 170.
            if (PlayerPrefs.GetInt("Watch") == 1)
            {
                int cash = PlayerPrefs.GetInt("totalCash");
                cash += 50;
                PlayerPrefs.SetInt("totalCash", cash);
            }
            // For a current level n from 1 to 10, un_lock is raised to at least n+1 and never
            // lowered. With level 3 and un_lock 2, Max(2, 4) gives 4, while an un_lock of 7 stays
            // 7. Each branch then loads the Main menu scene.
            if (PlayerPrefs.GetInt("level") == 1)
            {
                PlayerPrefs.SetInt("un_lock", Mathf.Max(PlayerPrefs.GetInt("un_lock"), 2));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("level") == 2)
            {
                PlayerPrefs.SetInt("un_lock", Mathf.Max(PlayerPrefs.GetInt("un_lock"), 3));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("level") == 3)
            {
                PlayerPrefs.SetInt("un_lock", Mathf.Max(PlayerPrefs.GetInt("un_lock"), 4));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("level") == 4)
            {
                PlayerPrefs.SetInt("un_lock", Mathf.Max(PlayerPrefs.GetInt("un_lock"), 5));
                Application.LoadLevel("Main menu");

            }

            if (PlayerPrefs.GetInt("level") == 5)
            {
                PlayerPrefs.SetInt("un_lock", Mathf.Max(PlayerPrefs.GetInt("un_lock"), 6));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("level") == 6)
            {
                PlayerPrefs.SetInt("un_lock", Mathf.Max(PlayerPrefs.GetInt("un_lock"), 7));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("level") == 7)
            {
                PlayerPrefs.SetInt("un_lock", Mathf.Max(PlayerPrefs.GetInt("un_lock"), 8));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("level") == 8)
            {
                PlayerPrefs.SetInt("un_lock", Mathf.Max(PlayerPrefs.GetInt("un_lock"), 9));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("level") == 9)
            {
                PlayerPrefs.SetInt("un_lock", Mathf.Max(PlayerPrefs.GetInt("un_lock"), 10));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("level") == 10)
            {
                PlayerPrefs.SetInt("un_lock", Mathf.Max(PlayerPrefs.GetInt("un_lock"), 11));
                Application.LoadLevel("Main menu");

            }

            // Same rule for the levelNight and un_lock_Night keys. The three level sets are
            // checked independently, so when several keys hold 1..10, each matching set is
            // unlocked and the scene load is requested more than once.
            if (PlayerPrefs.GetInt("levelNight") == 1)
            {
                PlayerPrefs.SetInt("un_lock_Night", Mathf.Max(PlayerPrefs.GetInt("un_lock_Night"), 2));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelNight") == 2)
            {
                PlayerPrefs.SetInt("un_lock_Night", Mathf.Max(PlayerPrefs.GetInt("un_lock_Night"), 3));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelNight") == 3)
            {
                PlayerPrefs.SetInt("un_lock_Night", Mathf.Max(PlayerPrefs.GetInt("un_lock_Night"), 4));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelNight") == 4)
            {
                PlayerPrefs.SetInt("un_lock_Night", Mathf.Max(PlayerPrefs.GetInt("un_lock_Night"), 5));
                Application.LoadLevel("Main menu");

            }

            if (PlayerPrefs.GetInt("levelNight") == 5)
            {
                PlayerPrefs.SetInt("un_lock_Night", Mathf.Max(PlayerPrefs.GetInt("un_lock_Night"), 6));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelNight") == 6)
            {
                PlayerPrefs.SetInt("un_lock_Night", Mathf.Max(PlayerPrefs.GetInt("un_lock_Night"), 7));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelNight") == 7)
            {
                PlayerPrefs.SetInt("un_lock_Night", Mathf.Max(PlayerPrefs.GetInt("un_lock_Night"), 8));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelNight") == 8)
            {
                PlayerPrefs.SetInt("un_lock_Night", Mathf.Max(PlayerPrefs.GetInt("un_lock_Night"), 9));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelNight") == 9)
            {
                PlayerPrefs.SetInt("un_lock_Night", Mathf.Max(PlayerPrefs.GetInt("un_lock_Night"), 10));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelNight") == 10)
            {
                PlayerPrefs.SetInt("un_lock_Night", Mathf.Max(PlayerPrefs.GetInt("un_lock_Night"), 11));
                Application.LoadLevel("Main menu");

            }

            // Rain levels use levelRain and un_lock_Rain. A level value outside 1..10, including
            // the default 0 for a missing key, unlocks nothing in that set.
            if (PlayerPrefs.GetInt("levelRain") == 1)
            {
                PlayerPrefs.SetInt("un_lock_Rain", Mathf.Max(PlayerPrefs.GetInt("un_lock_Rain"), 2));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelRain") == 2)
            {
                PlayerPrefs.SetInt("un_lock_Rain", Mathf.Max(PlayerPrefs.GetInt("un_lock_Rain"), 3));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelRain") == 3)
            {
                PlayerPrefs.SetInt("un_lock_Rain", Mathf.Max(PlayerPrefs.GetInt("un_lock_Rain"), 4));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelRain") == 4)
            {
                PlayerPrefs.SetInt("un_lock_Rain", Mathf.Max(PlayerPrefs.GetInt("un_lock_Rain"), 5));
                Application.LoadLevel("Main menu");

            }

            if (PlayerPrefs.GetInt("levelRain") == 5)
            {
                PlayerPrefs.SetInt("un_lock_Rain", Mathf.Max(PlayerPrefs.GetInt("un_lock_Rain"), 6));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelRain") == 6)
            {
                PlayerPrefs.SetInt("un_lock_Rain", Mathf.Max(PlayerPrefs.GetInt("un_lock_Rain"), 7));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelRain") == 7)
            {
                PlayerPrefs.SetInt("un_lock_Rain", Mathf.Max(PlayerPrefs.GetInt("un_lock_Rain"), 8));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelRain") == 8)
            {
                PlayerPrefs.SetInt("un_lock_Rain", Mathf.Max(PlayerPrefs.GetInt("un_lock_Rain"), 9));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelRain") == 9)
            {
                PlayerPrefs.SetInt("un_lock_Rain", Mathf.Max(PlayerPrefs.GetInt("un_lock_Rain"), 10));
                Application.LoadLevel("Main menu");

            }
            if (PlayerPrefs.GetInt("levelRain") == 10)
            {
                PlayerPrefs.SetInt("un_lock_Rain", Mathf.Max(PlayerPrefs.GetInt("un_lock_Rain"), 11));
                Application.LoadLevel("Main menu");

            }
        }

        else if (result == ShowResult.Skipped)
        {
            Debug.LogWarning("Video was skipped - Do NOT reward the player");

        }
        else if (result == ShowResult.Failed)
        {
            Debug.LogError("Video failed to show");
        }
    }

    #endregion


    #region OTHER METHODS


    /// <summary>
    /// Registers display listeners for Heyzap interstitials and banners that only write each state
    /// to the log. It is called once from InitializeAds, after HeyzapAds.Start.
    /// </summary>
    private void SetHeyzapInterstitialListener()
    {
        // adState is compared with each state name in turn; a name that matches none of them logs
        // nothing.
        HZInterstitialAd.AdDisplayListener listener = delegate (string adState, string adTag) {
            if (adState.Equals("show"))
            {
                Debug.Log("HZInterstitialAd show");
            }
            if (adState.Equals("hide"))
            {
                Debug.Log("HZInterstitialAd hide");
            }
            if (adState.Equals("click"))
            {
                Debug.Log("HZInterstitialAd click");
            }
            if (adState.Equals("failed"))
            {
                Debug.Log("HZInterstitialAd failed");
            }
            if (adState.Equals("available"))
            {
                Debug.Log("HZInterstitialAd available");
            }
            if (adState.Equals("fetch_failed"))
            {
                Debug.Log("HZInterstitialAd fetch_failed");
            }
            if (adState.Equals("audio_starting"))
            {
                Debug.Log("HZInterstitialAd audio_starting");
            }
            if (adState.Equals("audio_finished"))
            {
                Debug.Log("HZInterstitialAd audio_finished");
            }

        };
        HZInterstitialAd.SetDisplayListener(listener);
         

        
        // Banner states are compared with ==, and only loaded, error and click are logged.
        HZBannerAd.AdDisplayListener listenerBanner = delegate (string adState, string adTag) {
            if (adState == "loaded")
                Debug.Log("Banner loaded");
            if (adState == "error")
                Debug.Log("Banner error");

            if (adState == "click")
                Debug.Log("Banner click");
        };
        HZBannerAd.SetDisplayListener(listenerBanner);
         
    }


    #endregion
}
