// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): an interstitial that loads when
// the service was started and its id is not empty; showing it prints one line and uses it up.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public class InterstitialAd
    {
        readonly string adUnitId;
        bool loaded;

        public InterstitialAd(string adUnitId)
        {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request)
        {
            loaded = MobileAds.CanLoad(adUnitId);
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        public void Show()
        {
            if (loaded)
            {
                loaded = false;
                EngineHost.Print("[ads] AdMob interstitial " + adUnitId + " shown");
            }
        }

        public void Destroy()
        {
            loaded = false;
        }
    }
}
