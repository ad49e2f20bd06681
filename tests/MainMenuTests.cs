/*
 * Builds the menu scenes in code and drives them through the stepped player loop. It covers the
 * hub, the exit prompt, the back key, the sound toggles, the one-time achievement reset, the world
 * and level animators and the screen-fitting scripts. MenuPageTest.LoadMenu registers a scene
 * builder that creates the named objects the scripts look up and sets the references between the
 * menu, level selection, level info and exit page. It then loads the scene and steps one frame.
 * Tests call handlers directly or send "OnClick", then step or run frames before asserting on
 * prefs, active objects, static flags and loaded scenes.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The MenuPage scene as the menu jobs (J3, J4, J5) read it: the menu hub, its exit page, the level map (three pages of
/// ten "LevelN" buttons, nine children each: 0 lock, 1 the tappable open button, 2-4 open look, 5-7 stars, 8 boss gate)
/// with its swipe area, the briefing panel, and the notifications and multi-touch blocker they find by name.
/// </summary>
public abstract class MenuPageTest : GameTest
{
    /// <summary>
    /// These fields are set inside the scene builder, so they always point at the objects of the
    /// most recent LoadMenu; a second load replaces them.
    /// </summary>
    protected MenuPage_Script menu;
    protected XmlTest exit;
    protected levelSelection select;
    protected levelInfo_script info;
    protected SwipeLvlSelection swipe;
    protected GameObject panel;

    protected void LoadMenu(bool hasPro = false)
    {
        // The flag is written to prefs before the scene loads, and the same value goes to
        // Scenes.Register, so scripts reading hasPro as the scene starts see it.
        PlayerPrefs.SetInt("hasPro", hasPro ? 1 : 0);
        Scenes.Register(hasPro);
        // The lambda runs when the scene loads, not here. Inside it, each script's fields are
        // assigned before that script is passed to Wire, e.g. info's stars and enemy counts before
        // Wire(info).
        PlayerLoop.RegisterScene("MenuPage", () =>
        {
            Obj<BoxCollider>("ColliderEnabledForMultiTouch");
            Obj<Local_Notifications>("Local_Notifications");
            panel = Obj("LevelSelection_panel");
            var items = panel.AddComponent<LoadItems>();
            // Page p holds Level(p*10+1) to Level(p*10+10), giving Level1 to Level30 across the
            // three pages; p = 2, n = 10 gives Level30.
            for (int p = 0; p < 3; p++)
            {
                Transform page = Obj("page" + p, panel.transform).transform;
                for (int n = 1; n <= 10; n++)
                {
                    Transform lvl = Obj("Level" + (p * 10 + n), page).transform;
                    // Nine plain children keep the child indices of the layout described above.
                    // Only child 1 gets an ItemClick, and it points back to the panel's LoadItems.
                    for (int k = 0; k < 9; k++) Obj("part" + k, lvl);
                    lvl.GetChild(1).gameObject.AddComponent<ItemClick>().Total_level_parent = items;
                }
            }
            swipe = Obj<SwipeLvlSelection>("swipe_collider");
            swipe.LevelSelection_panel = panel;
            exit = Wire(Obj<XmlTest>("ExitPageScript"));
            info = Obj<levelInfo_script>("LevelInfo");
            info.stars_parent = Obj("stars_parent");
            for (int k = 0; k < 6; k++) Obj("star" + k, info.stars_parent.transform);
            info.total_en_count = new int[30];
            // There is one enemy count per level index, running from 20 to 49: index 0 holds 20
            // and index 29 holds 49.
            for (int k = 0; k < 30; k++) info.total_en_count[k] = 20 + k;
            Wire(info);
            select = Obj<levelSelection>("levelSelection");
            select.LevelSelection_panel = panel;
            menu = Obj<MenuPage_Script>("MenuPage_Script");
            select.menuPageScript = menu;
            Wire(select);
            menu.setting_options = Obj("setting_options");
            // Seven options sit under setting_options; the hub test checks where option 0 ends up
            // after Settings.
            for (int k = 0; k < 7; k++) Obj("option" + k, menu.setting_options.transform);
            menu.exitpageScript = exit;
            menu.LvlSelection = select;
            menu.LvlInfo = info;
            Wire(menu);
        });
        PlayerLoop.LoadScene("MenuPage");
        // One step after loading lets the scene's first frame run, so tests assert on start-up
        // state without stepping themselves.
        PlayerLoop.Step();
    }


    /// <summary>The device back key: down for a frame, then up.</summary>
    protected static void Escape()
    {
        Input.Press(KeyCode.Escape);
        PlayerLoop.Step();
        Input.Release(KeyCode.Escape);
        PlayerLoop.Step();
        // A further frame passes after the release before the caller asserts.
        PlayerLoop.Step();
    }

    /// <summary>
    /// Each "LevelN" name occurs once per load, so the global lookup is unambiguous; part follows
    /// the nine-child layout, e.g. part 1 is the open button.
    /// </summary>
    protected static GameObject Level(int n, int part) { return GameObject.Find("Level" + n).transform.GetChild(part).gameObject; }
}

/// <summary>J3: the main menu hub.</summary>
public class MainMenuTests : MenuPageTest
{
    [Fact]
    public void HubSavesSoundTogglesOpensPagesAndLinksAndEntersSurvival()
    {
        LoadMenu(true);
        // Both sounds start unmuted, so one toggle each sets both prefs to 1. Settings is then run
        // for 2 seconds in 0.1 s steps so option 0 settles within 1 unit of (-15, 150, 0).
        menu.Music();
        menu.fx();
        menu.Settings();
        PlayerLoop.Run(2f, 0.1f);
        Assert.Equal((1, 1), (PlayerPrefs.GetInt("Music_pressed"), PlayerPrefs.GetInt("sfx_pressed")));
        Assert.True(menu.Menubg_sound.mute && menu.Music_mute.activeSelf && menu.fx_mute.activeSelf);
        Assert.True((menu.setting_options.transform.GetChild(0).localPosition - new Vector3(-15, 150, 0)).magnitude < 1f);

        menu.CopyRights();
        PlayerLoop.Step();
        Assert.True(menu.dullbg_forPopup.activeSelf && menu.AboutPageAnim.GetBool("AboutPageAnim"));
        // The first back press closes the about popup. The next opens the exit page with
        // BackToHome at -1, and the third closes it again with BackToHome at 0; none of these
        // plays the back sound.
        Escape();
        Assert.False(menu.dullbg_forPopup.activeSelf);

        Escape();
        Assert.True(exit.ExitPage.activeSelf);
        Assert.Equal(-1, MenuPage_Script.BackToHome);
        Escape();
        Assert.False(exit.ExitPage.activeSelf);
        Assert.Equal(0, MenuPage_Script.BackToHome);
        Assert.Equal(0, menu.deviceBackButtSound.playCount);
        exit.Yes();
        Assert.True(Application.QuitRequested);

        var links = Obj<Privacy_Script>("privacy");
        // The links are recorded in Application.OpenedUrls in call order rather than opened.
        links.OpenPrivacyPolicy();
        links.OpenSupport();
        Assert.Equal(new[] { "http://studio.example/privacy-policy/", "http://studio.example/support/" }, Application.OpenedUrls);

        // Survival passes through the Loading scene to World3 within one second and stores World =
        // 3.
        menu.Zombie_Survial();
        PlayerLoop.Run(1f);
        Assert.Equal(new[] { "MenuPage", "Loading", "World3" }, PlayerLoop.LoadedScenes);
        Assert.Equal(3, PlayerPrefs.GetInt("World"));
        Assert.Contains("SendView(MenuPage)", AndroidGoogleAnalytics.Calls);
        Assert.Contains(AndroidGoogleAnalytics.Calls, c => c.Contains("Survival Button Clicked"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void SavedMuteAppliesAtStartAndTheBackKeyFollowsThePage()
    {
        // Mute saved in prefs must take effect at start, with no toggle pressed.
        PlayerPrefs.SetInt("Music_pressed", 1);
        PlayerPrefs.SetInt("sfx_pressed", 1);
        LoadMenu();
        Assert.True(menu.Menubg_sound.mute && menu.Music_mute.activeSelf && menu.fx_mute.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));

        // Both toggles turn the sound back on; zombie_fiesta then opens the level map, and the
        // back key plays its sound once there.
        menu.fx();
        menu.Music();
        menu.zombie_fiesta();
        Escape();
        Assert.Equal(1, menu.deviceBackButtSound.playCount);
        Assert.False(menu.Menubg_sound.mute || menu.fx_mute.activeSelf);
        Assert.Equal(1, MenuPage_Script.BackToHome);   // the first-visit walkthrough is not done: the key stays on the map
        Assert.False(exit.ExitPage.activeSelf);

        // Once all three first-visit keys are 1, back returns to the hub (BackToHome 0) and clears
        // level_selection_pressed; one more press opens the exit page.
        foreach (string key in new[] { "FirstTimeVisitLvl", "FirstTimeVisitBack", "FirstTimeVisitWeapon" }) PlayerPrefs.SetInt(key, 1);
        Escape();
        Assert.Equal(0, MenuPage_Script.BackToHome);
        Assert.False(MenuPage_Script.level_selection_pressed);
        Escape();
        Assert.True(exit.ExitPage.activeSelf);
    }

    [Fact]
    public void TheOneTimeAchievementResetStaysHiddenAfterARestart()
    {
        // The play service is created and wired before the first load. Each LoadMenu builds fresh
        // menu objects, so the button staying hidden on the second load depends on state kept
        // across loads.
        Wire(Obj<ZombieLittle_PlayService>("PlayService"));
        LoadMenu();
        Assert.True(menu.ResetGoogleButt.activeSelf);
        menu.ResetGoogle();
        Assert.False(menu.ResetGoogleButt.activeSelf);

        LoadMenu();
        Assert.False(menu.ResetGoogleButt.activeSelf, "the reset is offered once");
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void WorldAndLevelAnimatorsFollowTheButtonsAndTheBackKey()
    {
        // No scene is loaded; the objects are created directly and the first Step runs their
        // start-up. switchkey tracks the screen: 0 is the title, 1 the world selection and 2 a
        // level list.
        Scenes.Register(false);
        Animator A(string name) => Obj<Animator>(name);
        var inst = Obj<InstAnimator>("InstAnimator");
        inst.back = Obj("back");
        inst.menu = new MainMenu { tapplay = A("tapplay"), title = A("title"), bg = A("bg") };
        inst.WorldSelect = new WorldSelection { green = Obj("green"), buttons = Obj("buttons"), welcome = Obj("welcome"),
            w1 = Obj("w1"), w2 = Obj("w2"), bonusLevel = Obj("bonus"), world1 = A("world1"), world2 = A("world2") };
        inst.sublevelOne = new SubLevelOne { levelSelect = A("ls1"), levelselect_text = A("lt1"), zombiecool = A("zc1") };
        inst.sublevelTwo = new SubLevelTwo { levelSelect = A("ls2"), levelselect_text = A("lt2"), zombiecool = A("zc2") };
        Obj<BackAndroidkey>("backkey");
        var play = Obj<Buttons>("tap_to_play");
        var world1 = Obj<Buttons>("world1_button");
        var world2 = Obj<Buttons>("world2_button");
        var back = Obj<Buttons>("back_button");
        // Each Buttons component acts as the button whose flag is set on it.
        play.taptoplay = world1.world1 = world2.world2 = back.back = true;
        PlayerLoop.Step();
        Assert.False(inst.WorldSelect.w1.activeSelf || inst.back.activeSelf);

        world1.SendMessage("OnClick");   // a world button under the title page does nothing
        Assert.Equal(0, InstAnimator.switchkey);
        play.SendMessage("OnClick");
        Assert.Equal(1, InstAnimator.switchkey);
        Assert.True(inst.menu.tapplay.GetBool("exit") && inst.WorldSelect.world1.GetBool("enter") && inst.WorldSelect.bonusLevel.activeSelf);
        world1.SendMessage("OnClick");
        Assert.Equal(2, InstAnimator.switchkey);
        Assert.True(inst.sublevelOne.levelSelect.GetBool("enter") && !inst.WorldSelect.w1.activeSelf);
        // Back from the level list (2) returns to world selection (1), showing w1 again and
        // clearing the level list's "enter".
        Escape();
        Assert.Equal(1, InstAnimator.switchkey);
        Assert.True(inst.WorldSelect.w1.activeSelf && !inst.sublevelOne.levelSelect.GetBool("enter"));
        back.SendMessage("OnClick");
        Assert.Equal(0, InstAnimator.switchkey);
        Assert.False(inst.WorldSelect.bonusLevel.activeSelf || inst.back.activeSelf || inst.menu.tapplay.GetBool("exit"));

        // The play button sets IsPlay on the animator found by the name "Text", so that object
        // must exist before the click.
        Obj<Animator>("Text");
        Obj<PlayButtnScr>("play_button").SendMessage("OnClick");
        Assert.True(GameObject.Find("Text").GetComponent<Animator>().GetBool("IsPlay"));

        // From the title, play then the world 2 button loads World3 on the next step and stores
        // World = 3.
        play.SendMessage("OnClick");
        world2.SendMessage("OnClick");
        PlayerLoop.Step();
        Assert.Equal("World3", PlayerLoop.CurrentScene);
        Assert.Equal(3, PlayerPrefs.GetInt("World"));
    }

    [Fact]
    public void ScreenFittingAndTheOlderResultButtons()
    {
        var narrow = Obj<Camera>("narrow");
        // Only the narrow camera is set to 4:3; the wide one keeps its default aspect. The asserts
        // expect manual heights of 990 and 800 and fields of view of 50 and 60.
        narrow.aspect = 4f / 3f;
        var wide = Obj<Camera>("wide");
        var fitNarrow = Make<ResizeDeviceAnchoreScript>("fit1");
        var fitWide = Make<ResizeDeviceAnchoreScript>("fit2");
        (fitNarrow.cam, fitNarrow.uiRoot, fitWide.cam, fitWide.uiRoot) = (narrow, Obj<UIRoot>("root1"), wide, Obj<UIRoot>("root2"));
        // The fitting objects are activated only after cam and uiRoot are assigned, so the
        // components have both when they become active.
        fitNarrow.gameObject.SetActive(true);
        fitWide.gameObject.SetActive(true);
        narrow.gameObject.AddComponent<fov_reset>().fov = 50f;
        wide.gameObject.AddComponent<fov_reset>().fov = 50f;
        // All three anchors start disabled; the play click must enable Anchor3.
        for (int i = 1; i <= 3; i++) Obj<UIPanel>("Anchor" + i).enabled = false;
        Scenes.Register(false);
        // From World 2, level 12, the next button loads World2_BKP with level 13 and sets the time
        // scale back from 0 to 1.
        PlayerPrefs.SetInt("World", 2);
        PlayerPrefs.SetInt("level", 12);
        var play = Obj<main_menu>("play");
        var next = Obj<main_menu>("next");
        play.play = next.next = true;
        PlayerLoop.Step();

        Assert.Equal((990, 800), (fitNarrow.uiRoot.manualHeight, fitWide.uiRoot.manualHeight));
        Assert.Equal((50f, 60f), (narrow.fieldOfView, wide.fieldOfView));
        play.SendMessage("OnClick");
        Assert.True(GameObject.Find("Anchor3").GetComponent<UIPanel>().enabled);
        Time.timeScale = 0f;
        next.SendMessage("OnClick");
        PlayerLoop.Step();
        Assert.Equal(("World2_BKP", 13, 1f), (PlayerLoop.CurrentScene, PlayerPrefs.GetInt("level"), Time.timeScale));
    }
}
