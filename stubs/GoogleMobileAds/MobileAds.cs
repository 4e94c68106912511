// Stand-in for the Google Mobile Ads SDK (GoogleMobileAds.Api): starting the service. Nothing is
// contacted; an ad loads only once the service was started.
using UnityEngine;

namespace GoogleMobileAds.Api
{
    public static class MobileAds
    {
        internal static bool Started;

        static MobileAds()
        {
            EngineHost.Resetting += () => Started = false;
        }

        public static void Initialize(string appId)
        {
            Started = true;
        }

        // An ad loads when the service was started and its ad unit id is not empty.
        internal static bool CanLoad(string adUnitId)
        {
            return Started && !string.IsNullOrEmpty(adUnitId);
        }
    }
}
