/*
 * Builds the menu's survival page, with its upgrade shop and survival entry, then taps shop
 * methods one at a time and checks coins, purchase and equip flags, sprites, labels and which tab,
 * arrows and buttons are shown. The shop shows one of nine items at a time and the arrow methods
 * move between them. Buying needs enough coins, equipping needs the item to be bought, and a
 * purchase the coins cannot cover opens the coin market tab instead. Tap runs a frame after each
 * call, so every tap sees the previous one's result.
 */
using UnityEngine;
using Xunit;

/// <summary>J8: the survival page of the menu: its upgrades shop (nine items, one shown at a time) and entering survival.</summary>
public class SurvivalShopTests : GameTest
{
    survial_market_script shop;
    survial_selection page;

    /// <summary>The MenuPage scene's survival page: tabs (two looks each), the item grid, arrows, buy/equip/unequip buttons, labels.</summary>
    void MenuPage()
    {
        shop = Obj<survial_market_script>("survival_market");
        WeaponShopTests.Fill(shop, "market_parent", "upgrades_parent", "upgrades_grid", "left_butt", "right_butt", "srvl_upgrade_unequip", "Upgrade_title",
            "srvl_upgrade_buy_but", "srvl_upgrades_coins_lable", "srvl_total_Gold", "srvl_upgrade_content_lable", "srvl_upgrade_equip_but");
        // The equip field points at the equip button's own object, so its active state shows
        // whether equip is offered.
        shop.srvl_upgrade_equip = shop.srvl_upgrade_equip_but.gameObject;
        for (int i = 0; i < 9; i++) Obj("model" + i, shop.upgrades_grid.transform);
        // Each tab parent gets two children, look0 and look1, as its two looks; the first test
        // checks look0 of the market tab.
        for (int i = 0; i < 2; i++) { Obj("look" + i, shop.market_parent.transform); Obj("look" + i, shop.upgrades_parent.transform); }
        page = Obj<survial_selection>("survival_selection");
    }

    void Open(int coins)
    {
        PlayerPrefs.SetInt("AllCoins", coins);
        PlayerLoop.SetBuildOrder(Scenes.BuildOrder);
        PlayerLoop.RegisterScene("MenuPage", MenuPage);
        PlayerLoop.LoadScene("MenuPage");
        PlayerLoop.Step();
    }

    static void Tap(params System.Action[] buttons)
    {
        foreach (System.Action button in buttons) { button(); PlayerLoop.Step(); }
    }

    [Fact]
    public void BuysTwoUpgradesEquipsOneOpensTheCoinTabWhenShortThenEntersSurvival()
    {
        // With 350 coins, the first item costs 100 and the second leaves 50, so the second costs
        // 200 (350 - 100 - 200 = 50).
        Open(350);
        Assert.Equal("SCHOOL-BAG", shop.Upgrade_title.spriteName);
        Assert.Equal("100", shop.srvl_upgrades_coins_lable.text);

        Tap(shop.suvl_buyUpgrade, shop.surv_rightbut);
        Assert.Equal("Leo's-Hat", shop.Upgrade_title.spriteName);
        Assert.Equal("BUY-NORMAL", shop.srvl_upgrade_buy_but.spriteName);
        Tap(shop.suvl_buyUpgrade, shop.Survl_EquipUpgrade);
        Assert.Equal(50, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("srvl_upgrade2_purchased"));
        Assert.Equal(1, PlayerPrefs.GetInt("srvl_upgrade2_equipped"));
        // Once bought and equipped, the buy sprite turns desaturated and the unequip button
        // replaces equip.
        Assert.Equal("BUY-NORMAL DESATURATED", shop.srvl_upgrade_buy_but.spriteName);
        Assert.True(shop.srvl_upgrade_unequip.activeSelf && !shop.srvl_upgrade_equip.activeSelf);
        Assert.Equal("50", shop.srvl_total_Gold.text);

        // With 50 coins the third item cannot be bought: coins stay the same, and the market tab
        // opens with its first look shown and both arrows hidden.
        Tap(shop.surv_rightbut, shop.suvl_buyUpgrade);
        PlayerLoop.Step();
        Assert.Equal(50, PlayerPrefs.GetInt("AllCoins"));
        Assert.True(survial_market_script.market_pressed && !survial_market_script.upgrade_pressed);
        Assert.True(shop.market_parent.transform.GetChild(0).gameObject.activeSelf && !shop.left_butt.activeSelf && !shop.right_butt.activeSelf);

        // Going to survival stores World 3 and loads World3.
        page.Go_survial();
        PlayerLoop.Run(3f);
        Assert.Equal(3, PlayerPrefs.GetInt("World"));
        Assert.Equal(new[] { "MenuPage", "World3" }, PlayerLoop.LoadedScenes);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void OnlyABoughtItemEquipsTheArrowsStopAtBothEndsAndUnequipClearsIt()
    {
        Open(100);
        // Equipping the unbought first item does nothing, and on the first item only the right
        // arrow shows.
        Tap(shop.Survl_EquipUpgrade);
        Assert.Equal(0, PlayerPrefs.GetInt("srvl_upgrade1_equipped"));
        Assert.True(!shop.left_butt.activeSelf && shop.right_butt.activeSelf);

        // A second buy of the same item charges nothing: the 100 coins pay once, leaving 0, and
        // the upgrades tab stays open.
        Tap(shop.suvl_buyUpgrade, shop.suvl_buyUpgrade);
        Assert.Equal(0, PlayerPrefs.GetInt("AllCoins"));
        Assert.True(survial_market_script.upgrade_pressed, "buying a bought item leaves the upgrades tab open");
        Tap(shop.Survl_EquipUpgrade);
        Assert.Equal(1, PlayerPrefs.GetInt("srvl_upgrade1_equipped"));

        // Eight right taps reach the ninth and last item, priced 900, where the right arrow hides.
        for (int i = 0; i < 8; i++) Tap(shop.surv_rightbut);
        Assert.Equal("castoom4", shop.Upgrade_title.spriteName);
        Assert.Equal("900", shop.srvl_upgrades_coins_lable.text);
        Assert.True(shop.left_butt.activeSelf && !shop.right_butt.activeSelf);
        // Equipping the unbought ninth item and then unequipping leaves item 1 equipped and item 9
        // not.
        Tap(shop.Survl_EquipUpgrade, shop.Survl_Unequip);
        Assert.Equal(1, PlayerPrefs.GetInt("srvl_upgrade1_equipped"));
        Assert.Equal(0, PlayerPrefs.GetInt("srvl_upgrade9_equipped"));

        // ok returns to the first item; unequipping it clears its flag and brings the equip button
        // back.
        Tap(shop.ok);
        Assert.Equal("SCHOOL-BAG", shop.Upgrade_title.spriteName);
        Tap(shop.Survl_Unequip);
        Assert.Equal(0, PlayerPrefs.GetInt("srvl_upgrade1_equipped"));
        Assert.True(shop.srvl_upgrade_equip.activeSelf && !shop.srvl_upgrade_unequip.activeSelf);
    }
}
