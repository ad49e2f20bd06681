// Stand-in for the Android native plug-in: AndroidGoogleAnalytics. Records each call, sends nothing.
using System.Collections.Generic;

public class AndroidGoogleAnalytics : SA_Singleton<AndroidGoogleAnalytics>
{
    /// <summary>Each call made, as "method(arguments)", in order.</summary>
    public static List<string> Calls = new List<string>();

    public void StartTracking() { Calls.Add("StartTracking()"); }

    public void SendView(string appScreen) { Calls.Add("SendView(" + appScreen + ")"); }

    public void SendEvent(string category, string action, string label)
    {
        Calls.Add("SendEvent(" + category + "," + action + "," + label + ")");
    }
}
