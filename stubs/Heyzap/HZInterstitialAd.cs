// Stand-in for the Heyzap ads SDK: HZInterstitialAd, the full-screen ad. None is available until the host (a test)
// calls MakeAvailable; Show then shows it once and counts it.
namespace Heyzap
{
    public static class HZInterstitialAd
    {
        static bool s_Available;

        /// <summary>How many interstitials were shown.</summary>
        public static int Shown;

        /// <summary>The host's part: the ad network delivers an interstitial.</summary>
        public static void MakeAvailable() { s_Available = true; }

        public static void Show()
        {
            if (!s_Available) return;
            s_Available = false;
            Shown++;
        }
    }
}
