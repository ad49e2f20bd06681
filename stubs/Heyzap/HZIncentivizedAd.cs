// Stand-in for the Heyzap ads SDK: HZIncentivizedAd, the rewarded video. No video is available until the host (a
// test) calls MakeAvailable; showing it then reports its states to the display listener, ending complete or
// incomplete as the host chose.
namespace Heyzap
{
    public static class HZIncentivizedAd
    {
        public delegate void AdDisplayListener(string adState, string adTag);

        static AdDisplayListener s_Listener;
        static bool s_Available;
        static bool s_Completes;

        /// <summary>The host's part: the ad network delivers a video; `completes` says whether it is watched to the end.</summary>
        public static void MakeAvailable(bool completes)
        {
            s_Available = true;
            s_Completes = completes;
            Report("available");
        }

        public static void Fetch()
        {
            if (!s_Available) Report("fetch_failed");
        }

        public static bool IsAvailable() { return s_Available; }

        public static void Show()
        {
            if (!s_Available)
            {
                Report("failed");
                return;
            }
            s_Available = false;
            Report("show");
            Report(s_Completes ? "incentivized_result_complete" : "incentivized_result_incomplete");
            Report("hide");
        }

        public static void SetDisplayListener(AdDisplayListener listener) { s_Listener = listener; }

        static void Report(string adState) { s_Listener?.Invoke(adState, "default"); }
    }
}
