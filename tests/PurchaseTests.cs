/*
 * Drives the in-app purchase flow from the menu and level select pages while
 * AndroidInAppPurchaseManager is told which products count as paid. OpenMenu registers and loads a
 * MenuPage scene whose setup callback fills the menu, levels and price fields, so those fields are
 * usable only after OpenMenu has run. The tests call the pages' buy methods, then read
 * PlayerPrefs, labels, button states and scheduled notifications to confirm what each paid or
 * unpaid answer changed.
 */
using UnityEngine;
using Xunit;

/// <summary>J10: in-app purchases from the menu's buttons, answered by the billing stand-in.</summary>
public class PurchaseTests : GameTest
{

    /// <summary>The menu page with the blocker collider its buttons enable and its seven settings buttons.</summary>
    internal static MenuPage_Script Menu()
    {
        Obj("ColliderEnabledForMultiTouch").AddComponent<BoxCollider>();
        var menu = Make<MenuPage_Script>("MenuPage_Script");
        Wire(menu);
        for (int i = 0; i < 7; i++) Obj("option" + i, menu.setting_options.transform);
        menu.gameObject.SetActive(true);
        return menu;
    }

    /// <summary>The level select page with its thirty level buttons (children: lock, open, 2-4 info, 5-7 stars, 8 boss).</summary>
    internal static levelSelection LevelSelect()
    {
        Obj<Local_Notifications>("Local_Notifications");
        var levels = Make<levelSelection>("LevelSelection");
        Wire(levels);
        // UIButton components are added because the tests read isEnabled on these two buttons to
        // see that a purchase switched them off.
        levels.BuyRemoveadsButinMarket.AddComponent<UIButton>();
        levels.buyunlockAlllevel.AddComponent<UIButton>();
        // Level1 to Level30 each get nine children, part0 to part8; Open reads the child at index
        // 1, so a level counts as open when part1 is active.
        for (int i = 1; i <= 30; i++)
        {
            GameObject level = Obj("Level" + i);
            for (int c = 0; c < 9; c++) Obj("part" + c, level.transform);
        }
        levels.gameObject.SetActive(true);
        return levels;
    }

    /// <summary>
    /// Looks the level up by name and reports whether its child at index 1 is active;
    /// GameObject.Find returns only active objects, so the level object itself must be active.
    /// </summary>
    internal static bool Open(int level) { return GameObject.Find("Level" + level).transform.GetChild(1).gameObject.activeSelf; }

    MenuPage_Script menu;
    levelSelection levels;
    UILabel price;

    /// <summary>The menu scene: the store set up by Zombie_GamePlay, the menu, the level select and a price button.</summary>
    void OpenMenu()
    {
        // Zombie_GamePlay is created ahead of the pages and the price button; the test expects the
        // billing manager to report isInited once the scene has run a step.
        PlayerLoop.RegisterScene("MenuPage", () =>
        {
            Obj<Zombie_GamePlay>("Zombie_GamePlay");
            menu = Menu();
            levels = LevelSelect();
            var button = Make<market_label>("Buy_StackOfGold");
            // The button is keyed by the billing manager's stack_of_gold value, and its child
            // Price_label is where the formatted price is expected to appear.
            button.text = ZombieLittle_GameBillingManager.stack_of_gold;
            price = Obj<UILabel>("Price_label", button.transform);
            button.gameObject.SetActive(true);
        });
        PlayerLoop.LoadScene("MenuPage");
        // One step runs the freshly loaded scene's first frame before any assertion reads its
        // state.
        PlayerLoop.Step();
    }

    [Fact]
    public void PaidPacksAddCoinsRemoveAdsAndUnlockAllLevels()
    {
        // A price of 990000 in USD is expected to show on the label as "0.99 USD".
        AndroidInAppPurchaseManager.SetPrice("stack_of_gold", 990000, "USD");
        PlayerPrefs.SetInt("AllCoins", 500);
        OpenMenu();
        Assert.True(ZombieLittle_GameBillingManager.isInited);
        Assert.Equal("0.99 USD", price.text);

        // Two packs are paid and one is not: from 500 coins, the stack of gold and the gold chest
        // together bring the total to 100500, the unpaid bag of gold adds nothing, and the step
        // lets the coin label show the new total.
        AndroidInAppPurchaseManager.SetPaid("stack_of_gold");
        menu.Buy_StackOfGold();
        AndroidInAppPurchaseManager.SetPaid("gold_chest");
        menu.Buy_GoldChest();
        menu.Buy_BagOfGold(); // not paid
        PlayerLoop.Step();
        Assert.Equal(100500, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal("100500", levels.allCoinsLable.text);

        // A paid remove_ads purchase sets Remove_Ads to 1 and hides the in-level button while
        // disabling the market one.
        AndroidInAppPurchaseManager.SetPaid("remove_ads");
        menu.Buy_NoAds();
        Assert.Equal(1, PlayerPrefs.GetInt("Remove_Ads"));
        Assert.False(levels.BuyRemoveadsButinLevel.activeSelf);
        Assert.False(levels.BuyRemoveadsButinMarket.GetComponent<UIButton>().isEnabled);

        // Level 2 starts locked, so the later Open checks show that the unlock-all purchase opened
        // it.
        Assert.False(Open(2));
        AndroidInAppPurchaseManager.SetPaid("unlock_all_levels");
        // Unlocking all sets levelnumber to 30, opens levels across the whole range, disables the
        // unlock-all button and schedules a notification.
        levels.Buy_UnlockAllLvl();
        Assert.Equal(30, PlayerPrefs.GetInt("levelnumber"));
        Assert.True(Open(2) && Open(20) && Open(30));
        Assert.False(levels.buyunlockAlllevel.GetComponent<UIButton>().isEnabled);
        Assert.Contains(AndroidNotificationManager.Scheduled, n => n.message.StartsWith("Mr Muglo"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void ABossLevelOpensOnlyWhenItsPurchaseIsPaid()
    {
        // Level 9 is the highest level reached and it is won, so level 10 is the next one and it
        // is star-gated.
        PlayerPrefs.SetInt("levelnumber", 9);
        PlayerPrefs.SetInt("Level_9Won", 1);
        OpenMenu();

        // Opening the locked level 10 sets up the star popup that Buy_BossLevel works from; with
        // the purchase unpaid, levelnumber stays 9 and the popup reports the 25 stars needed.
        levels.LockedStarLevel_10();
        levels.Buy_BossLevel(); // the store answers unpaid
        PlayerLoop.Step();
        Assert.Equal(9, PlayerPrefs.GetInt("levelnumber"));
        Assert.False(Open(10));
        Assert.Equal("INSUFFICIENT STARS", levels.FreeStarPopUpTitle.text);
        Assert.Equal("NEED 25", levels.FreeStarlabel.text);

        // Once unlock_level_10 is paid, the same call raises levelnumber to exactly 10, opens
        // level 10 but not 11, and closes the popup.
        AndroidInAppPurchaseManager.SetPaid("unlock_level_10");
        levels.Buy_BossLevel();
        Assert.Equal(10, PlayerPrefs.GetInt("levelnumber"));
        Assert.True(Open(10));
        Assert.False(Open(11));
        Assert.False(levelSelection.starcountpage, "the popup closes on the unlock");

        // Buying level 30, the last level, is expected to switch off the unlock-all button as
        // well.
        levels.LockedStarLevel_30();
        AndroidInAppPurchaseManager.SetPaid("unlock_level_30");
        levels.Buy_BossLevel();
        Assert.True(Open(30));
        Assert.False(levels.buyunlockAlllevel.GetComponent<UIButton>().isEnabled);
        Assert.Empty(PlayerLoop.Errors);
    }
}
