using Heyzap;
using UnityEngine;
using Xunit;

/// <summary>J11: rewarded videos (free coins, free star, survival revive) and interstitials, through the ad stand-in.</summary>
public class AdTests : GameTest
{
    /// <summary>Loads a scene holding the ad script and whatever else the test builds; the ad listener is set in Start.</summary>
    static void Load(string scene, System.Action build)
    {
        PlayerLoop.RegisterScene(scene, () =>
        {
            Obj<androidads_obnoTec>("androidads_obnoTec");
            build();
        });
        PlayerLoop.LoadScene(scene);
        PlayerLoop.Step();
    }

    /// <summary>A tap on a video button, with a video that is watched to the end, closed early, or (null) missing; it plays one frame.</summary>
    static void Watch(System.Action tap, bool? completes)
    {
        if (completes.HasValue) HZIncentivizedAd.MakeAvailable(completes.Value);
        tap();
        PlayerLoop.Step();
    }

    static bool NotReadyShown() { return Object.FindObjectOfType<AndroidMessage>() != null; }

    [Fact]
    public void AWatchedVideoPaysFreeCoinsInTheShopAndAFreeStarInTheLevelSelect()
    {
        PlayerPrefs.SetInt("AllCoins", 200);
        Buy_CoinExternalScript shop = null;
        levelSelection levels = null;
        Load("MenuPage", () =>
        {
            Obj("ColliderEnabledForMultiTouch").AddComponent<BoxCollider>();
            shop = Make<Buy_CoinExternalScript>("Buy_CoinExternal");
            Wire(shop);
            shop.gameObject.SetActive(true);
            levels = PurchaseTests.LevelSelect();
        });

        Watch(shop.Video, null);
        Assert.True(NotReadyShown());
        Watch(shop.Video, false);
        Assert.Equal(200, PlayerPrefs.GetInt("AllCoins"));

        Watch(shop.Video, true);
        Assert.Equal(1200, PlayerPrefs.GetInt("AllCoins"));

        PlayerPrefs.SetInt("World", 3); // the last level played was survival
        Watch(shop.Video, true);
        Assert.Equal(2200, PlayerPrefs.GetInt("AllCoins"));

        levels.LockedStarLevel_10();
        Watch(levels.video, true);
        Assert.Equal(24, PlayerPrefs.GetInt("StarsCollectedLVL10"));
        Assert.Equal(2200, PlayerPrefs.GetInt("AllCoins"));
        Assert.Empty(PlayerLoop.Errors);
    }

    /// <summary>A level's game screen, woken (Awake), with only what the revive and the level end touch: its own
    /// frame updates are off (enabled = false), the buttons' methods still run.</summary>
    internal static gamePlayGui_Script GameScreen()
    {
        Obj("CameraSecond");
        var gui = Make<gamePlayGui_Script>("gamePlayGui");
        gui.BoxColliderForMultiTouch = Obj("ColliderEnabledForMultiTouch");
        gui.BoxColliderForMultiTouch.AddComponent<BoxCollider>();
        gui.GiveUp = Obj<UISprite>("GiveUp").gameObject;
        gui.maincam = Obj("Main Camera").transform;
        gui.gameObject.SetActive(true);
        gui.enabled = false;
        return gui;
    }

    [Fact]
    public void InSurvivalOnlyAWatchedVideoFromTheRevivePageRevives()
    {
        PlayerPrefs.SetInt("World", 3);
        Load("World3", () => Obj<Area_coll>("Area_Decider").enabled = false);
        gamePlayGui_Script gui = GameScreen();
        Ray_cast.dead = true;
        Ray_cast.health = 0f;

        Watch(gui.watchVideo, null);
        Assert.True(Ray_cast.dead);
        Assert.True(NotReadyShown());

        Watch(gui.watchVideo, false);
        Assert.True(Ray_cast.dead);

        Watch(gui.watchVideo, true);
        Assert.False(Ray_cast.dead);
        Assert.Equal(100f, Ray_cast.health);
        Assert.True(androidads_obnoTec.IsWatchedVideo);
        Assert.False(gui.WatchVideoPressedInRevivePage);

        Ray_cast.dead = true; // a video watched elsewhere does not revive
        Watch(HZIncentivizedAd.Show, true);
        Assert.True(Ray_cast.dead);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void ALevelEndShowsOneInterstitialUnlessAdsWereRemoved()
    {
        Load("World1", () => { });
        gamePlayGui_Script gui = GameScreen();
        HZInterstitialAd.MakeAvailable();
        gui.Ok_LvlSel();
        HZInterstitialAd.MakeAvailable();
        gui.Ok_LvlSel();
        Assert.Equal(1, HZInterstitialAd.Shown);
        Assert.Equal("MenuPage", PlayerPrefs.GetString("Load"));

        PlayerPrefs.SetInt("Remove_Ads", 1);
        PlayerLoop.Step();
        gui = GameScreen();
        gui.Ok_LvlSel();
        Assert.Equal(1, HZInterstitialAd.Shown);
    }
}
