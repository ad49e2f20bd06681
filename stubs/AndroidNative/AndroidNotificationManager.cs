// Stand-in for the Android native plug-in: AndroidNotificationManager, local notifications. Records what is
// scheduled (still pending) and what is cancelled; nothing is shown.
using System.Collections.Generic;

public class AndroidNotificationManager : SA_Singleton<AndroidNotificationManager>
{
    /// <summary>The notifications scheduled and not cancelled, in order.</summary>
    public static List<LocalNotificationTemplate> Scheduled = new List<LocalNotificationTemplate>();

    /// <summary>The ids asked to be cancelled, in order.</summary>
    public static List<int> Cancelled = new List<int>();

    static int s_LastId;

    /// <summary>Schedules a notification in the given seconds and returns its id (1, 2, ...).</summary>
    public int ScheduleLocalNotification(string title, string message, int seconds)
    {
        var notification = new LocalNotificationTemplate();
        notification.id = ++s_LastId;
        notification.title = title;
        notification.message = message;
        notification.seconds = seconds;
        Scheduled.Add(notification);
        return notification.id;
    }

    public void CancelLocalNotification(int id, bool clearFromPrefs)
    {
        Cancelled.Add(id);
        Scheduled.RemoveAll(n => n.id == id);
    }

    public void CancelAllLocalNotifications()
    {
        foreach (LocalNotificationTemplate n in Scheduled) Cancelled.Add(n.id);
        Scheduled.Clear();
    }
}

public class LocalNotificationTemplate
{
    public int id;
    public string title;
    public string message;
    /// <summary>Delay from the scheduling call, in seconds.</summary>
    public int seconds;
}
