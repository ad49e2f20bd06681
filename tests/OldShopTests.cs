/*
 * Exercises the older combined shop page in the MenuPage scene and a separate set of gun shop
 * buttons. MenuPage builds the page's object graph (tabs, sliding grids with models, cameras,
 * buttons and labels), and Open seeds the coins, loads the scene and slides the page in through
 * the menu's InApp. Tests then press shop handlers through Tap, stepping a frame after each. They
 * check coins, unlock and equip prefs, sprite names and which objects are visible, including the
 * fall-through to the market tab when coins run short. The last test builds three Shop buttons
 * with no scene and checks charging and affordability.
 */
using UnityEngine;
using Xunit;

/// <summary>J9: the older combined shop page (weapons, upgrades, market tabs) and the gun shop buttons.</summary>
public class OldShopTests : GameTest
{
    inappPageScript shop;
    MenuPage_Script menu;

    /// <summary>The MenuPage scene's shop page: the sliding grids with their 3D models and cameras, tabs (two looks each), arrows, buttons, labels.</summary>
    void MenuPage()
    {
        shop = Obj<inappPageScript>("inapp_page");
        shop.inapp_page = shop.gameObject;
        // The page starts off-screen at x = -1000; InApp brings it near 0, and leaving for the
        // coin market sends it back.
        shop.inapp_page.transform.localPosition = new Vector3(-1000f, 0f, 0f);
        WeaponShopTests.Fill(shop, "weapens", "upgrades", "market", "rightmove_butt", "Equip_dull_effect", "buy_dull_effect", "Coin_object", "equiped_butt",
            "upgrade_unequip", "total_Gold", "fiest_upgrade_content_lable", "weapens_coins_lable", "upgrades_coins_lable", "equip_lable",
            "Damage", "accuracy", "velocity", "Gun_title", "upgrades_title", "upgrade_buy_but");
        // Each tab gets "normal" as child 0 and "selected" as child 1; the market test checks that
        // child 1 is shown.
        foreach (GameObject tab in new[] { shop.weapens, shop.upgrades, shop.market }) { Obj("normal", tab.transform); Obj("selected", tab.transform); }
        shop.weapen_slider_grid = Obj("weapens_grid1");
        shop.upgrade_slider_grid = Obj("updrades_grid1");
        shop.weapen_grid = Obj("weapen_models", shop.weapen_slider_grid.transform);
        shop.upgrade_grid = Obj("upgrade_models", shop.upgrade_slider_grid.transform);
        // Nine upgrade models and five weapon models sit under their grids.
        for (int i = 0; i < 9; i++) Obj("model" + i, shop.upgrade_grid.transform);
        for (int i = 0; i < 5; i++) Obj("model" + i, shop.weapen_grid.transform);
        shop.guns_camera = Obj<Camera>("Camera_3dGuns(weapen)").gameObject;
        Obj<Camera>("Camera_3gmodel(upgrade)");
        shop.leftmove_butt = Obj<BoxCollider>("left").gameObject;
        shop.buy_butt = Obj<UISprite>("buy").gameObject;
        shop.weapen_equip_butt = Obj<UISprite>("weapen_equip").gameObject;
        shop.upgrade_equip = Obj<UISprite>("upgrade_equip").gameObject;
        menu = Make<MenuPage_Script>("MenuPage");
        menu.BoxColliderForMultiTouch = Obj<BoxCollider>("ColliderEnabledForMultiTouch").gameObject;
    }

    void Open(int coins)
    {
        // Coins are written before the scene loads so the shop reads the intended amount.
        PlayerPrefs.SetInt("AllCoins", coins);
        PlayerLoop.RegisterScene("MenuPage", MenuPage);
        PlayerLoop.LoadScene("MenuPage");
        PlayerLoop.Step();
        menu.InApp();
        PlayerLoop.Run(2f);
    }

    static void Tap(params System.Action[] buttons)
    {
        // A frame is stepped after each handler so each press is handled on its own frame before
        // the next.
        foreach (System.Action button in buttons) { button(); PlayerLoop.Step(); }
    }

    [Fact]
    public void BuysTwoWeaponsAndAnUpgradeEquipsThemAndOpensTheMarketTabWhenShort()
    {
        Open(1900);
        Assert.InRange(shop.inapp_page.transform.localPosition.x, -1f, 0f);
        Assert.Equal("DUAL-PISTOL-TXT", shop.Gun_title.spriteName);
        Assert.True(shop.equiped_butt.activeSelf && !shop.buy_butt.activeSelf, "the free pistol is equipped and not for sale");

        Tap(shop.RightMove, shop.buy, shop.Equeep, shop.RightMove, shop.buy);
        Assert.Equal("Photon-Chaos", shop.Gun_title.spriteName);
        // 1900 minus 500 and 200 leaves 1200: the gun one step right costs 500 and the next costs
        // 200.
        Assert.Equal(1900 - 500 - 200, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("weapen3_unlocked"));
        Assert.Equal(1, PlayerPrefs.GetInt("weapen2_equeeped"));
        Assert.Equal("BUY-NORMAL DESATURATED", shop.buy_butt.GetComponent<UISprite>().spriteName);

        Tap(shop.Upgrade, shop.buy, shop.Equeep);
        // The first upgrade takes 600 of the 1200 left, leaving 600.
        Assert.Equal(600, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("upgrade1_purchased"));
        Assert.Equal(1, PlayerPrefs.GetInt("upgrade1_equeeped"));
        Assert.True(shop.upgrade_unequip.activeSelf && !shop.upgrade_equip.activeSelf);

        // The next upgrade costs 700 against 600 coins, so nothing is charged; the market tab
        // opens instead, the grid and both arrows hide, and the total stays at 600.
        Tap(shop.RightMove, shop.buy);
        PlayerLoop.Step();
        Assert.Equal("700", shop.upgrades_coins_lable.text);
        Assert.Equal(600, PlayerPrefs.GetInt("AllCoins"));
        Assert.True(shop.market.transform.GetChild(1).gameObject.activeSelf && !shop.upgrade_grid.activeSelf, "the market tab is open");
        Assert.True(!shop.leftmove_butt.activeSelf && !shop.rightmove_butt.activeSelf);
        Assert.Equal("600", shop.total_Gold.text);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void TheFreePistolTakesBackTheEquipAnUnboughtGunCannotBeEquippedAndShortCoinsLeaveForTheCoinMarket()
    {
        Open(600);
        // With 600 coins, the 500 gun is bought (leaving 100) and equipped, and moving left back
        // to the free pistol shows it as not equipped.
        Tap(shop.RightMove, shop.buy, shop.Equeep, shop.LeftMove);
        Assert.True(shop.weapen_equip_butt.activeSelf && !shop.equiped_butt.activeSelf, "the free pistol is no longer the equipped one");
        // Equipping the pistol clears weapen2_equeeped.
        Tap(shop.Equeep);
        Assert.Equal(0, PlayerPrefs.GetInt("weapen2_equeeped"));
        Assert.True(shop.equiped_butt.activeSelf);

        // Equip on the unbought third gun leaves weapen3_equeeped at 0. Buying it at 200 with 100
        // coins charges nothing, sets both market flags, clears inapp_pressed and slides the page
        // back off-screen.
        Tap(shop.RightMove, shop.RightMove, shop.Equeep);
        Assert.Equal(0, PlayerPrefs.GetInt("weapen3_equeeped"));
        Tap(shop.buy);
        Assert.Equal(100, PlayerPrefs.GetInt("AllCoins"));
        Assert.True(MenuPage_Script.market_pressed && survial_market_script.market_pressed);
        Assert.False(MenuPage_Script.inapp_pressed);
        PlayerLoop.Run(2f);
        Assert.InRange(shop.inapp_page.transform.localPosition.x, -1000f, -999f);
    }

    [Fact]
    public void TheGunShopChargesEachGunOnceAndDisablesWhatThePlayerCannotAfford()
    {
        var total = Obj<UILabel>("TotalCoin");
        var tags = new UILabel[3];
        var guns = new Shop[3];
        // The total shown after buying the 1000 and 3500 guns is 500, so the starting coins must
        // be 5000. The second Gun1 charges nothing, and the 2000 gun is disabled because only 500
        // remain.
        int[] prices = { 1000, 3500, 2000 };
        for (int i = 0; i < 3; i++)
        {
            tags[i] = Obj<UILabel>("price_tag" + (i + 1));
            guns[i] = Obj<UIButton>("gun" + (i + 1)).gameObject.AddComponent<Shop>();
            guns[i].price = prices[i];
        }
        PlayerLoop.Step();
        guns[0].Gun1();
        guns[0].Gun1();
        guns[1].Gun2();
        PlayerLoop.Step();
        Assert.Equal("Coins :500", total.text);
        Assert.Equal(new[] { "Purchased", "Purchased", "" }, new[] { tags[0].text, tags[1].text, tags[2].text });
        Assert.False(guns[2].GetComponent<UIButton>().isEnabled);
        Assert.True(guns[0].GetComponent<UIButton>().isEnabled && guns[1].GetComponent<UIButton>().isEnabled);
    }
}
