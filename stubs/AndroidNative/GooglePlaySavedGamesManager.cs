// Stand-in for the Android native plug-in: GooglePlaySavedGamesManager, Google Play games saved games. The
// player's cloud is the static Snapshots (name -> data); it can be written and read only while
// GooglePlayConnection is connected. The result events fire at once, inside the call.
using System;
using System.Collections.Generic;
using UnityEngine;

public class GooglePlaySavedGamesManager : SA_Singleton<GooglePlaySavedGamesManager>
{
    /// <summary>The saved games on the player's account, by name.</summary>
    public static Dictionary<string, string> Snapshots = new Dictionary<string, string>();

    public static event Action<GP_SpanshotLoadResult> ActionGameSaveResult;
    public static event Action<GP_SpanshotLoadResult> ActionGameSaveLoaded;

    static bool Connected { get { return GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED; } }

    public void CreateNewSnapshot(string name, string description, Texture2D coverImage, string spanshotData, long PlayedTime)
    {
        if (Connected) Snapshots[name] = spanshotData;
        if (ActionGameSaveResult != null) ActionGameSaveResult(new GP_SpanshotLoadResult(Connected, Connected ? spanshotData : null));
    }

    public void LoadSpanshotByName(string name)
    {
        string data = null;
        bool found = Connected && Snapshots.TryGetValue(name, out data);
        if (ActionGameSaveLoaded != null) ActionGameSaveLoaded(new GP_SpanshotLoadResult(found, data));
    }
}

public class GP_SpanshotLoadResult : GooglePlayResult
{
    public GP_SpanshotLoadResult(bool isSuccess, string data) : base(isSuccess)
    {
        if (isSuccess)
        {
            Snapshot = new GP_Snapshot();
            Snapshot.stringData = data;
        }
    }

    /// <summary>The saved game; null when the call failed.</summary>
    public GP_Snapshot Snapshot { get; private set; }
}

public class GP_Snapshot
{
    public string stringData;
}
