/*
 * Tests that build the MenuPage weapon screen from bare scene objects, open it with a chosen coin
 * balance, and drive it with button messages and simulated frames. They then check PlayerPrefs,
 * which slot children are active, the panel position and the shop character. MenuPage is
 * registered as the scene builder, so loading the scene creates four slots. Shown reads each
 * slot's children by index. Buy and Equip send a slot button's message, then call the shop's
 * matching method, then step one frame.
 */
using UnityEngine;
using Xunit;

/// <summary>J6: the weapon shop of the menu: buy with coins, equip, pages, and the coin shop when short.</summary>
public class WeaponShopTests : GameTest
{
    WeapenSelectionScript shop;
    LoadWeapenItems items;
    levelSelection levels;
    GameObject panel, zombie;

    /// <summary>Sets each named inspector field to a new scene object, or a component of the field's type on one (shared by the shop tests).</summary>
    internal static void Fill(Component script, params string[] fields)
    {
        foreach (string f in fields)
        {
            var field = script.GetType().GetField(f);
            // Looks up each public field by name through reflection. GameObject fields get a fresh
            // object named after the field; any other field gets a component of its declared type,
            // added to a new object of that name.
            field.SetValue(script, field.FieldType == typeof(GameObject) ? Obj(f) : (object)Obj(f).AddComponent(field.FieldType));
        }
    }

    /// <summary>The shop character that wears what is equipped (shared with UpgradeShopTests).</summary>
    internal static MarketZombieAnimation MarketZombie()
    {
        var look = Obj<MarketZombieAnimation>("MarketZombie");
        look.gameObject.AddComponent<Animator>();
        Fill(look, "Weapens", "Upgrades", "DualWeapen", "Zbody");
        look.Zbody.AddComponent<Renderer>();
        // Six children each under Weapens and Upgrades, so index-based lookups such as GetChild(2)
        // in the purchase test find a model.
        for (int i = 0; i < 6; i++) { Obj("w" + i, look.Weapens.transform); Obj("u" + i, look.Upgrades.transform); }
        return look;
    }

    /// <summary>The MenuPage scene's weapon page: four slots of (lock, EQUIPPED, buy, equip, lock icon), the coin popup, the shop character.</summary>
    void MenuPage()
    {
        var blocker = Obj<BoxCollider>("ColliderEnabledForMultiTouch").gameObject;
        shop = Obj<WeapenSelectionScript>("WeaponSelection");
        Fill(shop, "weapens_panel", "leftButt", "rightButt", "BuyDurectPopObj", "DullEffectOnWeapons", "TotalCoins_lable",
            "OneTimeBlurForEquip", "OneTimeBlurForBack", "WeaponPageAnim", "TotCoinInWeaponAnim", "BackButtInWeaponAnim");
        panel = shop.weapens_panel;
        // 236 is the home x of the weapon panel; the paging test expects to return here.
        panel.transform.localPosition = new Vector3(236f, -50f, 0f);
        shop.loadweapenStrickers = items = Obj<LoadWeapenItems>("weapens_grid", panel.transform);
        for (int i = 0; i < 4; i++)
        {
            // Child order under each item is fixed: 0 price, 1 equipped, 2 buy, 3 equip, 4 lock.
            // Shown depends on these indexes.
            Transform item = Obj("item", Obj("slot" + i, items.transform).transform).transform;
            Obj("price", item);
            Obj<UISprite>("equipped", item);
            Obj<WeapenItemClick>("buy", item).load_WeapenItem = items;
            Obj<WeapenItemClick>("equip", item).load_WeapenItem = items;
            item.GetChild(3).gameObject.AddComponent<UIPanel>();
            Obj("lock", item);
        }
        var coins = Obj<Buy_CoinExternalScript>("Buy_CoinExternal");
        // The coin popup gets the shop's own popup object, so the purchase test checks the same
        // object that the coin shop opens and closes.
        coins.BuyDurectPopObj = shop.BuyDurectPopObj;
        coins.multiTopuchOnmarketBackgound = Obj("multiTouchOnMarket");
        shop.ZombieAnimationPlayer = zombie = MarketZombie().gameObject;
        levels = Make<levelSelection>("LevelSelection");
        levels.OneTimeBlurEffectObj = Obj("OneTimeBlurLvl");
        levels.BoxColliderForMultiTouch = blocker;
    }

    void Open(int coins)
    {
        // The balance is stored before the scene loads, so the shop reads it on its first frame.
        PlayerPrefs.SetInt("AllCoins", coins);
        PlayerLoop.RegisterScene("MenuPage", MenuPage);
        PlayerLoop.LoadScene("MenuPage");
        PlayerLoop.Step();
        // Runs after the first Step so the scene's objects have started before the weapon page
        // opens; the second Step applies the page.
        levels.Weapen_market();
        PlayerLoop.Step();
    }

    void Tap(GameObject button, System.Action shopButton)
    {
        // The message is chosen by the button's name, so the same helper serves both buy and equip
        // buttons.
        button.SendMessage(button.name == "buy" ? "Weapen_buyClicked" : "weapen_EquipClicked");
        shopButton();
        PlayerLoop.Step();
    }

    void Buy(int i) { Tap(items.LoadWeapen_BuyBut[i], shop.Buy); }

    void Equip(int i) { Tap(items.LoadWeapen_EquipButt[i], shop.Equip); }

    bool Shown(int item, int child) { return items.LoadWeapen_Items[item].transform.GetChild(child).gameObject.activeSelf; }

    [Fact]
    public void BuysTwoWeaponsEquipsOneAndSendsThePlayerToTheCoinShopWhenShort()
    {
        Open(70000);
        Assert.Equal(1, PlayerPrefs.GetInt("weapen_purchased0"));
        Assert.True(Shown(0, 3) && !Shown(0, 4), "the free weapon shows its equip button");
        // Child 2 is buy and child 4 is the lock.
        Assert.True(Shown(1, 2) && Shown(1, 4), "weapon 1 shows buy and the lock");

        Buy(1);
        Buy(2);
        // 70000 less 27000 and 35000 leaves 8000, which is less than weapon 3 costs.
        Assert.Equal(70000 - 27000 - 35000, PlayerPrefs.GetInt("AllCoins"));
        // One character per weapon, with weapons 0 to 2 now bought.
        Assert.Equal("1110", PlayerPrefs.GetString("Weapon_Purchase_Status"));
        Assert.Equal("70", PlayerPrefs.GetString("CloudWeaponStr"));
        Assert.True(!Shown(2, 2) && Shown(2, 3), "weapon 2 now shows equip, not buy");

        // With 8000 coins this purchase fails: the balance stays the same and the coin shop opens
        // instead.
        Buy(3);
        PlayerLoop.Run(1f);
        Assert.Equal(8000, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal("8000", shop.TotalCoins_lable.text);
        Assert.True(Buy_CoinExternalScript.DirectBuy && Buy_CoinExternalScript.buyWeapen);
        Assert.True(shop.BuyDurectPopObj.activeSelf && shop.DullEffectOnWeapons.activeSelf);
        // After one second the popup has slid in to an x of about 150.
        Assert.InRange(shop.BuyDurectPopObj.transform.localPosition.x, 140f, 160f);
        Buy_CoinExternalScript.instance.Cancel();
        PlayerLoop.Run(2f);
        Assert.True(!shop.BuyDurectPopObj.activeSelf && !shop.DullEffectOnWeapons.activeSelf, "cancel closes the coin shop");

        Equip(2);
        Assert.Equal(1, PlayerPrefs.GetInt("Weapen_Equip2"));
        Assert.True(Shown(2, 1) && !Shown(2, 3));
        Transform worn = zombie.GetComponent<MarketZombieAnimation>().Weapens.transform;
        Assert.True(worn.GetChild(2).gameObject.activeSelf);
        Assert.True(zombie.GetComponent<Animator>().GetBool("Blaster&Laser"));

        // Equipping a second weapon clears the first one's flag and hides its model.
        Equip(1);
        Assert.Equal(1, PlayerPrefs.GetInt("Weapen_Equip1"));
        Assert.Equal(0, PlayerPrefs.GetInt("Weapen_Equip2"));
        Assert.True(zombie.GetComponent<Animator>().GetBool("PhotonGun"));
        Assert.False(worn.GetChild(2).gameObject.activeSelf);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void PagesSnapOneScreenAtATimeTheArrowsHideAtTheEndsAndBackSpringsHome()
    {
        Open(0);
        float[] x = new float[7];
        for (int i = 0; i < 7; i++)
        {
            // Four Left presses and then three Right presses. The fourth Left is at the last page,
            // so x stays at -2013.
            if (i < 4) shop.Left(); else shop.Right();
            PlayerLoop.Run(2f);
            x[i] = panel.transform.localPosition.x;
            if (i == 0) Assert.True(shop.leftButt.activeSelf && shop.rightButt.activeSelf);
            if (i == 3) Assert.True(!shop.leftButt.activeSelf && shop.rightButt.activeSelf, "the last page hides the left arrow");
        }
        // Each page is 750 units apart, apart from the first step out of the home position.
        Assert.Equal(new[] { -513f, -1263f, -2013f, -2013f, -1263f, -513f, 236f }, x);
        Assert.True(shop.leftButt.activeSelf && !shop.rightButt.activeSelf, "the first page hides the right arrow");

        shop.Left();
        PlayerLoop.Run(2f);
        // Back is pressed one page away from home, to show that the panel is reset to 236 anyway.
        shop.Back();
        PlayerLoop.Run(2f);
        Assert.False(WeapenSelectionScript.WeapenMarket_pressed);
        Assert.Equal(1, MenuPage_Script.BackToHome);
        Assert.Equal(236f, panel.transform.localPosition.x);
        Assert.False(zombie.activeSelf, "the shop character hides once the shop is closed");
    }

    [Fact]
    public void DraggingOverTheGunTurnsItAndDraggingBesideItDoesNot()
    {
        var cam = Obj<Camera>("GunCamera");
        cam.gameObject.AddComponent<rotate_Gun>().gun_camera = cam;
        var gun = Obj<BoxCollider>("gun", null, "gun").transform;
        gun.position = new Vector3(0f, 0f, 5f);
        // The same 20-pixel rightward drag is done twice: first at the gun's height, then lower
        // down. The yaw reads 340 after both, so only the first drag turned the gun.
        foreach (float y in new[] { 360f, 100f })
        {
            Input.mousePosition = new Vector3(640f, y, 0f);
            Input.Press(KeyCode.Mouse0);
            PlayerLoop.Step();
            Input.mousePosition = new Vector3(660f, y, 0f);
            PlayerLoop.Step();
            Input.Release(KeyCode.Mouse0);
            Assert.Equal(340f, gun.eulerAngles.y, 1);
        }
    }
}
