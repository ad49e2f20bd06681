/*
 * Initialises OneSignal on start and passes HandleNotification as the callback for each incoming
 * push message.
 */
using System.Collections.Generic;
using UnityEngine;

public class PushNotification : MonoBehaviour
{

	private static string extraMessage;

	void Start()
	{
		extraMessage = null;
		OneSignal.Init ("YOUR_ONESIGNAL_APP_ID", "YOUR_GOOGLE_PROJECT_NUMBER", HandleNotification);
	}

	private static void HandleNotification(string message, Dictionary<string, object> additionalData, bool isActive)
	{

		if (additionalData != null) {
			// A discount entry takes precedence over actionSelected. The discount value is cast to
			// string, so it must hold a string.
			if (additionalData.ContainsKey ("discount")) {
				extraMessage = (string)additionalData ["discount"];
			} else if (additionalData.ContainsKey ("actionSelected")) {
				extraMessage = "Pressed ButtonId: " + additionalData ["actionSelected"];
			}
		}
	}
}
