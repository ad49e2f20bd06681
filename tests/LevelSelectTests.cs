/*
 * Checks the level select map opened from the menu: each level entry's lock and star children,
 * star totals per page, coins, paging by swipe, the boss level's star gate, and returning from a
 * level to its page. Swipe sends an NGUI press, drag and release to the swipe object, then runs
 * two seconds in 0.1 s steps so the panel can settle. Each test seeds PlayerPrefs before LoadMenu
 * and reads the map through select, panel and Level.
 */
using UnityEngine;
using Xunit;

/// <summary>J4: the level select map in the MenuPage scene.</summary>
public class LevelSelectTests : MenuPageTest
{
    void Swipe(float dx)
    {
        swipe.SendMessage("OnPress", true);
        swipe.SendMessage("OnDrag", new Vector2(dx, 0f));
        swipe.SendMessage("OnPress", false);
        PlayerLoop.Run(2f, 0.1f);
    }

    [Fact]
    public void MapShowsSavedLocksStarsAndCoinsAndPagesBySwipe()
    {
        PlayerPrefs.SetInt("levelnumber", 12);
        PlayerPrefs.SetInt("levelstar1", 3);
        PlayerPrefs.SetInt("levelstar2", 1);
        PlayerPrefs.SetInt("levelstar11", 2);
        PlayerPrefs.SetInt("AllCoins", 750);
        LoadMenu();
        menu.zombie_fiesta();
        PlayerLoop.Step();

        Assert.True(select.LvlSelPageAnim.GetBool("LvlSelPageAnim") && select.DullEfectlevSel.activeSelf && select.OneTimeBlurEffectObj.activeSelf);
        Assert.Equal(1, MenuPage_Script.BackToHome);
        Assert.Equal("750", select.allCoinsLable.text);
        // Page totals run on: page 1 has 3 + 1 = 4 stars, page 2 adds level 11's 2 for 6, and page
        // 3 adds none, so it stays 6.
        Assert.Equal(("4/25", "6/52", "6/80"), (select.levelpage1_stars_lable.text, select.levelpage2_stars_lable.text, select.levelpage3_stars_lable.text));
        Assert.Equal(6, PlayerPrefs.GetInt("level30_gainedStars"));
        // Unlocked levels show child 1 and hide child 0; children 5 to 7 are the stars, so level
        // 1's three stars reach child 7 and level 2's one star stops at child 5.
        Assert.True(Level(1, 1).activeSelf && !Level(1, 0).activeSelf && Level(1, 7).activeSelf);
        Assert.True(Level(2, 5).activeSelf && !Level(2, 6).activeSelf && Level(11, 6).activeSelf && !Level(12, 5).activeSelf);
        Assert.True(Level(12, 1).activeSelf && Level(12, 4).activeSelf);
        Assert.True(Level(13, 0).activeSelf && !Level(13, 1).activeSelf && !Level(30, 1).activeSelf);   // locked: no button to tap
        Assert.True(!Level(10, 8).activeSelf && Level(20, 8).activeSelf);

        Swipe(60f);   // already on the first page
        Assert.Equal(0f, panel.transform.localPosition.x);
        Swipe(-300f);
        // A left swipe moves the panel one page, 1385 units, to the second page.
        Assert.Equal(-1385f, panel.transform.localPosition.x);
        Assert.True(select.ellips2.activeSelf && !select.ellips1.activeSelf);

        select.back();
        PlayerLoop.Run(2f, 0.1f);
        Assert.Equal(0f, panel.transform.localPosition.x);
        Assert.True(select.ellips1.activeSelf && !select.LvlSelPageAnim.GetBool("LvlSelPageAnim"));
        // Back returns the panel to the first page and resets both menu statics.
        Assert.Equal((0, false), (MenuPage_Script.BackToHome, MenuPage_Script.level_selection_pressed));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void BossLevelOpensOnlyWhenThePagesStarsReachItsTarget()
    {
        PlayerPrefs.SetInt("levelnumber", 9);
        PlayerPrefs.SetInt("Level_9Won", 1);
        // Nine levels at two stars make 18, which falls short of page 1's 25 by the 7 the popup
        // asks for.
        for (int i = 1; i <= 9; i++) PlayerPrefs.SetInt("levelstar" + i, 2);
        LoadMenu();
        menu.zombie_fiesta();
        PlayerLoop.Step();
        select.LockedStarLevel_10();
        PlayerLoop.Step();

        Assert.Equal(("INSUFFICIENT STARS", "NEED 7"), (select.FreeStarPopUpTitle.text, select.FreeStarlabel.text));
        Assert.True(select.BossLevel_unlockedFreeStarObj.activeSelf && !select.ObjLabelLvlUnlocked.activeSelf && select.blur_levelSel_texture.activeSelf);
        // While the popup is open BackToHome is 9, and level 10 stays unreached.
        Assert.Equal((9, 9), (MenuPage_Script.BackToHome, PlayerPrefs.GetInt("levelnumber")));
        Assert.True(Level(10, 0).activeSelf && !Level(10, 1).activeSelf);
        select.CacelStarCount();
        PlayerLoop.Step();
        Assert.Equal(1, MenuPage_Script.BackToHome);
        Assert.False(select.blur_levelSel_texture.activeSelf);

        // With three stars on each of nine levels, 27 in all, the label is expected to stop at
        // 25/25 and level 10 to open on reload.
        for (int i = 1; i <= 9; i++) PlayerPrefs.SetInt("levelstar" + i, 3);
        PlayerLoop.LoadScene("MenuPage");
        PlayerLoop.Run(0.1f);
        Assert.Equal(10, PlayerPrefs.GetInt("levelnumber"));
        Assert.Equal("25/25", select.levelpage1_stars_lable.text);
        Assert.True(Level(10, 1).activeSelf && !Level(10, 0).activeSelf && !Level(10, 8).activeSelf);
    }

    [Fact]
    public void BackFromALevelOpensTheMapOnThatLevelsPage()
    {
        // lvlSel set with level 25 makes the menu open the map straight on level 25's page.
        PlayerPrefs.SetInt("levelnumber", 25);
        PlayerPrefs.SetInt("level", 25);
        PlayerPrefs.SetInt("lvlSel", 1);
        LoadMenu();
        PlayerLoop.Run(3f, 0.1f);

        // The third page sits two page widths along: 2 × -1385 = -2770.
        Assert.Equal(-2770f, panel.transform.localPosition.x);
        Assert.True(select.ellips3.activeSelf && !select.ellips2.activeSelf);
        Assert.True(MenuPage_Script.level_selection_pressed && select.LvlSelPageAnim.GetBool("LvlSelPageAnim"));
        Assert.Equal(1, MenuPage_Script.BackToHome);
    }
}
