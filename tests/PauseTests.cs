/*
 * Builds a story-level or survival gameplay scene in code and checks pause and resume, the exit
 * prompt, the in-level sound toggles, skipping an enemy intro and pausing on focus loss.
 * ModeSceneTest.LoadLevel seeds World, level and Tutorial, picks the scene name and registers a
 * builder. The builder wires the GUI, player, timer and pause button, creates the named objects
 * the scripts look up and hides the end-of-level and popup panels. It does not step, so tests
 * advance frames with RunUntil, RunCountdown or PlayerLoop.Run. Assertions read static state the
 * scripts share, such as Timer_Player.st_game, PauseScr.z_time, En_Spawn.stop_time and
 * PauseScr.PausePressed.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Base of the game-mode tests (J23–J26): a story level or the survival scene as the gameplay scenes hold it — the
/// level GUI, the player with its clock, the player model, the cameras and the named objects their scripts find.
/// </summary>
public abstract class ModeSceneTest : GameTest
{
    protected gamePlayGui_Script gui;
    protected Ray_cast player;
    protected Timer_Player clock;
    protected PauseScr pauseButton;
    protected Animator winCam;


    /// <summary>Adds a component to each object (the widget or collider a panel object carries).</summary>
    protected static void Add<T>(params GameObject[] objects) where T : Component
    {
        foreach (GameObject go in objects) go.AddComponent<T>();
    }

    /// <summary>Loads the level's scene with the objects its scripts need; `extra` adds the mode's own objects.</summary>
    protected void LoadLevel(int world, int level, Action extra = null)
    {
        PlayerPrefs.SetInt("World", world);
        PlayerPrefs.SetInt("level", level);
        PlayerPrefs.SetInt("Tutorial", 1);
        // World 3 maps to World3 and world 2 to World2_BKP; any other value, including 0, loads
        // World1.
        string scene = world == 3 ? "World3" : world == 2 ? "World2_BKP" : "World1";
        PlayerLoop.RegisterScene(scene, () =>
        {
            gui = Wire(Obj<gamePlayGui_Script>("GameplayGUI_Script"));
            // These widgets are added after Wire, so the GUI fields they attach to already hold
            // objects.
            Add<UILabel>(gui.Secondary_Go, gui.level_coins, gui.gameOver_coins, gui.GameOver_kills, gui.GameOver_Score);
            Add<UITexture>(gui.oops_Expression, gui.dullEffectBg, gui.dullBgForMarketPage, gui.Royel_Soldier);
            gui.GiveUp.AddComponent<UISprite>();
            gui.Daily_Bonus_new.AddComponent<UIPanel>();
            // The popup object is taken from the wired Buy_Coins script so the GUI and that script
            // share it.
            gui.BuyDurectPopObj = Wire(Obj<Buy_CoinExternalScript>("Buy_Coins")).BuyDurectPopObj;
            player = Wire(Obj<Ray_cast>("Player", null, "Player"));
            clock = Wire(Obj<Timer_Player>("Timer"));
            clock.Game_Timer.AddComponent<UILabel>();
            pauseButton = Obj<PauseScr>("Pause_Button");
            gui.pause_butt = pauseButton.gameObject;
            pauseButton.gameObject.AddComponent<BoxCollider>();
            Obj<Animator>("Zombie", null, "zombiePlayer");
            Obj<Enemy_spwn_point>("EnemySpawn").pl_num = 10;
            Obj<BoxCollider>("ColliderEnabledForMultiTouch");
            Obj<Camera>("CameraSecond");
            Obj<Camera>("Main Camera", null, "MainCamera");
            Obj("DieCamPos");
            Obj("Cam_LookAT");
            winCam = Obj<Animator>("Anim_Cam");
            Obj<UISprite>("Heart1");
            Obj<UILabel>("GoldText");
            Obj<Particles_PlaceHolder>("Particle_PlaceHolder1");
            Obj<AchievementsScript>("Achievements");
            Obj<static_Constants>("static_Constants");
            Wire(Obj<ZombieLittle_PlayService>("PlayService"));
            // Every listed panel starts hidden, so a panel the tests later find active was shown
            // by the game.
            foreach (GameObject hidden in new[] { gui.Daily_Bonus_new, gui.oops_panel, gui.weldone_page, gui.TimeUp_Panel, gui.GameOver_page, gui.Save_Me_Pages, gui.BuyDurectPopObj })
                hidden.SetActive(false);
            // The mode's extra objects are added last, after the shared ones exist.
            extra?.Invoke();
        });
        PlayerLoop.LoadScene(scene);
    }

    /// <summary>Steps frames until the condition holds (at most the given seconds); returns whether it did.</summary>
    protected static bool RunUntil(Func<bool> condition, float seconds = 10f)
    {
        // Each pass stands for 1/30 s, so the default 10 seconds checks the condition at most 300
        // times plus one final check, returning true as soon as it holds.
        for (float t = 0f; t < seconds; t += 1f / 30f)
        {
            if (condition()) return true;
            PlayerLoop.Step();
        }
        return condition();
    }

    /// <summary>Runs until the "Go" countdown has finished and the level clock runs.</summary>
    protected static void RunCountdown()
    {
        // The countdown counts as over only when the game has started, the time factor is 1 and
        // enemy spawning is not stopped.
        Assert.True(RunUntil(() => Timer_Player.st_game && PauseScr.z_time == 1f && !En_Spawn.stop_time), "the countdown ends");
    }

    /// <summary>The win camera's animation ends (the host plays the state the game waits for).</summary>
    protected void WinCameraEnds()
    {
        Assert.True(RunUntil(() => winCam.GetBool("Win_Cam")), "the win camera starts");
        // The game waits for this state, so it is played explicitly once Win_Cam is set, and one
        // frame is stepped.
        winCam.Play("Win_Cam_Over");
        PlayerLoop.Step();
    }

    protected static void PressBack()
    {
        Input.Press(KeyCode.Escape);
        PlayerLoop.Step();
        Input.Release(KeyCode.Escape);
        // Unlike the menu tests' Escape, this adds no extra frame after the release.
        PlayerLoop.Step();
    }
}

/// <summary>J23: pause and resume, the exit prompt, music and sound toggles in a level, pause on focus loss.</summary>
public class PauseTests : ModeSceneTest
{
    [Fact]
    public void PauseStopsTheLevelTogglesSoundAndPlayResumesAfterTheCountdown()
    {
        // Level 3 of world 1 counts down from 1:30, so after one running second minutes is 1 and
        // seconds is below 30.
        LoadLevel(1, 3);
        RunCountdown();
        PlayerLoop.Run(1f);
        float running = Timer_Player.seconds;
        Assert.True(running < 30f && Timer_Player.minutes == 1, "the clock counts down from 1:30");

        // Pausing must freeze the time factor, stop spawning, hold the clock to three decimals and
        // switch off the pause button's collider while the panel shows.
        pauseButton.SendMessage("OnClick");
        PlayerLoop.Run(2f);

        Assert.True(gui.Pause_panel.activeSelf);
        Assert.Equal("LEVEL - 3", gui.pause_level_numeber.text);
        Assert.Equal(0f, PauseScr.z_time);
        Assert.True(En_Spawn.stop_time);
        Assert.Equal(running, Timer_Player.seconds, 3);
        Assert.False(pauseButton.GetComponent<Collider>().enabled);
        Assert.False(gui.gameplayLEvel_bgsound.mute);

        // Both toggles set their prefs and mutes; a second Music press returns its pref to 0 and
        // unmutes the level music.
        gui.Music_gameplay();
        gui.fx_gameplay();
        PlayerLoop.Step();
        Assert.Equal(1, PlayerPrefs.GetInt("Music_pressed"));
        Assert.Equal(1, PlayerPrefs.GetInt("sfx_pressed"));
        Assert.True(gui.gameplayLEvel_bgsound.mute);
        Assert.True(gui.Music_mute.activeSelf);
        Assert.True(gui.fx_mute.activeSelf);
        gui.Music_gameplay();
        PlayerLoop.Step();
        Assert.Equal(0, PlayerPrefs.GetInt("Music_pressed"));
        Assert.False(gui.gameplayLEvel_bgsound.mute);

        // Play does not resume at once: the Go label shows and the clock stays put until the
        // countdown ends, after which one second lowers it by more than 0.5.
        gui.play();
        PlayerLoop.Run(1f);
        Assert.False(gui.Pause_panel.activeSelf);
        Assert.True(gui.Secondary_Go.activeSelf, "the Go label counts in");
        Assert.Equal(running, Timer_Player.seconds, 3);
        RunCountdown();
        PlayerLoop.Run(1f);
        Assert.True(Timer_Player.seconds < running - 0.5f);
        Assert.True(pauseButton.GetComponent<Collider>().enabled);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void BackKeyOpensTheExitPromptThatHoldsTheGameUntilNoOrLeavesOnYes()
    {
        LoadLevel(1, 3);
        RunCountdown();

        // The exit prompt holds the game for six seconds with the clock frozen; No resumes without
        // a countdown, so the clock drops within one second.
        PressBack();
        Assert.True(gui.ExitLevelPage.activeSelf);
        float held = Timer_Player.seconds;
        PlayerLoop.Run(6f);
        Assert.True(gui.ExitLevelPage.activeSelf);
        Assert.Equal(0f, PauseScr.z_time);
        Assert.Equal(held, Timer_Player.seconds, 3);

        gui.NoExitLevel();
        PlayerLoop.Run(1f);
        Assert.False(gui.ExitLevelPage.activeSelf);
        Assert.True(Timer_Player.seconds < held - 0.5f, "No resumes at once");

        // Back pressed over the pause panel must not raise the exit prompt.
        pauseButton.SendMessage("OnClick");
        PressBack();
        Assert.False(gui.ExitLevelPage.activeSelf, "no exit prompt over the pause panel");
        gui.play();
        RunCountdown();

        PressBack();
        Assert.True(gui.ExitLevelPage.activeSelf);
        // Yes leaves for MenuPage within four seconds.
        gui.YesExitLevel();
        PlayerLoop.Run(4f);
        Assert.Equal("MenuPage", PlayerLoop.CurrentScene);
    }

    [Fact]
    public void BackKeyDuringAnEnemyIntroSkipsItToTheCountdown()
    {
        // With enemy_intro set, level 5 shows the intro before the clock starts; back hides it,
        // clears the pref and lets the normal countdown run without an exit prompt.
        PlayerPrefs.SetInt("enemy_intro", 1);
        LoadLevel(1, 5);
        PlayerLoop.Run(1f);
        Assert.True(gui.EnemyIntroObj.activeSelf);
        Assert.False(Timer_Player.st_game);

        PressBack();
        PlayerLoop.Step();
        Assert.False(gui.EnemyIntroObj.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("enemy_intro"));
        RunCountdown();
        Assert.False(gui.ExitLevelPage.activeSelf);
    }

    [Fact]
    public void LosingFocusPausesOnlyLivePlay()
    {
        LoadLevel(1, 3);
        RunCountdown();

        // Focus loss during live play opens the pause panel and sets Ray_cast.interrupt.
        PlayerLoop.Focus(false);
        PlayerLoop.Step();
        Assert.True(PauseScr.PausePressed);
        Assert.True(gui.Pause_panel.activeSelf);
        Assert.True(Ray_cast.interrupt);
        gui.play();
        RunCountdown();
        Assert.False(gui.Pause_panel.activeSelf);

        // With the exit prompt up, focus loss does not pause.
        PressBack();
        PlayerLoop.Focus(false);
        PlayerLoop.Step();
        Assert.False(PauseScr.PausePressed, "the exit prompt is up");
        gui.NoExitLevel();

        // With health at 0, a second later the oops panel shows and focus loss does not pause.
        Ray_cast.health = 0f;
        PlayerLoop.Run(1f);
        PlayerLoop.Focus(false);
        PlayerLoop.Step();
        Assert.False(PauseScr.PausePressed, "the player is dead");
        Assert.True(gui.oops_panel.activeSelf);
    }
}
