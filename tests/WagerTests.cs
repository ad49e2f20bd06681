/*
 * Tests the wager offered at a level's start against world 1 levels. Start seeds the coin balance,
 * loads the level and runs one second so the offer can appear. Win sets the kills and ends the win
 * camera so the level counts as won. LastOfferedYesterday rewrites the stored offer date, kept as
 * year, month and day prefs, to the day before, so the once-a-day check offers again in the same
 * test.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>J24: the daily wager at a level's start, on gold or an outfit, settled when the level is won or lost.</summary>
public class WagerTests : ModeSceneTest
{
    void Start(int level, int coins)
    {
        PlayerPrefs.SetInt("AllCoins", coins);
        LoadLevel(1, level);
        PlayerLoop.Run(1f);
    }

    /// <summary>The last enemy falls and the win camera ends: the level is won.</summary>
    void Win()
    {
        player.kills = 10;
        WinCameraEnds();
        PlayerLoop.Run(3f);
        Assert.True(Ray_cast.Weldone);
    }

    static void LastOfferedYesterday()
    {
        // Year, month and day all come from one date, so month and year boundaries are handled.
        DateTime day = DateTime.Now.AddDays(-1);
        PlayerPrefs.SetInt("FirstBonus", 1);
        PlayerPrefs.SetInt("Bonus_Years", day.Year);
        PlayerPrefs.SetInt("Bonus_Months", day.Month);
        PlayerPrefs.SetInt("Bonus_Days", day.Day);
    }

    [Fact]
    public void GoldWagerIsOfferedOnceADayFromAThousandCoinsAndAWinPaysTheStake()
    {
        Start(2, 900);
        // 900 coins is below the 1000 needed, so no offer appears.
        Assert.False(gui.Daily_Bonus_new.activeSelf, "no wager under 1000 coins");
        RunCountdown();

        Start(2, 3000);
        Assert.True(gui.Daily_Bonus_new.activeSelf);
        Assert.Equal(DateTime.Now.Day, PlayerPrefs.GetInt("Bonus_Days"));
        PlayerLoop.Run(5f);
        Assert.False(Timer_Player.st_game, "the level waits for the choice");

        // The gold wager pays 1000 on a win: 3000 becomes 4000 after the level is won.
        gui.PredictBackGroundButt();
        Assert.Equal("If Win : +1000", gui.WinGoldForLabel1.text);
        Assert.True(gui.prediction_GoldButt.activeSelf);
        Assert.False(gui.predict_Buy_Gold_Butt.activeSelf);
        gui.prediction_BackGroundMethode();
        Assert.False(gui.Daily_Bonus_new.activeSelf);
        RunCountdown();
        Win();

        Assert.Equal(4000, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal("Bingo you have earned 1,000 gold.", gui.LabelForWeldon.text);
        Assert.True(gui.LabelForWeldon.gameObject.activeSelf);

        // The same day gives no second offer, even with enough coins.
        Start(2, 4000);
        Assert.False(gui.Daily_Bonus_new.activeSelf, "once a day");
        RunCountdown();
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void OutfitWagerNeedsTheStakeALossTakesItAndAWinGivesTheOutfitOnLeaving()
    {
        Start(6, 3000);
        gui.PredictItemBackGroundButt();
        Assert.Equal("If Win : Leo's Hat", gui.WinLooseForItem1.text);
        // The outfit's stake is 4000. With 3000 coins the coin shop button shows instead of the
        // wager.
        Assert.True(gui.prediction_Item_buyForMarket.activeSelf, "short of the 4000 stake: the coin shop instead");
        Assert.False(gui.prediction_Item_buy.activeSelf);
        gui.dailybouns_cancel();
        RunCountdown();

        LastOfferedYesterday();
        Start(6, 5000);
        Assert.True(gui.Daily_Bonus_new.activeSelf, "a new day, a new offer");
        gui.PredictItemBackGroundButt();
        Assert.True(gui.prediction_Item_buy.activeSelf);
        gui.prediction_ItemMethide();
        RunCountdown();
        // Dying loses the 4000 stake, taking 5000 down to 1000.
        Ray_cast.health = 0f;
        PlayerLoop.Run(2f);
        Assert.True(gui.oops_panel.activeSelf);
        Assert.Equal(1000, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal("Sorry you have lost 4,000 gold", gui.LabelForOpps.text);

        LastOfferedYesterday();
        Start(6, 5000);
        gui.prediction_ItemMethide();
        RunCountdown();
        Win();
        Assert.Equal("Bingo you have earned Leo's hat.", gui.LabelForWeldon.text);
        Assert.Equal(0, PlayerPrefs.GetInt("Upgrade_purchased2"));
        // The outfit is granted only when the player leaves by Reply. The balance ends at 5000,
        // and four scenes have loaded, the last being World1.
        gui.Reply();
        PlayerLoop.Run(4f);
        Assert.Equal(1, PlayerPrefs.GetInt("Upgrade_purchased2"));
        Assert.Equal(1, PlayerPrefs.GetInt("upgrade_Equip2"));
        Assert.Equal(5000, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal("World1", PlayerLoop.LoadedScenes[PlayerLoop.LoadedScenes.Count - 1]);
        Assert.Equal(4, PlayerLoop.LoadedScenes.Count);
        Assert.Empty(PlayerLoop.Errors);
    }
}
