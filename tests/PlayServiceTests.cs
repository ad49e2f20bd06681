/*
 * Checks that the play service's sign-in, achievement unlocks, leaderboard scores and cloud save
 * behave as the menu and level screens drive them. StartServices builds the objects that persist
 * across scenes and runs long enough for the delayed connect to fire. LoadMenu registers and loads
 * a menu scene whose two shops come from ShopList. Assertions read the service's call log through
 * Calls, which keeps call order, and read PlayerPrefs, so each test writes its prefs before
 * loading the scene that reads them.
 */
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>J12: Google Play games sign-in, achievements and leaderboards; and the cloud save (issue 4) through its callers.</summary>
public class PlayServiceTests : GameTest
{
    /// <summary>The start-up services kept across scenes: the kill-count goals (set in the scene), the play service and the
    /// achievements. The service connects one second after its Start.</summary>
    static void StartServices(bool signIn)
    {
        // This flag decides whether the connect that fires one second after Start succeeds; false
        // leaves the player offline.
        GooglePlayConnection.SignInAllowed = signIn;
        var goals = Make<static_Constants>("static_Constants");
        // Reflection writes 20 into every public int field, so each goal gets the same value
        // without naming the fields.
        foreach (FieldInfo f in typeof(static_Constants).GetFields()) if (f.FieldType == typeof(int)) f.SetValue(goals, 20);
        // Activation comes after the field writes, so the object wakes with the goals already in
        // place.
        goals.gameObject.SetActive(true);
        var service = Make<ZombieLittle_PlayService>("PlayService");
        // Wire fills the service's inspector references before it is activated and wakes.
        Wire(service);
        service.gameObject.SetActive(true);
        Obj<AchievementsScript>("Achievements");
        // 1.1 seconds of frames passes the one-second delay, so the connect has been tried when
        // this returns.
        PlayerLoop.Run(1.1f);
    }

    /// <summary>
    /// Builds pages × perPage items, each under a fresh object named "page" + p, each with five
    /// sprite children part0 to part4. The shop component T is added last, so it wakes with the
    /// whole list in place. For example, ("Upgrades", 2, 5) gives ten items, five per page.
    /// </summary>
    static T ShopList<T>(string name, int pages, int perPage) where T : Component
    {
        GameObject list = Obj(name);
        for (int p = 0; p < pages; p++)
            for (int i = 0; i < perPage; i++)
            {
                GameObject item = Obj("item", Obj("page" + p, list.transform).transform);
                for (int c = 0; c < 5; c++) Obj("part" + c, item.transform).AddComponent<UISprite>();
                // Child 3 gets a panel; the cloud-save test reads child 3 of an upgrade as its
                // owned mark and child 4 of a weapon as its lock.
                item.transform.GetChild(3).gameObject.AddComponent<UIPanel>();
            }
        return list.AddComponent<T>();
    }

    /// <summary>
    /// The menu scene's builder sets these on every load, so after a reload they point to the
    /// newest scene's objects.
    /// </summary>
    MenuPage_Script menu;
    WeapenSelectionScript weapons;
    market_page_script upgrades;

    /// <summary>Loads the menu scene: the menu page, the weapon shop (4 weapons) and the upgrade shop (10 items).</summary>
    void LoadMenu()
    {
        // The builder runs on each load of "MenuPage", so calling LoadMenu again rebuilds the menu
        // and both shops.
        PlayerLoop.RegisterScene("MenuPage", () =>
        {
            menu = PurchaseTests.Menu();
            weapons = Make<WeapenSelectionScript>("WeapenSelection");
            Wire(weapons);
            weapons.loadweapenStrickers = ShopList<LoadWeapenItems>("Weapens", 4, 1);
            weapons.gameObject.SetActive(true);
            upgrades = Make<market_page_script>("Market");
            Wire(upgrades);
            upgrades.load_marketItemForSticker = ShopList<Load_market_items>("Upgrades", 2, 5);
            // A panel with a list child goes under the upgrade shop's button before the shop is
            // activated and wakes.
            Obj("list", Obj("panel", upgrades.market_butt_on.transform).transform);
            upgrades.gameObject.SetActive(true);
        });
        PlayerLoop.LoadScene("MenuPage");
        // One step lets the new scene's objects run their Start.
        PlayerLoop.Step();
    }

    /// <summary>
    /// Keeps the logged calls that begin with the prefix, in call order; "Unlock" matches every
    /// "UnlockAchievement(...)" entry.
    /// </summary>
    static string[] Calls(string prefix) { return GooglePlayManager.Calls.FindAll(c => c.StartsWith(prefix)).ToArray(); }

    [Fact]
    public void EarnedAchievementsAreSubmittedOnceAndMarkedSubmitted()
    {
        StartServices(true);
        // These three prefs lead to the three unlocks asserted below, in that order.
        PlayerPrefs.SetInt("PreviousLevel", 4);
        PlayerPrefs.SetInt("weapen_purchased2", 1);
        PlayerPrefs.SetInt("levelstar19", 2);
        LoadMenu();

        menu.Acivement_UI();
        // The second call shows the list again but unlocks nothing, because the submit marks
        // checked below are already set.
        menu.Acivement_UI();

        Assert.Equal(new[] { "UnlockAchievement(achievement_fast_learner)", "UnlockAchievement(achievement_explosive_weapon)",
            "UnlockAchievement(achievement_star_war)" }, Calls("Unlock"));
        // The three submit marks sit at indexes 0, 19 and 38.
        foreach (int i in new[] { 0, 19, 38 }) Assert.Equal(1, PlayerPrefs.GetInt("AchivSubmitStat_" + i));
        Assert.Equal(GPAchievementState.STATE_UNLOCKED, GooglePlayManager.Instance.GetAchievement("ACHIEVEMENT_ID_PLACEHOLDER_19").State);
        Assert.Equal(2, Calls("ShowAchievementsUI").Length);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void AnAchievementEarnedOfflineIsSubmittedAfterSignIn()
    {
        StartServices(false);
        PlayerPrefs.SetInt("PreviousLevel", 4);
        LoadMenu();

        menu.Acivement_UI(); // offline: earned, not sent; the list waits for a sign-in
        // The achievement is still recorded locally while offline.
        Assert.Equal(1, PlayerPrefs.GetInt("Achievment0"));
        Assert.Empty(Calls("Unlock"));
        Assert.Empty(Calls("ShowAchievementsUI"));

        // With sign-in now allowed, the next achievements call connects before it shows the list.
        GooglePlayConnection.SignInAllowed = true;
        menu.Acivement_UI(); // signs in, then shows the list
        Assert.Single(Calls("ShowAchievementsUI"));
        menu.Acivement_UI();
        menu.Acivement_UI();
        // Three calls after sign-in still send the earned achievement only once.
        Assert.Single(Calls("UnlockAchievement(achievement_fast_learner)"));
        Assert.Equal(1, PlayerPrefs.GetInt("AchivSubmitStat_0"));
    }

    [Fact]
    public void ScoresGoToTheBoardOfTheBossLevelOrOfSurvival()
    {
        StartServices(true);
        var timer = Make<Timer_Player>("Timer");
        timer.SubmitScoreAnim = Obj<Animator>("SubmitScore");
        timer.gameObject.SetActive(true);

        PlayerPrefs.SetInt("World", 1);
        PlayerPrefs.SetInt("level", 10);
        // Submitted as 95: the fraction is dropped.
        timer.final_score = 95.7f; // the best time BestTimeCheck kept
        timer.Submit_Yes();
        PlayerPrefs.SetInt("level", 5); // no board for this level
        // Level 5 adds nothing to either call list checked below.
        timer.Submit_Yes();
        // In world 3 the score comes from StarBoy.Level_score and goes to the survival board
        // rather than a level's board.
        PlayerPrefs.SetInt("World", 3);
        StarBoy.Level_score = 1234;
        timer.Submit_Yes();

        Assert.Equal(new[] { "SubmitScore(leaderboard_zombie_heroes,95)", "SubmitScore(leaderboard_ultimate_survivors,1234)" }, Calls("SubmitScore"));
        // Each submitted score is followed by a show of that score's own board.
        Assert.Equal(new[] { "ShowLeaderBoardById(LEADERBOARD_ID_PLACEHOLDER_0)", "ShowLeaderBoardById(LEADERBOARD_ID_PLACEHOLDER_3)" }, Calls("ShowLeaderBoardById"));
        LoadMenu();
        menu.LeaderBoard_UI();
        Assert.Single(Calls("ShowLeaderBoardsUI"));
    }

    [Fact]
    public void TheMenuLoadedAgainKeepsOneServiceThatFollowsASignOut()
    {
        GooglePlayConnection.SignInAllowed = true;
        // Each load builds a new PlayService, so the second load briefly holds two of them.
        PlayerLoop.RegisterScene("MenuPage", () => { Obj<ZombieLittle_PlayService>("PlayService"); menu = PurchaseTests.Menu(); });
        PlayerLoop.LoadScene("MenuPage");
        PlayerLoop.Run(1.1f);
        PlayerLoop.LoadScene("MenuPage"); // back from a level
        PlayerLoop.Step();

        PlayerPrefs.SetInt("World", 3);
        ZombieLittle_PlayService.Instance.SubmitScore(1234);
        // A single show call means only one service answered the submit result.
        Assert.Single(Calls("ShowLeaderBoardById")); // one service answers the score's result
        // The call goes by method name; one LoadLeaderBoards call follows.
        ZombieLittle_PlayService.Instance.SendMessage("loadLeaderBoards"); // no board of its own is cached yet
        Assert.Single(Calls("LoadLeaderBoards"));

        GooglePlayConnection.instance.Disconnect(); // the player signs out
        menu.LeaderBoard_UI(); // signs in again, then shows the boards
        // The boards button reconnects after the sign-out before it shows the boards.
        Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.State);
        Assert.Single(Calls("ShowLeaderBoardsUI"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void ACloudSaveRestoresStarsWeaponsAndUpgradesOnAFreshInstall()
    {
        StartServices(true);
        // Progress as the won levels and the shops left it: level 1 with all three stars, level 2 with its coin star.
        foreach (string key in new[] { "starHealth1", "starTime1", "starCoin1", "starCoin2", "DefoultGunSetup", "Cloud_Load",
            "weapen_purchased0", "weapen_purchased2", "weapen_purchased3", "Upgrade_purchased1", "Upgrade_purchased9" })
            PlayerPrefs.SetInt(key, 1);
        // Restored below as 3 on the fresh install.
        PlayerPrefs.SetInt("levelnumber", 3);
        PlayerLoop.RegisterScene("World1", () => { Obj("Player", null, "Player"); Obj<StarRepresentation>("Stars"); });
        PlayerLoop.LoadScene("World1");
        PlayerLoop.Step();
        // Marks the level as won, so the level-select button records its progress.
        Ray_cast.Weldone = true;
        AdTests.GameScreen().Ok_LvlSel(); // the won level's "level select" button
        // The button has written the progress string "710" that the menu saves next.
        Assert.Equal("710", PlayerPrefs.GetString("CloudStr"));
        PlayerLoop.Step();

        LoadMenu(); // the menu saves what was marked
        // The snapshot joins three parts with '|'; the first is the CloudStr value.
        Assert.Equal("710|54|2004", GooglePlaySavedGamesManager.Snapshots["Progress"]);
        // The save clears the Cloud_Save mark, so the next menu load does not save again.
        Assert.Equal(0, PlayerPrefs.GetInt("Cloud_Save"));

        // With every pref gone, all values asserted below come from the snapshot.
        PlayerPrefs.DeleteAll(); // a fresh install: the first menu loads the saved game
        LoadMenu();
        Assert.Equal(3, PlayerPrefs.GetInt("levelnumber"));
        // Level 1 holds three stars and level 2 one, matching the star keys set at the start;
        // level 3 holds none.
        Assert.Equal(new[] { 3, 1, 0 }, new[] { PlayerPrefs.GetInt("levelstar1"), PlayerPrefs.GetInt("levelstar2"), PlayerPrefs.GetInt("levelstar3") });
        Assert.Equal("cth", PlayerPrefs.GetString("level2"));
        // Weapons 0, 2 and 3 come back, the three set as purchased.
        Assert.Equal(new[] { 1, 0, 1, 1 }, new[] { 0, 1, 2, 3 }.Select(i => PlayerPrefs.GetInt("weapen_purchased" + i)));
        Assert.Equal("0100000001", string.Concat(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 8, 9 }.Select(i => PlayerPrefs.GetInt("Upgrade_purchased" + i))));
        // The rebuilt shops read the restored prefs: weapon 2's lock child is hidden.
        Assert.False(weapons.loadweapenStrickers.LoadWeapen_Items[2].transform.GetChild(4).gameObject.activeSelf, "weapon 2 shows no lock");
        Assert.True(upgrades.load_marketItemForSticker.market_listItms[9].transform.GetChild(3).gameObject.activeSelf, "upgrade 9 shows owned");
        Assert.Empty(PlayerLoop.Errors);
    }
}
