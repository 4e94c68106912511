/*
 * Copies the inspector-set ad IDs and banner position into the shared AdsManager, initializes it
 * and shows the main banner, unless ads have been turned off in PlayerPrefs.
 */
using UnityEngine;
using GoogleMobileAds.Api;

public class InitializeAdsManager : MonoBehaviour
{

    public string myHeyzapPublisherID;
    public string myAdmobAppID;
    public string myAdmobBannerID;
    public string myAdmobRectBannerID;
    public string myAdmobIntersID;
    public string myUnityGameID;
    public BannerPos myBannerPosition = BannerPos.Bottom;

    void Start()
    {

        // A missing RemoveAds key is stored as 0, so a first launch shows ads.
        if (!PlayerPrefs.HasKey("RemoveAds"))
        {
            PlayerPrefs.SetInt("RemoveAds", 0);
        }
        // When RemoveAds is 1, the method returns before reading AdsManager.Instance, so no ad
        // object is ever created.
        if (PlayerPrefs.GetInt("RemoveAds") == 1)
        {
            return;
        }
        AdsManager myAdsManager = AdsManager.Instance;

        myAdsManager.HeyzapPublisherID = myHeyzapPublisherID;
        myAdsManager.BannerPosition = myBannerPosition;
        myAdsManager.AdmobAppID = myAdmobAppID;
        myAdsManager.AdmobBannerID = myAdmobBannerID;
        myAdsManager.AdmobRectBannerID = myAdmobRectBannerID;
        myAdsManager.AdmobIntersID = myAdmobIntersID;
        myAdsManager.UnityGameID = myUnityGameID;
        myAdsManager.InitializeAds();
        myAdsManager.ShowAdmobBanner();
    }


    void Update()
    {

    }

    void OnGUI()
    {

    }
}
