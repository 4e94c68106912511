// Stand-in for Unity Ads' advertisement API (UnityEngine.Advertisements): a placement is ready
// once Unity Ads was initialized (through UnityEngine.Monetization).
namespace UnityEngine.Advertisements
{
    public static class Advertisement
    {
        public static bool IsReady(string placementId)
        {
            return UnityEngine.Monetization.Monetization.isInitialized;
        }
    }
}
