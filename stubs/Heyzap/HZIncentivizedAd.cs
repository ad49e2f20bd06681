// Stand-in for the Heyzap ads SDK: HZIncentivizedAd, the rewarded video. No video is available until the host (a
// test) calls MakeAvailable; showing it then reports its states to the display listener, ending complete or
// incomplete as the host chose. As from the SDK, the video's result comes back on a later frame (the next one here),
// after Show has returned.
using UnityEngine;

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
            GameObject player = new GameObject("HZIncentivizedAd");
            Object.DontDestroyOnLoad(player);
            player.AddComponent<Playing>().completes = s_Completes;
        }

        /// <summary>The video on screen: it ends at the next frame.</summary>
        class Playing : MonoBehaviour
        {
            internal bool completes;

            void Update()
            {
                Report(completes ? "incentivized_result_complete" : "incentivized_result_incomplete");
                Report("hide");
                Destroy(gameObject);
            }
        }

        public static void SetDisplayListener(AdDisplayListener listener) { s_Listener = listener; }

        static void Report(string adState) { s_Listener?.Invoke(adState, "default"); }
    }
}
