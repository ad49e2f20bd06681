// Stand-in for the GameAnalytics SDK: GA_Progression, which holds the progression status enum.
namespace GameAnalyticsSDK
{
    public static class GA_Progression
    {
        public enum GAProgressionStatus { GAProgressionStatusComplete, GAProgressionStatusFail }
    }
}
