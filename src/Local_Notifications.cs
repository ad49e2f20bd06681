/*
 * Clears all pending Android local notifications and schedules a new set, picking the first
 * message from the saved "levelnumber" and the rest at fixed or coin-flip day offsets. Each
 * message needs a delay in seconds. schedule_time aims at the next occurrence of a clock time,
 * while schedule_notificationtime aims at a clock time a set number of days ahead, and both reduce
 * the gap to seconds through Calc_Sec. Both helpers write the shared timeSpan field, so it only
 * holds the gap from the latest call. Awake publishes the component through the static instance so
 * it can be reached without a reference.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class Local_Notifications : MonoBehaviour {

	public int hrs;
	public int min;
	public int sec1;
	public int sec;
	public int compDate;
	public int hoursSpan;
	public int notif_ID1;
	public int notif_ID2;
	public int notif_ID3;
	public int notif_ID4;
	public int notif_ID5;
	public int gold_notif;
	public int Hour;
	public DateTime _fireDate;
	public DateTime noti2;
	public DateTime noti3;
	public DateTime noti4;
	public DateTime tmp1;
	public DateTime tmp2;
	public TimeSpan timeSpan;
	public bool once;
	public int level;
	/// <summary>
	/// Reused for both coin flips in schedule_Notification; each Range(1, 100) draw overwrites it.
	/// </summary>
	public int random;
	public static Local_Notifications instance;

	void Awake()
	{
		// If more than one component exists, instance points to the one whose Awake ran last.
		instance = this;
	}

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void schedule_Notification()
	{
		// Runs before any scheduling, so a repeat call starts from an empty queue rather than
		// adding to earlier reminders.
		AndroidNotificationManager.instance.CancelAllLocalNotifications ();

		// Levels 0 and 1, and any level above 30, match no branch, so no level reminder is
		// scheduled; the general reminders below are still set up.
		if (PlayerPrefs.GetInt ("levelnumber") > 1) {

			if (PlayerPrefs.GetInt ("levelnumber") == 2) {
				
				
				// Level 2 alone fires at 16:20:00; every other level reminder aims at 13:30:00.
				notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Snailsters are approaching chronia,defend your city", schedule_time (16, 20, 0)); 
			}


			else if (PlayerPrefs.GetInt ("levelnumber") > 2 && PlayerPrefs.GetInt ("levelnumber") < 9) {
				
				notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "The veggie troops are out-bursting,defend chronia!!", schedule_time (13, 30, 0));
				
			} else if (PlayerPrefs.GetInt ("levelnumber") == 9) {
				// The star reminder needs level 9 marked complete and StarsCollectedLVL10 above
				// level_page1_stars; otherwise the generic outbreak text is used.
				if (PlayerPrefs.GetInt ("lvl9_completed") == 1 && levelSelection.instance.level_page1_stars < PlayerPrefs.GetInt ("StarsCollectedLVL10")) {

					if (PlayerPrefs.GetInt ("StarsCollectedLVL10") - PlayerPrefs.GetInt ("level10_gainedStars") > 1) {
						// The count shown is StarsCollectedLVL10 minus level10_gainedStars, e.g.
						// 12 - 9 = 3 gives "Earn 3 stars"; a difference of 1 or less takes the
						// singular wording below.
						notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Earn " + (PlayerPrefs.GetInt ("StarsCollectedLVL10") - PlayerPrefs.GetInt ("level10_gainedStars")) + " stars to unlock Mr. Muglo", schedule_time (13, 30, 0));
					} else {
						notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Earn " + (PlayerPrefs.GetInt ("StarsCollectedLVL10") - PlayerPrefs.GetInt ("level10_gainedStars")) + " star to unlock Mr. Muglo", schedule_time (13, 30, 0));
					}
				} else {
					notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Deadly lavender outbreak in chronia, the city needs you", schedule_time (13, 30, 0));

				}
				
			} else if (PlayerPrefs.GetInt ("levelnumber") == 10) {
				
				
				notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Mr Muglo!! the big guy is waiting for a brawl", schedule_time (13, 30, 0));
				
			} else if (PlayerPrefs.GetInt ("levelnumber") > 10 && PlayerPrefs.GetInt ("levelnumber") < 14) {
				
				notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Hey Gobinators everywhere!! take down the trash", schedule_time (13, 30, 0));
				
			} else if (PlayerPrefs.GetInt ("levelnumber") > 13 && PlayerPrefs.GetInt ("levelnumber") < 17) {
				
				notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "The veggie troops are out-bursting,defend chronia!!", schedule_time (13, 30, 0));
				
			} else if (PlayerPrefs.GetInt ("levelnumber") == 17) {
				notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Can you smell that corn?? Lets pop it", schedule_time (13, 30, 0));
				
			} else if (PlayerPrefs.GetInt ("levelnumber") == 18) {
				notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Hey! Tunzu needs your help,rescue him", schedule_time (13, 30, 0));
				
			} else if (PlayerPrefs.GetInt ("levelnumber") == 19) {
				// Unlike the level 9 case, the count here subtracts level_page2_stars itself, the
				// same value tested in the condition.
				if (PlayerPrefs.GetInt ("lvl19_completed") == 1 && levelSelection.instance.level_page2_stars < PlayerPrefs.GetInt ("StarsCollectedLVL20")) {
					
					if (PlayerPrefs.GetInt ("StarsCollectedLVL20") - levelSelection.instance.level_page2_stars > 1) {
						notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Earn " + (PlayerPrefs.GetInt ("StarsCollectedLVL20") - levelSelection.instance.level_page2_stars) + " stars to unlock Mr. Muglo", schedule_time (13, 30, 0));
					} else {
						notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Earn " + (PlayerPrefs.GetInt ("StarsCollectedLVL20") - levelSelection.instance.level_page2_stars) + " star to unlock Mr. Muglo", schedule_time (13, 30, 0));
					}
				} else {
					notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Hey! Tunzu needs your help,rescue him", schedule_time (13, 30, 0));
					
				}
				
			} else if (levelSelection.instance.level_page2_stars < PlayerPrefs.GetInt ("StarsCollectedLVL20") && PlayerPrefs.GetInt ("levelnumber") == 19) {
				
				notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Earn " + (PlayerPrefs.GetInt ("StarsCollectedLVL20") - PlayerPrefs.GetInt ("level20_gainedStars")) + " stars to unlock Mr. Muglo", schedule_time (13, 30, 0));
				
			} else if (PlayerPrefs.GetInt ("levelnumber") == 20) {
				
				
				notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Mr Muglo!! the big guy is waiting for a brawl", schedule_time (13, 30, 0));
				
			} else if (PlayerPrefs.GetInt ("levelnumber") == 21) {
				
				notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Wild Root spotted!! Lets burn them up", schedule_time (13, 30, 0));
				
			} else if (PlayerPrefs.GetInt ("levelnumber") > 21 && PlayerPrefs.GetInt ("levelnumber") < 29) {
				
				notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "The veggie troops are out-bursting,defend chronia!!", schedule_time (13, 30, 0));
				
			} else if (PlayerPrefs.GetInt ("levelnumber") == 29) {
				
				// Same shape as level 9, using lvl29_completed, level_page3_stars and the level 30
				// star keys.
				if (PlayerPrefs.GetInt ("lvl29_completed") == 1 && levelSelection.instance.level_page3_stars < PlayerPrefs.GetInt ("StarsCollectedLVL30")) {

					if (PlayerPrefs.GetInt ("StarsCollectedLVL30") - PlayerPrefs.GetInt ("level30_gainedStars") > 1) {
						notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Earn " + (PlayerPrefs.GetInt ("StarsCollectedLVL30") - PlayerPrefs.GetInt ("level30_gainedStars")) + " stars to unlock Mr Muglo", schedule_time (13, 30, 0));
					} else {
						notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Earn "  + (PlayerPrefs.GetInt ("StarsCollectedLVL30") - PlayerPrefs.GetInt ("level30_gainedStars"))  + " star to unlock Mr Muglo", schedule_time (13, 30, 0));
					}
				} else {
					notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "The veggie troops are out-bursting,defend chronia!!", schedule_time (13, 30, 0));
				}
				
			} else if (PlayerPrefs.GetInt ("levelnumber") == 30) {
				
				notif_ID1 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Mr Muglo!! the big guy is waiting for a brawl", schedule_time (13, 30, 0));
				
			}
		}


		// Scheduled whatever the level, two dates from today at 13:30:00.
		notif_ID2 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Check out the cool zombie outfits", schedule_notificationtime (2, 13, 30, 0));


		
		// The int overload of Random.Range excludes its upper bound, so values run 1 to 99 and the
		// 1 to 50 side wins 50 of 99 draws.
		random = UnityEngine.Random.Range (1, 100);
		if (random <= 50) {
			// One branch fires tomorrow at 21:00:00, the other two dates out at the same time.
			notif_ID3 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Earn more Gold with survival mode", schedule_notificationtime (1, 21, 0, 0));
		} else {
			notif_ID3 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Waves of veggies crushing chronia,clear the damage in survival mode", schedule_notificationtime (2, 21, 0, 0));
		}
		

		random = UnityEngine.Random.Range (1, 100);
		if (random <= 50) {
			// Both branches fill the day-3 slots at 13:30:00 and 21:00:00; gold_notif is assigned
			// only on this side of the flip.
			gold_notif = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Got stuck ? Try now with 1000 free gold coins by watching video.", schedule_notificationtime (3, 13, 30, 0));
			notif_ID5 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Earn more Gold with survival mode", schedule_notificationtime (3, 21, 0, 0));

		} else {

			notif_ID4 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "“Chronia is getting dusted with veggies,master please return and save the city", schedule_notificationtime (3, 13, 30, 0));
			notif_ID5 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "Waves of veggies crushing chronia,clear the damage in survival mode", schedule_notificationtime (3, 21, 0, 0));
		}

		// The day-7 and day-11 reminders are scheduled on every call; notif_ID4 keeps only the id
		// from the last of these calls.
		notif_ID4 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "“Chronia is getting dusted with veggies,master please return and save the city", schedule_notificationtime (7, 21, 0, 0));
		notif_ID4 = AndroidNotificationManager.instance.ScheduleLocalNotification ("Zombie Little", "“Chronia is getting dusted with veggies,master please return and save the city", schedule_notificationtime (11, 13, 30, 0));


	}


	/// <summary>
	/// Flattens a day/hour/minute/second split into total seconds, e.g. 1, 2, 3, 4 gives 86400 +
	/// 7200 + 180 + 4 = 93784. The defaults apply only when arguments are left out, and every call
	/// here passes all four.
	/// </summary>
	public int Calc_Sec(int days=0,int hrrs=13,int minn=30,int secc=0)
	{
		int seco;
		seco=days*24*60*60+hrrs*60*60+minn*60+secc;
		return seco;
	}

	public int schedule_time(int hours,int minutes,int seconds)
	{

		// Current local time rebuilt without its sub-second part, so the gap below comes out in
		// whole seconds.
		DateTime d1 = new DateTime(System.DateTime.Now.Year,
			System.DateTime.Now.Month, System.DateTime.Now.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);


	
		// Chooses today or tomorrow: today only if the current hour is earlier, or the same hour
		// with an earlier minute. Seconds are not compared, so 13:30:20 against a 13:30:00 target
		// moves to tomorrow.
		if (System.DateTime.Now.Hour < hours) {
			
			DateTime d2 = new DateTime(System.DateTime.Now.Year,
				System.DateTime.Now.Month, System.DateTime.Now.Day, hours, minutes, seconds);
			timeSpan = d2.Subtract (d1).Duration ();
			
		} else if (System.DateTime.Now.Hour == hours) {
			if (System.DateTime.Now.Minute < minutes) {
				
				DateTime d2 = new DateTime(System.DateTime.Now.Year,
					System.DateTime.Now.Month, System.DateTime.Now.Day, hours, minutes, seconds);
				timeSpan = d2.Subtract (d1).Duration ();

				
			} else {

				DateTime dfuture = System.DateTime.Now.AddDays(1);
				DateTime d2 = new DateTime(dfuture.Year,
					dfuture.Month, dfuture.Day, hours, minutes, seconds);
				timeSpan = d2.Subtract (d1).Duration ();
				
			}
			
		} else { 
			// Example: at 14:10:05 a 13:30:00 target becomes tomorrow at 13:30:00, a gap of
			// 23:19:55, which Calc_Sec turns into 83995 seconds.
			DateTime dfuture = System.DateTime.Now.AddDays(1);
			DateTime d2 = new DateTime(dfuture.Year,
				dfuture.Month,dfuture.Day, hours, minutes, seconds);
			timeSpan = d2.Subtract (d1).Duration ();
		}
		int seconds1;

		// TimeSpan components are normalized (Hours 0 to 23 and so on), so recombining them yields
		// the whole gap in seconds.
		seconds1 = Calc_Sec (timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		return seconds1;
	}



	/// <summary>
	/// Unlike schedule_time, this never checks whether the clock time has passed; it always targets
	/// the date 'days' ahead. Example: at 22:00 with days 2 and 21:00:00, the target is two dates
	/// later at 21:00, a gap of 47 hours, or 169200 seconds.
	/// </summary>
	public int schedule_notificationtime(int days,int hours,int minutes,int seconds)
	{
	
		DateTime d1 = new DateTime(System.DateTime.Now.Year,
			System.DateTime.Now.Month, System.DateTime.Now.Day, System.DateTime.Now.Hour, System.DateTime.Now.Minute, System.DateTime.Now.Second);
		DateTime dfuture = System.DateTime.Now.AddDays (days);
		DateTime d2 = new DateTime(dfuture.Year,
			dfuture.Month,dfuture.Day, hours, minutes, seconds);
		// Duration() returns the absolute gap, so the result is never negative.
		timeSpan = d2.Subtract (d1).Duration ();

		int seconds1;
		
		seconds1 = Calc_Sec (timeSpan.Days, timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
		return seconds1;


	}

}
