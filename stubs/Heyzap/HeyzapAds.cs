// Stand-in for the Heyzap ads SDK (namespace Heyzap): starting it with a publisher id, and the
// mediation test suite. Nothing is contacted; ads become available once it was started with a
// non-empty publisher id.
using UnityEngine;

namespace Heyzap
{
    public static class HeyzapAds
    {
        public const int FLAG_NO_OPTIONS = 0;

        internal static bool Started;

        static HeyzapAds()
        {
            EngineHost.Resetting += () => Started = false;
        }

        public static void Start(string publisherId, int options)
        {
            Started = !string.IsNullOrEmpty(publisherId);
        }

        public static void ShowMediationTestSuite()
        {
            EngineHost.Print("[ads] Heyzap mediation test suite shown");
        }
    }
}
