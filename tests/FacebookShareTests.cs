/*
 * Drives the Facebook share from the menu and from a level's game screen and checks the posted
 * descriptions and the coin reward. FB's flags decide whether log-in and post succeed, and its
 * Feeds list records each post that is tried.
 */
using UnityEngine;
using Xunit;

/// <summary>J13: the Facebook share and its one-time coin reward, through the Facebook stand-in.</summary>
public class FacebookShareTests : GameTest
{
    static void Load(string scene, System.Action build)
    {
        PlayerLoop.RegisterScene(scene, () =>
        {
            Obj<Zombie_FacebookShare>("Zombie_FacebookShare");
            build();
        });
        PlayerLoop.LoadScene(scene);
        PlayerLoop.Step();
    }

    [Fact]
    public void AShareFromTheMenuPaysItsThousandCoinsOnce()
    {
        PlayerPrefs.SetInt("AllCoins", 100);
        MenuPage_Script menu = null;
        Load("MenuPage", () =>
        {
            menu = PurchaseTests.Menu();
            var swipe = Make<SwipMarket>("SwipMarket"); // the coin market's pages, which the reward shows
            swipe.market_panel = Obj("MarketList");
            swipe.gameObject.SetActive(true);
        });

        menu.FaceBook(); // the log-in is cancelled
        Assert.Empty(FB.Feeds);
        FB.LoginSucceeds = true;
        menu.FaceBook(); // logs in and shares, but the post fails
        Assert.Equal(100, PlayerPrefs.GetInt("AllCoins"));

        FB.FeedSucceeds = true;
        menu.FaceBook();
        menu.FaceBook();
        // Four taps: the cancelled log-in posts nothing, the failed post and the two good ones
        // make 3 feeds, and the 1000 coins come only once, 100 to 1100.
        Assert.Equal(3, FB.Feeds.Count);
        Assert.Equal("Hey Guys,I am playing Zombie Little.", FB.Feeds[2].linkDescription);
        Assert.Equal(1100, PlayerPrefs.GetInt("AllCoins"));
        Assert.Equal(1, PlayerPrefs.GetInt("FBConnect"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void AShareAfterALevelTellsTheResultAndPaysNothing()
    {
        PlayerPrefs.SetInt("AllCoins", 100);
        FB.LoginSucceeds = FB.FeedSucceeds = true;
        Load("World1", () => { });
        gamePlayGui_Script gui = AdTests.GameScreen();

        PlayerPrefs.SetInt("World", 1);
        PlayerPrefs.SetInt("level", 5);
        gui.Fb_ShareMessage();
        PlayerPrefs.SetInt("level", 10);
        // 42.6 seconds appear as 42 in the text, with the fraction dropped.
        Timer_Player.seconds = 42.6f;
        gui.Fb_ShareMessage();
        // World 3 is survival, so the score in StarBoy.Level_score is shared instead of a level.
        PlayerPrefs.SetInt("World", 3);
        StarBoy.Level_score = 900;
        gui.Fb_ShareMessage();

        Assert.Equal(new[] { "Hey Guys,I just completed Level - 5.", "Hey Guys,I won level 10th with 42 seconds remaining.",
            "Hey Guys,Beat my best score 900 in survival mode. " }, FB.Feeds.ConvertAll(f => f.linkDescription));
        Assert.Equal(100, PlayerPrefs.GetInt("AllCoins"));
        // Shares after a level neither pay coins nor set FBConnect.
        Assert.Equal(0, PlayerPrefs.GetInt("FBConnect"));
    }
}
