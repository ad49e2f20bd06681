// Stand-in for the OneSignal push-notification plug-in: records the set-up; no notification arrives.
using System.Collections.Generic;

public static class OneSignal
{
    public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

    public static string AppId { get; private set; }

    public static void Init(string appId, string googleProjectNumber, NotificationReceived handler)
    {
        AppId = appId;
    }
}
