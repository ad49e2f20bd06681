/*
 * Checks the briefing page that opens when a level on the map is tapped and what its buttons do,
 * from progress saved in PlayerPrefs before the menu loads. Tap clicks a level's ItemClick and
 * steps one frame. Goals and Icons read the three star goals' label texts and sprite names, so
 * each test can compare them as tuples. The tests cover a first-world level with saved stars and a
 * saved goal order, a hub level, a fourth-world level, the briefing shown inside the World2_BKP
 * scene, and the older SubLevels buttons.
 */
using UnityEngine;
using Xunit;

/// <summary>J5: the level briefing, from a tap on the level map to the chosen level's world scene.</summary>
public class LevelBriefingTests : MenuPageTest
{
    void Tap(int level)
    {
        // Child 1 of a level's entry carries the ItemClick button; LevelSelectTests expects it
        // inactive on locked levels.
        Level(level, 1).GetComponent<ItemClick>().Clicked();
        PlayerLoop.Step();
    }

    (string, string, string) Goals() { return (info.star1_lable.text, info.star2_lable.text, info.star3_lable.text); }

    (string, string, string) Icons() { return (info.star1_icon.spriteName, info.star2_icon.spriteName, info.star3_icon.spriteName); }

    [Fact]
    public void TappedLevelShowsItsBriefingAndOkLoadsItsWorld()
    {
        // Level 3 gets two saved stars and a saved goal order string, which the expected goal
        // texts and icons follow.
        PlayerPrefs.SetInt("levelnumber", 12);
        PlayerPrefs.SetInt("levelstar3", 2);
        PlayerPrefs.SetString("level3", "thc");
        LoadMenu(true);
        menu.zombie_fiesta();
        PlayerLoop.Step();
        Tap(3);

        // Opening the briefing moves BackToHome to 2 and saves the tapped level and its world.
        Assert.Equal((3, 1, 2), (PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("World"), MenuPage_Script.BackToHome));
        Assert.Equal(("Church Street", "22"), (info.levelTitle.text, info.KillsLabel.text));
        Assert.Equal(("0:30", "50", "800"), Goals());
        Assert.Equal(("timerbg", "HealthBg", "coinsbg"), Icons());
        Transform stars = info.stars_parent.transform;
        // With two saved stars, the fourth and fifth of the stars' children are expected on and
        // the sixth off.
        Assert.True(stars.GetChild(3).gameObject.activeSelf && stars.GetChild(4).gameObject.activeSelf && !stars.GetChild(5).gameObject.activeSelf);
        Assert.True(info.killsObj.activeSelf && !info.EnemyHubObj.activeSelf && info.MessionPageAnimation.GetBool("MessionPageAnim"));
        Assert.True(select.blur_levelSel_texture.activeSelf);

        info.ok();
        PlayerLoop.Run(1f);
        // Ok goes through the Loading scene to the level's world scene.
        Assert.Equal(new[] { "MenuPage", "Loading", "World1" }, PlayerLoop.LoadedScenes);
        Assert.Equal(("World1", 3, 0), (PlayerPrefs.GetString("Load"), PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("enemy_intro")));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void HubBriefingCancelsBackToTheMapAndALaterWorldFadesIn()
    {
        // Saved progress at level 25 unlocks both level 12 and level 21 on the map.
        PlayerPrefs.SetInt("levelnumber", 25);
        LoadMenu();
        menu.zombie_fiesta();
        PlayerLoop.Step();
        Tap(12);
        Assert.Equal(2, PlayerPrefs.GetInt("World"));
        // A hub level shows the hub count in place of the kill count, and all three goals are
        // times.
        Assert.True(info.EnemyHubObj.activeSelf && !info.killsObj.activeSelf);
        Assert.Equal(("3", ("0:50", "1:10", "1:30")), (info.EnemyHubLabel.text, Goals()));
        Assert.Equal(("timerbg", "timerbg", "timerbg"), Icons());

        info.Cancel();
        PlayerLoop.Step();
        // Cancel clears the tapped flag, closes the page's animation and hides the blur, and
        // BackToHome drops back to 1.
        Assert.False(ItemClick.level_info || info.MessionPageAnimation.GetBool("MessionPageAnim") || select.blur_levelSel_texture.activeSelf);
        Assert.Equal(1, MenuPage_Script.BackToHome);

        Tap(21);
        Assert.Equal(4, PlayerPrefs.GetInt("World"));
        Assert.Equal(("70", "1000", "0:55"), Goals());   // no saved goal order: health, coins, time
        info.ok();
        // The expected scene list has no Loading scene for this world, and enemy_intro is saved as
        // 1 where the first-world level saved 0.
        PlayerLoop.Run(4f, 0.1f);
        Assert.Equal(new[] { "MenuPage", "World3_Levels" }, PlayerLoop.LoadedScenes);
        Assert.Equal(1, PlayerPrefs.GetInt("enemy_intro"));
    }

    [Fact]
    public void BriefingInsideTheSecondWorldStopsAfterOk()
    {
        // With gamePlay_levelInfo at 1 the briefing shows inside the gameplay scene; after Ok the
        // key is expected back at 0.
        PlayerPrefs.SetInt("gamePlay_levelInfo", 1);
        PlayerPrefs.SetInt("Tutorial", 1);
        PlayerPrefs.SetInt("level", 20);
        Scenes.Register(false);
        PlayerLoop.RegisterScene("World2_BKP", () =>
        {
            Obj<BoxCollider>("ColliderEnabledForMultiTouch");
            info = Obj<levelInfo_script>("LevelInfo");
            info.stars_parent = Obj("stars_parent");
            for (int k = 0; k < 6; k++) Obj("star" + k, info.stars_parent.transform);
            // The enemy totals are indexed from zero, so level 20's forty enemies sit at index 19.
            info.total_en_count = new int[30];
            info.total_en_count[19] = 40;
            Wire(info);
        });
        PlayerLoop.LoadScene("World2_BKP");
        PlayerLoop.Step();

        // Inside gameplay the goal labels stay empty, the stars are hidden and the image object is
        // shown in their place.
        Assert.Equal(("Brain ground", "40", ("", "", "")), (info.levelTitle.text, info.KillsLabel.text, Goals()));
        Assert.True(info.MrOraclImage.activeSelf && !info.stars_parent.activeSelf && !info.MessionPageAnimation.GetBool("MessionPageAnim"));
        info.ok();
        PlayerLoop.Step();
        // Ok here disables the briefing component and loads no other scene.
        Assert.False(info.enabled);
        Assert.Equal((0, 1), (PlayerPrefs.GetInt("gamePlay_levelInfo"), PlayerPrefs.GetInt("enemy_intro")));
        Assert.Equal(new[] { "World2_BKP" }, PlayerLoop.LoadedScenes);
    }

    [Fact]
    public void OlderLevelButtonsLoadTheWorldByIndexOrShowTheirDetail()
    {
        Scenes.Register(false);
        // The detail page is found by the name given in detailpage, so it must exist before the
        // first step.
        Obj("Detail9");
        var detailButton = Obj<SubLevels>("level9_info");
        (detailButton.showdetail, detailButton.detailpage) = (true, "Detail9");
        var playButton = Obj<SubLevels>("level9");
        (playButton.world, playButton.level) = (2, 9);
        // The first step hides the detail page until its button is clicked.
        PlayerLoop.Step();
        Assert.False(detailButton.detail.activeSelf);

        detailButton.SendMessage("OnClick");
        Assert.True(detailButton.detail.activeSelf);
        playButton.SendMessage("OnClick");
        PlayerLoop.Step();
        // The play button loads World2_BKP for world 2 and saves world and level both to
        // PlayerPrefs and to Ray_cast.level.
        Assert.Equal(("World2_BKP", 2, 9, 9), (PlayerLoop.CurrentScene, PlayerPrefs.GetInt("World"), PlayerPrefs.GetInt("level"), Ray_cast.level));
    }
}
