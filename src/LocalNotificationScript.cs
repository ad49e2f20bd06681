using UnityEngine;

public class LocalNotificationScript : MonoBehaviour {
	
	public int Notification_idntify;
	// Use this for initialization
	void Start () {
		// GetInt returns 0 when no id has been stored yet, so on the first run id 0 is cancelled.
		Notification_idntify = PlayerPrefs.GetInt("Schedulenotification");
		// Cancels the reminder left by the last launch, so only one stays scheduled.
		SA_Singleton<AndroidNotificationManager>.instance.CancelLocalNotification (Notification_idntify, true);	
		Localnotifi ();
	}

	// Update is called once per frame
	void Update () {
	
	}
	
	public void Localnotifi()
	{
		//schedule local notification.
		Notification_idntify = SA_Singleton<AndroidNotificationManager>.instance.ScheduleLocalNotification("Zombie Hero", "Save U r Prince", 2 * 60);
		
		// Saves the new id so the next Start can cancel this reminder.
		PlayerPrefs.SetInt("Schedulenotification",Notification_idntify);
	}
}
