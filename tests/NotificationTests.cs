/*
 * Checks local reminder scheduling by building the MenuPage scene around the level select and
 * reading AndroidNotificationManager's Scheduled and Cancelled lists. The level select replaces
 * its reminders each time it starts, putting a progress reminder first that depends on the level
 * and stars reached. Level 1 gets no such reminder. A title-scene script adds one launch reminder
 * and replaces it on every launch, keeping its id in prefs.
 */
using UnityEngine;
using Xunit;

/// <summary>J14: local reminder notifications, through the notification stand-in.</summary>
public class NotificationTests : GameTest
{
    /// <summary>Opens the level select, which reschedules the reminders at its Start.</summary>
    static void OpenLevelSelect()
    {
        PlayerLoop.RegisterScene("MenuPage", () =>
        {
            // The multi-touch collider object is created before the level select so it exists when
            // scripts look it up by name.
            Obj("ColliderEnabledForMultiTouch").AddComponent<BoxCollider>();
            PurchaseTests.LevelSelect();
        });
        PlayerLoop.LoadScene("MenuPage");
        PlayerLoop.Step();
    }

    /// <summary>
    /// Messages come back in scheduling order, so index 0 is the first reminder scheduled.
    /// </summary>
    static string[] Messages() { return AndroidNotificationManager.Scheduled.ConvertAll(n => n.message).ToArray(); }

    [Fact]
    public void TheLevelSelectReplacesTheRemindersWithOnesForTheLevelReached()
    {
        PlayerPrefs.SetInt("levelnumber", 2);
        OpenLevelSelect();
        Assert.Equal(7, AndroidNotificationManager.Scheduled.Count);
        Assert.Equal("Snailsters are approaching chronia,defend your city", Messages()[0]);
        Assert.Contains("Check out the cool zombie outfits", Messages());
        // Every delay lies between 1 second and 12 days (12 * 24 * 3600 = 1,036,800 s).
        Assert.All(AndroidNotificationManager.Scheduled, n => Assert.InRange(n.seconds, 1, 12 * 24 * 3600));

        PlayerPrefs.SetInt("levelnumber", 9); // level 9 won, two stars short of the boss
        PlayerPrefs.SetInt("lvl9_completed", 1);
        // Levels 1 to 7 get three stars and levels 8 and 9 get one: 7 * 3 + 2 * 1 = 23, two short
        // of 25.
        for (int i = 1; i <= 9; i++) PlayerPrefs.SetInt("levelstar" + i, i <= 7 ? 3 : 1); // 23 of the 25 stars
        OpenLevelSelect();
        // All seven earlier reminders are cancelled and seven new ones scheduled, so reopening
        // replaces the set rather than adding to it.
        Assert.Equal(7, AndroidNotificationManager.Cancelled.Count);
        Assert.Equal(7, AndroidNotificationManager.Scheduled.Count);
        Assert.Equal("Earn 2 stars to unlock Mr. Muglo", Messages()[0]);
    }

    [Fact]
    public void TheFirstLevelGetsNoProgressReminderAndEachLaunchReplacesTheLastLaunchReminder()
    {
        PlayerPrefs.SetInt("levelnumber", 1);
        OpenLevelSelect();
        // Six reminders, one fewer than at level 2, because no progress reminder is added.
        Assert.Equal(6, AndroidNotificationManager.Scheduled.Count);
        Assert.Equal("Check out the cool zombie outfits", Messages()[0]);

        // The list is cleared so that anything left comes only from the two title launches.
        AndroidNotificationManager.instance.CancelAllLocalNotifications();
        for (int launch = 0; launch < 2; launch++)
        {
            PlayerLoop.RegisterScene("Title", () => Obj<LocalNotificationScript>("LocalNotification"));
            PlayerLoop.LoadScene("Title");
            PlayerLoop.Step();
        }
        // Two launches leave a single reminder: the second replaces the first, and its id matches
        // the one saved under Schedulenotification.
        var reminder = Assert.Single(AndroidNotificationManager.Scheduled);
        Assert.Equal("Save U r Prince", reminder.message);
        Assert.Equal(120, reminder.seconds);
        Assert.Equal(reminder.id, PlayerPrefs.GetInt("Schedulenotification"));
    }
}
