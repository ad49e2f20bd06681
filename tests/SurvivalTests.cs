/*
 * Drives the survival level through the scene harness and checks waves, area gates, countdowns,
 * time-up, revives and give-up by reading game fields. Start seeds the coin balance, loads world 3
 * and builds its named objects in the callback, then steps the loop once so the level's start-up
 * logic runs. The areas, waves and triggers fields are filled inside that callback and shared with
 * the helpers and tests. Tests then advance simulated time with PlayerLoop.Run, change state
 * directly (kill count, health, trigger messages) and assert on the results. debugWave must be set
 * before Start because the callback reads it, and most tests end by checking that
 * PlayerLoop.Errors is empty.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>J25: survival (the World3 scene): waves, areas and their gates, time-up, revive with coins or a video, give up.</summary>
public class SurvivalTests : ModeSceneTest
{
    Area_coll areas;
    Survival_Waves waves;
    /// <summary>
    /// Holds the colliders of Area_Trigger0 to Area_Trigger7, indexed by that suffix. Start clears
    /// the list so the indices always match the scene just built.
    /// </summary>
    readonly List<Area_collider> triggers = new List<Area_collider>();
    /// <summary>
    /// Zero gives a normal start at wave 1. A positive value turns on the debug start at that wave
    /// and moves the Pos_Wave marker with the same number.
    /// </summary>
    int debugWave;

    /// <summary>
    /// Leaves the level loaded and stepped once, so a test can assert on the first wave straight
    /// after this call.
    /// </summary>
    void Start(int coins)
    {
        // Stored before the load so the level sees this balance; the death test expects 3000 in
        // the coin label.
        PlayerPrefs.SetInt("AllCoins", coins);
        LoadLevel(3, 0, () =>
        {
            areas = Wire(Obj<Area_coll>("Area_Decider"));
            Add<UITexture>(areas.gameoverpage, areas.CountDownLabel, areas.GunAvalbleObj, areas.GunAvalbleObj1, areas.GunAvalbleObj2);
            // Each gate gets an AudioSource so the tests can read playCount when a gate opens, as
            // the checks on wooden_gate1 and wooden_gate2 do.
            foreach (Transform gate in new[] { areas.wooden_gate1, areas.wooden_gate2, areas.wooden_gate21, areas.wooden_gate3, areas.wooden_gate4, areas.wooden_gate5, areas.wooden_gate6 })
                gate.gameObject.AddComponent<AudioSource>();
            waves = Wire(Obj<Survival_Waves>("Survival_Waves"));
            Obj<Enemy_Powers>("Enemy_Powers");
            Wire(Obj<Enemy_Pool>("EnemyPool"));
            Obj("GunCube3");
            Obj<Camera>("Camera");
            Obj<StarBoy>("StarBoy");
            Obj<androidads_obnoTec>("Ads");
            Debug_Waves debug = Obj<Debug_Waves>("Debug_Waves");
            // The flag and the wave number are read together; with debugWave 4 the level starts at
            // wave 4 with 12 enemies.
            debug.debug = debugWave > 0;
            debug.wave_no = debugWave;
            // Whatever wave is chosen, its marker sits at (40, 0, 12), where the debug test
            // expects to find the player.
            Obj("Pos_Wave_" + debugWave).transform.position = new Vector3(40f, 0f, 12f);
            // The third argument is the tag; the debug test finds this object with
            // FindGameObjectWithTag("playerDemo").
            Obj("Player_Model", null, "playerDemo");
            foreach (string name in new[] { "Area1", "Area2", "Area3", "Area5", "Area6", "Area7", "zombie_d(Game_over)", "Survival_mode_Spawns1", "All_health_pack_pos" })
                Obj(name);
            for (int i = 0; i < 20; i++) Obj("Wave" + i);
            for (int i = 0; i < 15; i++) Obj("Heath_pack_pos" + i);
            for (int i = 0; i < 5; i++) Obj<Animation>("Gate_Arrow" + i);
            for (int i = 0; i < 7; i++) Obj<UILabel>(i == 0 ? "Game_Over_Label" : "Game_Over_Label" + i);
            // All 35 spawners start disabled, so an enabled spawner means the wave logic switched
            // it on, and Spawning depends on that.
            for (int i = 1; i <= 35; i++) Obj<En_Spawn>("E" + i).enabled = false;
            Wire(Obj<Area_Spawn>("Area_Selection"));
            triggers.Clear();
            for (int i = 0; i < 8; i++)
            {
                triggers.Add(Obj<Area_collider>("Area_Trigger" + i, null, "Area_L1"));
                // These are marked as triggers; the tests still enter an area by sending
                // OnTriggerEnter straight to the Area_collider.
                triggers[i].gameObject.AddComponent<BoxCollider>().isTrigger = true;
            }
        });
        // Gives the player the Collider that the trigger tests pass as the argument of
        // OnTriggerEnter.
        player.gameObject.AddComponent<BoxCollider>();
        PlayerLoop.Step();
    }

    /// <summary>
    /// Returns true only when every spawner from E&lt;first&gt; to E&lt;last&gt; is enabled. A
    /// range with first greater than last returns true without checking anything.
    /// </summary>
    static bool Spawning(int first, int last)
    {
        for (int i = first; i <= last; i++)
            if (!GameObject.Find("E" + i).GetComponent<En_Spawn>().enabled) return false;
        return true;
    }

    /// <summary>The kills a wave's enemies add as they die, up to the wave's target.</summary>
    void KillWave()
    {
        // Sets the kill count to the wave's whole target at once, then steps so the wave logic
        // sees the wave as done. For example, wave 1's target of 5 gives way to wave 2 with 7
        // enemies.
        waves.Wavekill_count = areas.Totalenemy_count;
        PlayerLoop.Step();
    }

    [Fact]
    public void WavesAdvanceWithKillsAndTheOpenedGateEndsTheRunWhenItsCountdownRunsOut()
    {
        Start(500);
        Assert.Equal(1, areas.wavecount);
        Assert.Equal(5, areas.Totalenemy_count);
        Assert.True(areas.isarea0);
        // After 6 seconds wave 1 is running: Wave0 is active, spawners E1 to E3 are on, and the
        // game clock reads 00:00:05.
        PlayerLoop.Run(6f);
        Assert.Equal(1, Survival_Waves.WaveCount);
        Assert.True(GameObject.Find("Wave0").activeSelf);
        Assert.True(Spawning(1, 3));
        Assert.True(areas.enemy_gen_count > 0, "the spawners send enemies");
        Assert.Equal("00:00:05", clock.Game_Timer.GetComponent<UILabel>().text);

        KillWave();
        // Straight after a wave is cleared its spawners are off, and 3 seconds later they are
        // sending again.
        Assert.False(Spawning(1, 1), "the spawners rest between waves");
        Assert.Equal(2, areas.wavecount);
        Assert.Equal(7, areas.Totalenemy_count);
        PlayerLoop.Run(3f);
        Assert.True(Spawning(1, 3));

        KillWave();
        Assert.Equal(3, areas.wavecount);
        // The third wave opens a gate. While its camera shot plays, En_Spawn.stop_time holds the
        // spawners and sec_cam is set.
        PlayerLoop.Run(3f);
        Assert.True(En_Spawn.stop_time, "the gate cut-scene holds the spawners");
        Assert.True(areas.sec_cam);
        // By now the shot is over: the first gate's sound has played once, the arrow is shown,
        // character control is back at 1, and the countdown label reads 13.
        PlayerLoop.Run(12f, 0.1f);
        Assert.Equal(1, areas.wooden_gate1.GetComponent<AudioSource>().playCount);
        Assert.True(areas.head_arrow.gameObject.activeSelf, "the arrow points to the opened gate");
        Assert.Equal(1f, PauseScr.chara_control);
        Assert.Equal("13", areas.gameoverlabel.GetComponent<UILabel>().text);

        // If the player never walks through the opened gate, the countdown runs out and ends the
        // run as TIME UP with time stopped.
        PlayerLoop.Run(18f, 0.1f);
        Assert.True(Ray_cast.survival_timeup);
        Assert.True(areas.gameoverpage.activeSelf);
        Assert.Equal("TIME UP", gui.Survival_gameoverpageTitle.text);
        Assert.True(gamePlayGui_Script.Survival_Over);
        Assert.Equal(0f, PauseScr.z_time);
        Assert.False(areas.All_Enemy_Spawn_Pos.activeSelf);
        Assert.Equal(StarBoy.Level_score, PlayerPrefs.GetInt("GameOver_BestScore1"));
        // The score is the whole seconds used for stars plus the kill count. It is also stored as
        // the best score, because no earlier best is set here.
        Assert.Equal((int)Timer_Player.seconds_for_stars + Ray_cast.kills_count, StarBoy.Level_score);
        Assert.True(StarBoy.Level_score > 30, "the seconds survived score");
        Assert.Equal((int)Timer_Player.seconds, PlayerPrefs.GetInt("seconds_gameover"));
        Assert.True(clock.SubmitScoreAnim.GetBool("SubmitScorePage"), "a best score is offered for submission");
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void EnteringTheOpenedAreaStopsTheCountdownAndStartsItsWave()
    {
        Start(500);
        // Two kills with a one-second gap reach the gate-opening wave without the first test's
        // checks in between.
        KillWave();
        PlayerLoop.Run(1f);
        KillWave();
        PlayerLoop.Run(16f, 0.1f);
        Assert.Equal("12", areas.gameoverlabel.GetComponent<UILabel>().text);

        // Entering area 1 before the countdown reaches zero clears it, and wave 3 starts there
        // with spawners E4 to E11.
        triggers[1].SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        PlayerLoop.Run(20f, 0.1f);
        Assert.True(areas.isarea1);
        Assert.False(Ray_cast.survival_timeup);
        Assert.False(areas.gameoverlabel.activeSelf);
        Assert.True(GameObject.Find("Wave2").activeSelf);
        Assert.Equal(3, Survival_Waves.WaveCount);
        Assert.True(Spawning(4, 11));
        Assert.Equal(1f, PauseScr.z_time);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void DeathOffersRevivesForRisingCoinsOrAVideoAndGivingUpEndsTheRun()
    {
        // A stored best of 3 lets the check at the end show that this run's higher score replaces
        // it.
        PlayerPrefs.SetInt("GameOver_BestScore1", 3);
        Start(3000);
        Transform main = GameObject.Find("Main Camera").transform;
        // The main camera gets known angles so the check can confirm that the death camera copies
        // them on revival.
        main.localEulerAngles = new Vector3(40f, 30f, 0f);
        PlayerLoop.Run(5f);

        // Zero health kills the player, and a second later the save-me page offers a revive for
        // 1000 coins against the 3000 held.
        Ray_cast.health = 0f;
        PlayerLoop.Run(1f);
        Assert.True(gui.Save_Me_Pages.activeSelf);
        Assert.Equal("1000", gui.ThousedCoinLabel.text);
        Assert.Equal("3000", gui.Survival_AllCoins.text);
        Assert.Equal(0f, PauseScr.z_time);
        // Paying revives with 100 health, lowers the balance from 3000 to 2000 and restarts time.
        gui.Thousend();
        PlayerLoop.Run(0.2f);
        Assert.False(Ray_cast.dead);
        Assert.Equal(100f, Ray_cast.health);
        Assert.Equal(2000, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal(1f, PauseScr.z_time);
        Assert.False(gui.Save_Me_Pages.activeSelf);
        Assert.True(Quaternion.Angle(gui.SecondCam.transform.localRotation, main.localRotation) < 0.1f, "the death camera takes the main camera's angles");

        PlayerLoop.Run(2f);
        Ray_cast.health = 0f;
        PlayerLoop.Run(1f);
        // The second revive asks 2500. With only 2000 coins the coin shop opens instead, the
        // player stays dead and the balance is unchanged.
        Assert.Equal("2500", gui.ThousedCoinLabel.text);
        gui.Thousend();
        PlayerLoop.Run(0.5f);
        Assert.True(gui.BuyDurectPopObj.activeSelf, "short of 2500 coins: the coin shop");
        Assert.True(Ray_cast.dead);
        Assert.Equal(2000, PlayerPrefs.GetInt("AllCoins"));

        main.localEulerAngles = new Vector3(20f, 60f, 0f);
        // With an incentivized ad available, watchVideo revives the player without spending coins.
        Heyzap.HZIncentivizedAd.MakeAvailable(true);
        gui.watchVideo();
        PlayerLoop.Run(0.5f);
        Assert.False(Ray_cast.dead);
        Assert.True(Quaternion.Angle(gui.SecondCam.transform.localRotation, main.localRotation) < 0.1f, "so does it after a video revive");
        Assert.Equal(100f, Ray_cast.health);
        Assert.Equal(2000, PlayerPrefs.GetInt("AllCoins"));

        Ray_cast.health = 0f;
        PlayerLoop.Run(1f);
        // Giving up leads, 3 seconds later, to the GAME OVER page, and the run's score replaces
        // the stored best of 3.
        gui.SaveMePage();
        PlayerLoop.Run(3f);
        Assert.True(gui.GameOver_page.activeSelf);
        Assert.Equal("GAME OVER", gui.Survival_gameoverpageTitle.text);
        Assert.True(gamePlayGui_Script.give_up);
        Assert.False(gui.Save_Me_Pages.activeSelf);
        Assert.True(StarBoy.Level_score > 3);
        Assert.Equal(StarBoy.Level_score, PlayerPrefs.GetInt("GameOver_BestScore1"));
        Assert.Equal("" + StarBoy.Level_score, gui.gameover_bestScore.text);
        Assert.True(clock.SubmitScoreAnim.GetBool("SubmitScorePage"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void OutsideSurvivalTheAreaSelectionStartsWithNoAreas()
    {
        Area_Spawn selection = null;
        // World 1 level 3 is not a survival level, so Area_Selection's area list stays empty after
        // the first step.
        LoadLevel(1, 3, () => selection = Obj<Area_Spawn>("Area_Selection"));
        PlayerLoop.Step();
        Assert.Empty(selection.areas);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void ALongerStoredBestTimeOutlastsTheRunsMinutes()
    {
        // A stored best of 5 minutes 30 beats a 70-second run, so both stored values stay as they
        // are while the timer reaches 1 minute.
        PlayerPrefs.SetInt("minutes_gameover", 5);
        PlayerPrefs.SetInt("seconds_gameover", 30);
        Start(500);
        PlayerLoop.Run(70f, 0.25f);
        Assert.Equal(1, Timer_Player.minutes);
        Assert.Equal((5, 30), (PlayerPrefs.GetInt("minutes_gameover"), PlayerPrefs.GetInt("seconds_gameover")));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void CoinsAndPotsGoToTheSavedCoinsThatTheGoldLabelShows()
    {
        Start(500);
        var fx = GameObject.Find("Particle_PlaceHolder1").GetComponent<Particles_PlaceHolder>();
        // Both pickups get a particle asset to spawn on collection.
        fx.Coin_Particle = fx.Pot_Particle = PlayerLoop.Asset(new GameObject("Pickup_Particle"));
        player.SendMessage("OnTriggerEnter", Obj<BoxCollider>("Coin", null, "Coin"));
        player.SendMessage("OnTriggerEnter", Obj<BoxCollider>("pot", Obj("Money_Bag").transform, "pot"));
        // The coin and the pot together bring the 500 start balance to 750, and the GoldText label
        // shows the same saved value.
        Assert.Equal(750, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal("750", GameObject.Find("GoldText").GetComponent<UILabel>().text);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void AreaFivesCountdownRunsOnIntoTheNextWaveAndItsTimeUpEndsTheRun()
    {
        // Starts at wave 18 so the test can reach area 5 directly.
        debugWave = 18;
        Start(500);
        triggers[5].SendMessage("OnTriggerEnter", player.GetComponent<Collider>());
        Assert.Equal(18, areas.wavecount);
        PlayerLoop.Run(14f, 0.1f);
        Assert.True(areas.isarea5);
        Assert.Equal(1f, PauseScr.chara_control);
        Assert.Equal("13", areas.gameoverlabel5.GetComponent<UILabel>().text);

        // Clearing the wave does not reset area 5's countdown: 3 seconds later it has gone from 13
        // to 10, and it later ends the run.
        KillWave();
        PlayerLoop.Run(3f, 0.1f);
        Assert.Equal("10", areas.gameoverlabel5.GetComponent<UILabel>().text);
        PlayerLoop.Run(20f, 0.1f);
        Assert.True(Ray_cast.survival_timeup);
        Assert.True(areas.gameoverpage.activeSelf);
        Assert.Equal(1, areas.wooden_gate2.GetComponent<AudioSource>().playCount);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void TheWaveDebugStartBeginsAtTheChosenWaveAtItsMarker()
    {
        debugWave = 4;
        Start(500);
        Assert.True(Debug_Waves.Debugg);
        Assert.Equal(4, areas.wavecount);
        Assert.Equal(12, areas.Totalenemy_count);
        Assert.Equal(9f, waves.wavetimes);
        Assert.Equal(new Vector3(40f, 0f, 12f), GameObject.FindGameObjectWithTag("playerDemo").transform.position);
    }
}
