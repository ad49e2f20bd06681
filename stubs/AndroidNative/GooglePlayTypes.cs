// Stand-in for the Android native plug-in: the Google Play games data types (GPAchievement, GPLeaderBoard,
// GPScore, GPGameRequest, GooglePlayerTemplate).
using UnityEngine;

public class GPAchievement
{
    public string Id;
    public string Name;
    public string Description = string.Empty;
    public GPAchievementType Type;
    public GPAchievementState State = GPAchievementState.STATE_HIDDEN;
    public int CurrentSteps;
    public int TotalSteps;
}

public class GPLeaderBoard
{
    public string Id;
    public string Name;
    GPScore _best;

    /// <summary>Keeps the player's best score, as the board does.</summary>
    public void Submit(long score)
    {
        if (_best == null || score > _best.LongScore)
        {
            _best = new GPScore();
            _best.LongScore = score;
        }
    }

    /// <summary>The player's best submitted score (the same for every span and collection here), or null.</summary>
    public GPScore GetCurrentPlayerScore(GPBoardTimeSpan timeSpan, GPCollectionType collection) { return _best; }
}

public class GPScore
{
    public long LongScore;
}

public class GPGameRequest
{
}

public class GooglePlayerTemplate
{
    /// <summary>The player's picture; none is loaded here.</summary>
    public Texture2D icon;
}
