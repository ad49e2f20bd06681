// Stand-in for the Android native plug-in: AndroidDialog and AndroidMessage, the native pop-ups. Create puts the
// pop-up on a new GameObject that keeps its texts; nothing is drawn. A test answers a dialog with Answer.
using System;
using UnityEngine;

public class AndroidDialog : MonoBehaviour
{
    public string title, message, yes, no;

    public event Action<AndroidDialogResult> ActionComplete;

    public static AndroidDialog Create(string title, string message) { return Create(title, message, "Yes", "No"); }

    public static AndroidDialog Create(string title, string message, string yes, string no)
    {
        AndroidDialog dialog = new GameObject("AndroidPopUp").AddComponent<AndroidDialog>();
        dialog.title = title;
        dialog.message = message;
        dialog.yes = yes;
        dialog.no = no;
        return dialog;
    }

    /// <summary>The player presses a button (the host's part): ActionComplete gets the result and the pop-up closes.</summary>
    public void Answer(AndroidDialogResult result)
    {
        if (ActionComplete != null) ActionComplete(result);
        Destroy(gameObject);
    }
}

public class AndroidMessage : MonoBehaviour
{
    public string title, message, ok;

    public static AndroidMessage Create(string title, string message, string ok)
    {
        AndroidMessage popup = new GameObject("AndroidPopUp").AddComponent<AndroidMessage>();
        popup.title = title;
        popup.message = message;
        popup.ok = ok;
        return popup;
    }
}
