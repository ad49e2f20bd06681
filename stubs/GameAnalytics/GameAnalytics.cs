// Stand-in for the GameAnalytics SDK: GameAnalytics, which records each progression event instead of sending it.
using System.Collections.Generic;

namespace GameAnalyticsSDK
{
    public static class GameAnalytics
    {
        /// <summary>Each progression event, in order.</summary>
        public static List<(GA_Progression.GAProgressionStatus status, string progression01)> ProgressionEvents =
            new List<(GA_Progression.GAProgressionStatus status, string progression01)>();

        public static void NewProgressionEvent(GA_Progression.GAProgressionStatus progressionStatus, string progression01)
        {
            ProgressionEvents.Add((progressionStatus, progression01));
        }
    }
}
