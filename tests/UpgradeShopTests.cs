/*
 * Tests the menu's upgrade and costume shop against a hand-built MarketPage scene. MenuPage builds
 * ten list items over two pages of five, each with the children price, equipped, buy, equip and
 * coin in that order, plus the coin list, its swipe area and the shop character. Open seeds the
 * coin balance and the coin product prices, loads that scene and opens the market through the
 * menu. Buy and Equip send the item's click message and then press the shop's matching button, so
 * the click always comes first. Child reads one of an item's five children by index.
 */
using UnityEngine;
using Xunit;

/// <summary>J7: the upgrade and costume shop of the menu (upgrades 0-4, costumes 5-9, the coin market tab).</summary>
public class UpgradeShopTests : GameTest
{
    market_page_script shop;
    Load_market_items items;
    MenuPage_Script menu;
    SwipMarket swipe;
    GameObject list;
    Renderer body;
    /// <summary>
    /// Three distinct 1x1 textures, so Assert.Same can tell which costume texture the body is
    /// wearing.
    /// </summary>
    readonly Texture2D pirate = new Texture2D(1, 1), crimson = new Texture2D(1, 1), normal = new Texture2D(1, 1);

    /// <summary>The MenuPage scene's market page: two pages of five items (price, EQUIPPED, buy, equip, coin), the coin list, the shop character.</summary>
    void MenuPage()
    {
        var blocker = Obj<BoxCollider>("ColliderEnabledForMultiTouch").gameObject;
        Obj<static_Constants>("static_Constants");
        Obj<AchievementsScript>("Achievements");
        Obj<ZombieLittle_PlayService>("PlayService").ConnectionDependedntButtons = new DefaultPreviewButton[0];

        shop = Obj<market_page_script>("MarketPage");
        WeaponShopTests.Fill(shop, "upgrade_panel", "upgrade_butt_on", "upgrade_butt_off", "market_butt_on", "market_butt_off", "LeftButt", "RightButt",
            "Total_Coins_lable", "MarketPageAnim", "TotCoinInMarketAnim", "BackButInMarketAnim");
        // The first page's x of 247. The paging test expects the panel to come back here after
        // Back.
        shop.upgrade_panel.transform.localPosition = new Vector3(247f, -260f, 0f);
        shop.load_marketItemForSticker = items = Obj<Load_market_items>("grid", shop.upgrade_panel.transform);
        for (int i = 0; i < 10; i++)
        {
            // Items 0 and 5 each open a new page under the grid, and the rest go into page i / 5.
            // For example, item 7 goes into child 1.
            Transform item = Obj("item", i % 5 == 0 ? Obj("page", items.transform).transform : items.transform.GetChild(i / 5)).transform;
            Obj("price", item);
            Obj("equipped", item);
            Obj<upgrade_itemClick>("buy", item).load_marketItem = items;
            Obj<upgrade_itemClick>("equip", item).load_marketItem = items;
            // Child 3 is the equip button. Its sprite name shows the equip state, such as
            // UNEQUIP-NORMAL.
            item.GetChild(3).gameObject.AddComponent<UISprite>();
            Obj("coin", item);
        }
        list = Obj("coin_list", Obj("scroll", shop.market_butt_on.transform).transform);
        list.transform.localPosition = new Vector3(0f, -265f, 0f);
        swipe = Obj<SwipMarket>("swipe_area", shop.market_butt_on.transform);
        swipe.market_panel = list;
        // A 700-wide page with 2 pages means the coin list snaps to x -700 on its second page.
        swipe.PageWidth = 700f;
        swipe.Pages = 2;
        foreach (string product in new[] { "stack_of_gold", "bag_of_gold" })
        {
            var label = Obj<market_label>(product, list.transform);
            label.text = product;
            Obj<UILabel>("Price_label", label.transform);
        }
        var look = WeaponShopTests.MarketZombie();
        body = look.Zbody.GetComponent<Renderer>();
        look.ZPirate = pirate;
        look.ZCrimpson = crimson;
        look.ZNormnal = normal;
        shop.ZombieAnimationPlayer = look.gameObject;
        menu = Make<MenuPage_Script>("MenuPage");
        menu.BoxColliderForMultiTouch = blocker;
    }

    void Open(int coins)
    {
        PlayerPrefs.SetInt("AllCoins", coins);
        // The stored stack_of_gold price is shown as it is in the first coin label.
        PlayerPrefs.SetString("stack_of_gold", "Rs 75.00");
        PlayerPrefs.SetString("bag_of_gold", "0");
        PlayerLoop.RegisterScene("MenuPage", MenuPage);
        PlayerLoop.LoadScene("MenuPage");
        PlayerLoop.Step();
        menu.Inapp_inMenu();
        PlayerLoop.Step();
    }

    void Tap(GameObject button, System.Action shopButton)
    {
        // The button's name picks the message: "buy" sends Upgrade_buyClicked and anything else
        // sends Upgrade_EquipClicked.
        button.SendMessage(button.name == "buy" ? "Upgrade_buyClicked" : "Upgrade_EquipClicked");
        shopButton();
        PlayerLoop.Step();
    }

    void Buy(int i) { Tap(items.Market_buyButs[i], shop.Buy); }

    void Equip(int i) { Tap(items.Market_EquipButs[i], shop.Equip); }

    GameObject Child(int item, int child) { return items.market_listItms[item].transform.GetChild(child).gameObject; }

    [Fact]
    public void BuysAnUpgradeAndACostumeEquipsThemAndOpensTheCoinMarketWhenShort()
    {
        Open(20000);
        Assert.True(Child(2, 2).activeSelf && !Child(2, 3).activeSelf, "an unbought item shows buy, not equip");
        Assert.Equal("Rs 75.00", list.transform.GetChild(0).GetChild(0).GetComponent<UILabel>().text);
        Assert.Equal("Rs 90.00", list.transform.GetChild(1).GetChild(0).GetComponent<UILabel>().text);

        Buy(2);
        Buy(6);
        // Item 2 costs 3000 and costume 6 costs 15000, so 20000 drops to 2000. Each bought item
        // sets its own character in the ten-character status string.
        Assert.Equal(20000 - 3000 - 15000, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal("0010001000", PlayerPrefs.GetString("Upgrade_Purchase_Status"));
        Assert.Equal("1040", PlayerPrefs.GetString("CloudUpgradeStr"));
        Assert.True(!Child(6, 2).activeSelf && Child(6, 3).activeSelf, "a bought item shows equip, not buy");

        // Item 9 costs more than the 2000 left, so nothing is spent and the coin market tab opens
        // instead.
        Buy(9);
        PlayerLoop.Step();
        Assert.Equal(2000, PlayerPrefs.GetInt("AllCoins"));
        Assert.True(market_page_script.market_pressed && !market_page_script.Upgrade_pressed);
        Assert.True(shop.market_butt_on.activeSelf && !shop.upgrade_butt_on.activeSelf, "the coin market tab is open");

        shop.Upgrade();
        Equip(2);
        Equip(6);
        // Equipping sets each item's equip pref and shows its EQUIPPED child (index 1). Costume 6
        // dresses the shop character in the pirate texture.
        Assert.Equal(2, PlayerPrefs.GetInt("upgrade_Equip2") + PlayerPrefs.GetInt("upgrade_Costoom_Equip6"));
        Assert.True(Child(2, 1).activeSelf && Child(6, 1).activeSelf);
        PlayerLoop.Step();
        Assert.Equal("2000", shop.Total_Coins_lable.text);
        Assert.Equal("UNEQUIP-NORMAL", Child(6, 3).GetComponent<UISprite>().spriteName);
        Assert.Same(pirate, body.material.mainTexture);
        Assert.True(shop.ZombieAnimationPlayer.GetComponent<MarketZombieAnimation>().Upgrades.transform.GetChild(2).gameObject.activeSelf);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void BuyOnAnItemAlreadyBoughtIsHandledOnce()
    {
        GooglePlayConnection.SignInAllowed = true;
        GooglePlayConnection.Instance.Connect();
        Open(20000);
        Buy(2);
        // A second Buy on an item already bought is charged only once: 20000 minus 3000 is 17000.
        Buy(2);
        Assert.Equal(17000, PlayerPrefs.GetInt("AllCoins"));
        PlayerPrefs.SetInt("Cloud_Save", 0); // the menu's cloud save went through
        PlayerLoop.Step();
        Assert.Equal(0, PlayerPrefs.GetInt("Cloud_Save"));
    }

    [Fact]
    public void EquipKeepsOneUpgradeOfOneToFourAndOneCostumeAndTheLastCostumeClearsTheUpgrades()
    {
        Open(0);
        // Traced through the expected strings: 0 stays on throughout. 4 replaces 3 among upgrades
        // 1 to 4. Costume 9 clears upgrade 4. Upgrade 2 then clears costume 9. Costume 8 replaces
        // 5.
        int[] taps = { 0, 3, 4, 9, 2, 5, 8 };
        string[] after = new string[taps.Length];
        for (int t = 0; t < taps.Length; t++)
        {
            Equip(taps[t]);
            after[t] = "";
            for (int i = 0; i < 10; i++) after[t] += PlayerPrefs.GetInt((i < 5 ? "upgrade_Equip" : "upgrade_Costoom_Equip") + i);
            if (taps[t] == 9) Assert.Same(crimson, body.material.mainTexture);
        }
        Assert.Equal(new[] { "1000000000", "1001000000", "1000100000", "1000000001", "1010000000", "1010010000", "1010000010" }, after);

        // Equipping the costume already worn takes it off, puts back the normal texture and hides
        // its EQUIPPED mark.
        Equip(8);
        Assert.Equal(0, PlayerPrefs.GetInt("upgrade_Costoom_Equip8"));
        Assert.Same(normal, body.material.mainTexture);
        Assert.False(Child(8, 1).activeSelf);
    }

    [Fact]
    public void UpgradePagesSnapTheCoinListSwipesAndBothSpringBackWhenLeft()
    {
        Open(0);
        float[] x = new float[6];
        for (int i = 0; i < 6; i++)
        {
            if (i < 3) shop.M_Left(); else shop.M_Right();
            PlayerLoop.Run(2f);
            x[i] = shop.upgrade_panel.transform.localPosition.x;
            if (i == 2) Assert.True(!shop.LeftButt.activeSelf && shop.RightButt.activeSelf, "the last page hides the left arrow");
        }
        // Each page move shifts the panel by 335: from 247 to -88, -423 and -758, and back again.
        Assert.Equal(new[] { -88f, -423f, -758f, -423f, -88f, 247f }, x);
        Assert.True(shop.LeftButt.activeSelf && !shop.RightButt.activeSelf, "the first page hides the right arrow");

        shop.Market();
        // A drag of -120 snaps to the second page at -700. A drag of +20 is too small to bring it
        // back.
        foreach (float drag in new[] { -120f, 20f })
        {
            swipe.SendMessage("OnPress", true);
            swipe.SendMessage("OnDrag", new Vector2(drag, 0f));
            swipe.SendMessage("OnPress", false);
            PlayerLoop.Run(2f);
            Assert.Equal(-700f, list.transform.localPosition.x);
        }
        // Switching to the upgrade tab and back resets the coin list to x 0.
        shop.Upgrade();
        PlayerLoop.Step();
        shop.Market();
        PlayerLoop.Run(2f);
        Assert.Equal(0f, list.transform.localPosition.x);

        shop.M_Left();
        PlayerLoop.Run(2f);
        shop.Back();
        PlayerLoop.Run(2f);
        Assert.Equal(247f, shop.upgrade_panel.transform.localPosition.x);
        Assert.False(market_page_script.market_inMenu);
        Assert.Equal(0, MenuPage_Script.BackToHome);
    }
}
