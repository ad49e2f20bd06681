using UnityEngine;
using Xunit;

/// <summary>J6: the weapon shop of the menu: buy with coins, equip, pages, and the coin shop when short.</summary>
public class WeaponShopTests : GameTest
{
    WeapenSelectionScript shop;
    LoadWeapenItems items;
    levelSelection levels;
    GameObject panel, coinPopup, dull, zombie;

    /// <summary>The MenuPage scene's weapon page: four slots of (lock, EQUIPPED, buy, equip, lock icon), the coin popup, the shop character.</summary>
    void MenuPage()
    {
        var blocker = Obj<BoxCollider>("ColliderEnabledForMultiTouch").gameObject;
        panel = Obj("weapens_panel");
        panel.transform.localPosition = new Vector3(236f, -50f, 0f);
        items = Obj<LoadWeapenItems>("weapens_grid", panel.transform);
        for (int i = 0; i < 4; i++)
        {
            Transform item = Obj("item", Obj("slot" + i, items.transform).transform).transform;
            Obj("price", item);
            Obj<UISprite>("equipped", item);
            Obj<WeapenItemClick>("buy", item).load_WeapenItem = items;
            Obj<WeapenItemClick>("equip", item).load_WeapenItem = items;
            item.GetChild(3).gameObject.AddComponent<UIPanel>();
            Obj("lock", item);
        }
        coinPopup = Obj("BuyDirectPopup");
        dull = Obj("DullEffectOnWeapons");
        var coins = Obj<Buy_CoinExternalScript>("Buy_CoinExternal");
        coins.BuyDurectPopObj = coinPopup;
        coins.multiTopuchOnmarketBackgound = Obj("multiTouchOnMarket");

        zombie = Obj("MarketZombie");
        zombie.AddComponent<Animator>();
        var look = zombie.AddComponent<MarketZombieAnimation>();
        look.Weapens = Obj("Weapens", zombie.transform);
        look.Upgrades = Obj("Upgrades", zombie.transform);
        for (int i = 0; i < 6; i++) { Obj("w" + i, look.Weapens.transform); Obj("u" + i, look.Upgrades.transform); }
        look.DualWeapen = Obj("DualWeapen", zombie.transform);
        look.Zbody = Obj<Renderer>("Zbody", zombie.transform).gameObject;

        shop = Obj<WeapenSelectionScript>("WeaponSelection");
        shop.weapens_panel = panel;
        shop.loadweapenStrickers = items;
        shop.leftButt = Obj("left");
        shop.rightButt = Obj("right");
        shop.ZombieAnimationPlayer = zombie;
        shop.BuyDurectPopObj = coinPopup;
        shop.DullEffectOnWeapons = dull;
        shop.TotalCoins_lable = Obj<UILabel>("TotalCoins");
        shop.OneTimeBlurForEquip = Obj("OneTimeBlurForEquip");
        shop.OneTimeBlurForBack = Obj("OneTimeBlurForBack");
        shop.WeaponPageAnim = Obj<Animator>("WeaponPage");
        shop.TotCoinInWeaponAnim = Obj<Animator>("TotCoin");
        shop.BackButtInWeaponAnim = Obj<Animator>("Back");

        levels = Make<levelSelection>("LevelSelection");
        levels.OneTimeBlurEffectObj = Obj("OneTimeBlurLvl");
        levels.BoxColliderForMultiTouch = blocker;
    }

    void Open(int coins)
    {
        PlayerPrefs.SetInt("AllCoins", coins);
        PlayerLoop.RegisterScene("MenuPage", MenuPage);
        PlayerLoop.LoadScene("MenuPage");
        PlayerLoop.Step();
        levels.Weapen_market();
        PlayerLoop.Step();
    }

    void Buy(int i)
    {
        items.LoadWeapen_BuyBut[i].GetComponent<WeapenItemClick>().Weapen_buyClicked();
        shop.Buy();
        PlayerLoop.Step();
    }

    void Equip(int i)
    {
        items.LoadWeapen_EquipButt[i].GetComponent<WeapenItemClick>().weapen_EquipClicked();
        shop.Equip();
        PlayerLoop.Step();
    }

    bool Shown(int item, int child) { return items.LoadWeapen_Items[item].transform.GetChild(child).gameObject.activeSelf; }

    [Fact]
    public void BuysTwoWeaponsEquipsOneAndSendsThePlayerToTheCoinShopWhenShort()
    {
        Open(70000);
        Assert.Equal(1, PlayerPrefs.GetInt("weapen_purchased0"));
        Assert.True(Shown(0, 3) && !Shown(0, 4), "the free weapon shows its equip button");
        Assert.True(Shown(1, 2) && Shown(1, 4), "weapon 1 shows buy and the lock");

        Buy(1);
        Buy(2);
        Assert.Equal(70000 - 27000 - 35000, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("weapen_purchased1"));
        Assert.Equal(1, PlayerPrefs.GetInt("weapen_purchased2"));
        Assert.Equal("1110", PlayerPrefs.GetString("Weapon_Purchase_Status"));
        Assert.Equal("70", PlayerPrefs.GetString("CloudWeaponStr"));
        Assert.True(!Shown(2, 2) && Shown(2, 3), "weapon 2 now shows equip, not buy");

        Buy(3);
        PlayerLoop.Run(1f);
        Assert.Equal(8000, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal("8000", shop.TotalCoins_lable.text);
        Assert.Equal(0, PlayerPrefs.GetInt("weapen_purchased3"));
        Assert.True(Buy_CoinExternalScript.DirectBuy && Buy_CoinExternalScript.buyWeapen);
        Assert.True(coinPopup.activeSelf && dull.activeSelf);
        Assert.InRange(coinPopup.transform.localPosition.x, 140f, 160f);

        Equip(2);
        Assert.Equal(1, PlayerPrefs.GetInt("Weapen_Equip2"));
        Assert.True(Shown(2, 1) && !Shown(2, 3));
        Assert.Equal(1, PlayerPrefs.GetInt("FirstTimeVisitWeapon"));
        var look = zombie.GetComponent<MarketZombieAnimation>();
        Assert.True(look.Weapens.transform.GetChild(2).gameObject.activeSelf);
        Assert.True(zombie.GetComponent<Animator>().GetBool("Blaster&Laser"));

        Equip(1);
        Assert.Equal(1, PlayerPrefs.GetInt("Weapen_Equip1"));
        Assert.Equal(0, PlayerPrefs.GetInt("Weapen_Equip2"));
        Assert.True(zombie.GetComponent<Animator>().GetBool("PhotonGun"));
        Assert.False(look.Weapens.transform.GetChild(2).gameObject.activeSelf);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void PagesSnapOneScreenAtATimeTheArrowsHideAtTheEndsAndBackSpringsHome()
    {
        Open(0);
        float[] x = new float[7];
        for (int i = 0; i < 7; i++)
        {
            if (i < 4) shop.Left(); else shop.Right();
            PlayerLoop.Run(3f);
            x[i] = panel.transform.localPosition.x;
            if (i == 0) Assert.True(shop.leftButt.activeSelf && shop.rightButt.activeSelf);
            if (i == 3) Assert.True(!shop.leftButt.activeSelf && shop.rightButt.activeSelf, "the last page hides the left arrow");
        }
        Assert.Equal(new[] { -513f, -1263f, -2013f, -2013f, -1263f, -513f, 236f }, x);
        Assert.True(shop.leftButt.activeSelf && !shop.rightButt.activeSelf, "the first page hides the right arrow");

        shop.Left();
        PlayerLoop.Run(3f);
        shop.Back();
        PlayerLoop.Run(3f);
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
        Input.mousePosition = new Vector3(640f, 360f, 0f);
        Input.Press(KeyCode.Mouse0);
        PlayerLoop.Step();
        Input.mousePosition = new Vector3(660f, 360f, 0f);
        PlayerLoop.Step();
        Assert.Equal(340f, gun.eulerAngles.y, 1);

        Input.Release(KeyCode.Mouse0);
        PlayerLoop.Step();
        Input.mousePosition = new Vector3(100f, 100f, 0f);
        Input.Press(KeyCode.Mouse0);
        PlayerLoop.Step();
        Input.mousePosition = new Vector3(160f, 100f, 0f);
        PlayerLoop.Step();
        Assert.Equal(340f, gun.eulerAngles.y, 1);
    }
}
