// Stand-in for the OneSignal push-notification plug-in: records the set-up and hands a notification that the host
// delivers to the game's handler.
using System.Collections.Generic;

public static class OneSignal
{
    public delegate void NotificationReceived(string message, Dictionary<string, object> additionalData, bool isActive);

    public static string AppId { get; private set; }
    public static string GoogleProjectNumber { get; private set; }
    static NotificationReceived s_Handler;

    public static void Init(string appId, string googleProjectNumber, NotificationReceived handler)
    {
        AppId = appId;
        GoogleProjectNumber = googleProjectNumber;
        s_Handler = handler;
    }

    /// <summary>A push notification arrives (the host's part): the handler given to Init gets it.</summary>
    public static void Deliver(string message, Dictionary<string, object> additionalData, bool isActive)
    {
        s_Handler?.Invoke(message, additionalData, isActive);
    }
}
