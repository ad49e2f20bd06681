// Stand-in for the Android native plug-in: GooglePlayManager, Google Play games achievements, leaderboards and
// requests. Every call is recorded in Calls. As in the plug-in, a call made while GooglePlayConnection is not
// connected does nothing more; when connected, the player's achievements and leaderboards change and the result
// event fires at once, inside the call. Achievements are unlocked and revealed by their resource name and reported
// under their console id (the app's games-ids resource, src/Plugins/Android/res/values/games-ids.xml, which the build
// puts beside the program; a name not listed there is its own id);
// a board is keyed by the string the game passes (its Id and Name are both that string).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;

public class GooglePlayManager : SA_Singleton<GooglePlayManager>
{
    /// <summary>Each call made, as "method(arguments)", in order.</summary>
    public static List<string> Calls = new List<string>();

    /// <summary>The app's games-ids resource: achievement name -> console id.</summary>
    static Dictionary<string, string> s_AchievementIds = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "Plugins", "Android", "res", "values", "games-ids.xml"))
        .Root.Elements("string").ToDictionary(e => (string)e.Attribute("name"), e => e.Value);

    static List<GPAchievement> s_Achievements = new List<GPAchievement>();
    static List<GPLeaderBoard> s_LeaderBoards = new List<GPLeaderBoard>();
    static GooglePlayerTemplate s_Player = new GooglePlayerTemplate();

    public static event Action<GooglePlayResult> ActionAchievementsLoaded;
    public static event Action<GP_AchievementResult> ActionAchievementUpdated;
    public static event Action<GooglePlayResult> ActionLeaderboardsLoaded;
    public static event Action<GP_LeaderboardResult> ActionScoreSubmited;
    public static event Action<GooglePlayResult> ActionScoresListLoaded;
    public static event Action<GooglePlayGiftRequestResult> ActionSendGiftResultReceived;
    public static event Action<List<GPGameRequest>> ActionPendingGameRequestsDetected;
    public static event Action<List<GPGameRequest>> ActionGameRequestsAccepted;
    public static event Action<string> ActionOAuthTokenLoaded;
    public static event Action<List<string>> ActionAvailableDeviceAccountsLoaded;

    /// <summary>The Google accounts on the device; none unless a test adds some.</summary>
    public List<string> deviceGoogleAccountList = new List<string>();

    /// <summary>The player's achievements with progress (unlocked, revealed or incremented).</summary>
    public List<GPAchievement> Achievements { get { return s_Achievements; } }

    /// <summary>The leaderboards the player has a score on.</summary>
    public List<GPLeaderBoard> LeaderBoards { get { return s_LeaderBoards; } }

    public GooglePlayerTemplate player { get { return Connected(null) ? s_Player : null; } }

    static bool Connected(string call)
    {
        if (call != null) Calls.Add(call);
        return GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED;
    }

    static GPAchievement Achievement(string key)
    {
        GPAchievement a = s_Achievements.Find(x => x.Id == key);
        if (a == null)
        {
            a = new GPAchievement();
            a.Id = a.Name = key;
            s_Achievements.Add(a);
        }
        return a;
    }

    static GPAchievement Named(string name)
    {
        string id;
        GPAchievement a = Achievement(s_AchievementIds.TryGetValue(name, out id) ? id : name);
        a.Name = name;
        return a;
    }

    static void AchievementUpdated(GPAchievement a)
    {
        if (ActionAchievementUpdated != null) ActionAchievementUpdated(new GP_AchievementResult(true, a.Id));
    }

    public GPAchievement GetAchievement(string achievementId) { return s_Achievements.Find(x => x.Id == achievementId); }

    public void LoadAchievements()
    {
        if (!Connected("LoadAchievements()")) return;
        if (ActionAchievementsLoaded != null) ActionAchievementsLoaded(new GooglePlayResult(true));
    }

    public void UnlockAchievement(string achievementName)
    {
        if (!Connected("UnlockAchievement(" + achievementName + ")")) return;
        GPAchievement a = Named(achievementName);
        a.State = GPAchievementState.STATE_UNLOCKED;
        AchievementUpdated(a);
    }

    public void IncrementAchievementById(string achievementId, int numsteps)
    {
        if (!Connected("IncrementAchievementById(" + achievementId + "," + numsteps + ")")) return;
        GPAchievement a = Achievement(achievementId);
        a.Type = GPAchievementType.TYPE_INCREMENTAL;
        a.CurrentSteps += numsteps;
        if (a.State == GPAchievementState.STATE_HIDDEN) a.State = GPAchievementState.STATE_REVEALED;
        AchievementUpdated(a);
    }

    public void RevealAchievement(string achievementName)
    {
        if (!Connected("RevealAchievement(" + achievementName + ")")) return;
        GPAchievement a = Named(achievementName);
        if (a.State == GPAchievementState.STATE_HIDDEN) a.State = GPAchievementState.STATE_REVEALED;
        AchievementUpdated(a);
    }

    public void ResetAchievement(string achievementId)
    {
        if (!Connected("ResetAchievement(" + achievementId + ")")) return;
        s_Achievements.RemoveAll(x => x.Id == achievementId);
    }

    public void ResetAllAchievements()
    {
        if (!Connected("ResetAllAchievements()")) return;
        s_Achievements.Clear();
    }

    public void ShowAchievementsUI() { Connected("ShowAchievementsUI()"); }

    public GPLeaderBoard GetLeaderBoard(string leaderboardId) { return s_LeaderBoards.Find(x => x.Id == leaderboardId); }

    public void LoadLeaderBoards()
    {
        if (!Connected("LoadLeaderBoards()")) return;
        if (ActionLeaderboardsLoaded != null) ActionLeaderboardsLoaded(new GooglePlayResult(true));
    }

    public void SubmitScore(string leaderboardName, long score)
    {
        if (!Connected("SubmitScore(" + leaderboardName + "," + score + ")")) return;
        GPLeaderBoard board = GetLeaderBoard(leaderboardName);
        if (board == null)
        {
            board = new GPLeaderBoard();
            board.Id = board.Name = leaderboardName;
            s_LeaderBoards.Add(board);
        }
        board.Submit(score);
        if (ActionScoreSubmited != null) ActionScoreSubmited(new GP_LeaderboardResult(true));
    }

    public void ResetLeaderBoard(string leaderboardId)
    {
        if (!Connected("ResetLeaderBoard(" + leaderboardId + ")")) return;
        s_LeaderBoards.RemoveAll(x => x.Id == leaderboardId);
    }

    public void ShowLeaderBoardsUI() { Connected("ShowLeaderBoardsUI()"); }

    public void ShowLeaderBoardById(string leaderboardId) { Connected("ShowLeaderBoardById(" + leaderboardId + ")"); }

    /// <summary>Nobody picks a recipient in the request screen, so the request is not sent.</summary>
    public void SendGiftRequest(GPGameRequestType type, int requestLifetimeDays, Texture2D icon, string description, string playload)
    {
        if (!Connected("SendGiftRequest(" + type + "," + requestLifetimeDays + "," + description + "," + playload + ")")) return;
        if (ActionSendGiftResultReceived != null) ActionSendGiftResultReceived(new GooglePlayGiftRequestResult(false));
    }

    public void ShowRequestsAccepDialog() { Connected("ShowRequestsAccepDialog()"); }

    public void RetrieveDeviceGoogleAccounts()
    {
        Calls.Add("RetrieveDeviceGoogleAccounts()");
        if (ActionAvailableDeviceAccountsLoaded != null) ActionAvailableDeviceAccountsLoaded(deviceGoogleAccountList);
    }

    /// <summary>No token service here: the token loaded is empty.</summary>
    public void LoadToken()
    {
        if (!Connected("LoadToken()")) return;
        if (ActionOAuthTokenLoaded != null) ActionOAuthTokenLoaded(string.Empty);
    }
}
