// Stand-in for the Android native plug-in: the Google Play games result types.
public class GooglePlayResult
{
    public GooglePlayResult(bool isSuccess) { this.isSuccess = isSuccess; }

    public bool isSuccess { get; private set; }
}

public class GP_AchievementResult : GooglePlayResult
{
    public GP_AchievementResult(bool isSuccess, string achievementId) : base(isSuccess) { this.achievementId = achievementId; }

    /// <summary>The console id of the achievement the call changed.</summary>
    public string achievementId = string.Empty;
}

public class GP_LeaderboardResult : GooglePlayResult
{
    public GP_LeaderboardResult(bool isSuccess) : base(isSuccess) { }
}

public class GP_AdvertisingIdLoadResult : GooglePlayResult
{
    public GP_AdvertisingIdLoadResult(bool isSuccess) : base(isSuccess) { }
}

public class GooglePlayGiftRequestResult : GooglePlayResult
{
    public GooglePlayGiftRequestResult(bool isSuccess) : base(isSuccess) { }
}
