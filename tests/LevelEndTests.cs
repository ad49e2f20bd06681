/*
 * Checks the end of a level in the fight scene: a win, a loss to zero health and a time-up, with
 * the progress saved to PlayerPrefs, analytics progression events and the panels' buttons. Win is
 * the shared driver: it waits out the countdown, spawns and shoots one mushroom, then sets the
 * celebration and win-camera animator states by hand before letting time run. Each test seeds
 * saved progress first, then reads flags, panels and saved keys once the end has played. The last
 * two tests check the star achievement and the star gate for the boss level.
 */
using GameAnalyticsSDK;
using UnityEngine;
using Xunit;

/// <summary>J22: the end of a level: the win, loss and time-up panels, stars, coins and unlocks saved, and the buttons.</summary>
public class LevelEndTests : FightScene
{
    /// <summary>After the countdown, kills the level's one enemy and lets the win camera play to its end, while the player
    /// celebrates (the animators' transitions, as their controllers would start them).</summary>
    static void Win()
    {
        // Four seconds cover the countdown, so the enemy spawns into a running level.
        PlayerLoop.Run(4f);
        GameObject mushroom = Spawn(Enemy<S_Mush_AI>("(S)Mushroom", 1), new Vector3(0, 0, 8));
        Shoot(mushroom);
        PlayerLoop.Run(2.5f);
        Assert.True(GameObject.Find("CameraSecond").GetComponent<Camera>().enabled, "the win camera takes over");
        // No animator controllers drive these states here, so both the celebration and the
        // camera's end transition are started by hand.
        GameObject.Find("ZombiePlayer").GetComponent<Animator>().Play("ZCeleb");
        GameObject.Find("Anim_Cam").GetComponent<Animator>().CrossFade("Win_Cam_Over", 1f);
        PlayerLoop.Run(2.5f);
    }

    [Fact]
    public void AWinWithAllGoalsMetSavesThreeStarsTheCoinsAndTheNextLevel()
    {
        Level(1, 2, 1);
        var labels = Obj<labelUpdate>("Labels");
        Obj<GUIText>("KillText");
        Obj<GUIText>("HealthText");
        // Three coin bags are spawned from the pool and picked up by sending Ray's OnTriggerEnter
        // the active bag's collider; the win later saves 600 coins.
        for (int i = 0; i < 3; i++)
        {
            Bag_Coin_Pool.instance.bag_spawn(Vector3.zero);
            // bag_spawn activates one pooled bag, so the active one is the bag just spawned.
            Ray.SendMessage("OnTriggerEnter", Bag_Coin_Pool.instance.bag_list.Find(b => b.activeSelf).GetComponentInChildren<Collider>());
        }
        Win();

        Assert.Empty(PlayerLoop.Errors);
        Assert.True(Ray_cast.Weldone);
        Assert.True(Gui.weldone_page.activeSelf);
        // All goals met means all three stars show and three are saved for level 2.
        Assert.True(Gui.star1.activeSelf && Gui.star2.activeSelf && Gui.star3.activeSelf);
        Animator pose = GameObject.Find("ZombiePlayer").GetComponent<Animator>();
        Assert.True(pose.GetBool("Z_Win1") || pose.GetBool("Z_Win2"), "the win pose follows the celebration");
        Assert.Equal(3, PlayerPrefs.GetInt("levelstar2"));
        Assert.Equal(600, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal("600", Gui.level_coins.GetComponent<UILabel>().text);
        // Winning level 2 saves level 3 as reached, and Next then loads it in World1.
        Assert.Equal(3, PlayerPrefs.GetInt("levelnumber"));
        Assert.Contains((GA_Progression.GAProgressionStatus.GAProgressionStatusComplete, "2"), GameAnalytics.ProgressionEvents);
        Assert.Equal("1", labels.kill_text.GetComponent<GUIText>().text);
        Assert.Equal("100", labels.health_text.GetComponent<GUIText>().text);

        Gui.next();
        PlayerLoop.Run(4f);
        Assert.Equal("World1", PlayerLoop.CurrentScene);
        Assert.Equal(3, PlayerPrefs.GetInt("level"));
        Assert.Equal(1, PlayerPrefs.GetInt("World"));
    }

    [Fact]
    public void ALossShowsTheOopsPanelSuggestsAWeaponOnceAndReplayReloadsTheLevel()
    {
        Level(2, 11);
        PlayerLoop.Run(4f);
        // An interstitial is made available so the loss can show it; the test expects exactly one
        // shown.
        Heyzap.HZInterstitialAd.MakeAvailable();
        // Health at zero is what ends the level as a loss.
        Ray_cast.health = 0f;
        PlayerLoop.Run(1.5f);

        Assert.True(Gui.oops_panel.activeSelf);
        Assert.True(Gui.weapenSelPage.activeSelf);
        // The weapon suggestion is recorded per level, under a key ending in the level number.
        Assert.Equal(1, PlayerPrefs.GetInt("weapen_suggention11"));
        Assert.Equal(1, Heyzap.HZInterstitialAd.Shown);
        Assert.Contains((GA_Progression.GAProgressionStatus.GAProgressionStatusFail, "11"), GameAnalytics.ProgressionEvents);

        Gui.Reply();
        PlayerLoop.Run(5f);
        Assert.Equal("World2_BKP", PlayerLoop.CurrentScene);
        Assert.Equal(11, PlayerPrefs.GetInt("level"));

        // The level is reloaded in the same session; a second loss no longer opens the weapon
        // page.
        Level(2, 11);
        Ray_cast.health = 0f;
        PlayerLoop.Run(1.5f);
        Assert.False(Gui.weapenSelPage.activeSelf, "the suggestion comes once a session");
    }

    [Fact]
    public void TimeUpShowsItsPanelSavesNoCoinsAndLevelSelectGoesToTheMenu()
    {
        Level(1, 1);
        PlayerLoop.Run(4f);
        // A coin is picked up before time runs out, yet time-up saves no coins and unlocks
        // nothing.
        Bag_Coin_Pool.instance.coin_spawn(Vector3.zero);
        Ray.SendMessage("OnTriggerEnter", Bag_Coin_Pool.instance.coin_list[0].GetComponent<Collider>());
        // Sixty-two seconds in quarter-second steps run the level's clock out.
        PlayerLoop.Run(62f, 0.25f);

        Assert.True(Gui.TimeUp_Panel.activeSelf);
        Assert.False(Gui.oops_panel.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal(0, PlayerPrefs.GetInt("levelnumber"));

        Gui.Ok_LvlSel();
        PlayerLoop.Step();
        Assert.Equal("Loading", PlayerLoop.CurrentScene);
        Assert.Equal("MenuPage", PlayerPrefs.GetString("Load"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void ThreeStarsOnEveryLevelThatAwardsStarsUnlockTheStarAchievement()
    {
        // Every level from 1 to 29 except 10 and 20 gets three stars, 27 levels in all, before
        // level 9 is won again.
        for (int i = 1; i < 30; i++) if (i % 10 != 0) PlayerPrefs.SetInt("levelstar" + i, 3);
        // Level 9's goal keys and three earlier achievements are preset so the win can complete
        // the star achievement.
        foreach (string key in new[] { "starHealth9", "starCoin9", "starTime9", "Achievment0", "Achievment16", "Achievment38" }) PlayerPrefs.SetInt(key, 1);
        Obj<AchievementsScript>("Achievements");
        Wire(Obj<ZombieLittle_PlayService>("PlayService"));
        Level(2, 9, 1);
        Win();
        Assert.Equal(3, PlayerPrefs.GetInt("levelstar9"));
        Assert.Equal(1, PlayerPrefs.GetInt("Achievment32"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void WinningLevelNineUnlocksTheBossLevelOnlyWithEnoughStars()
    {
        // Levels 1 to 8 hold three stars each; after the win, 26 stars are counted for the boss
        // level against the 27 needed, so it stays locked.
        for (int i = 1; i <= 8; i++) PlayerPrefs.SetInt("levelstar" + i, 3);
        PlayerPrefs.SetInt("levelnumber", 9);
        PlayerPrefs.SetInt("Achievment0", 1);
        PlayerPrefs.SetInt("StarsCollectedLVL10", 27);
        Level(2, 9, 1);
        Win();
        Assert.Equal(26, StarRepresentation.level10_gainedStars);
        Assert.Equal(9, PlayerPrefs.GetInt("levelnumber"));
        Assert.Equal(1, PlayerPrefs.GetInt("lvl9_completed"));

        // Lowering the requirement to 26 makes the same win unlock level 10.
        PlayerPrefs.SetInt("StarsCollectedLVL10", 26);
        Level(2, 9, 1);
        Win();
        Assert.Equal(10, PlayerPrefs.GetInt("levelnumber"));
        Assert.Empty(PlayerLoop.Errors);
    }
}
