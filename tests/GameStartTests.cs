/*
 * Starts the game from the Title scene, with or without the Loading scene, and checks which scenes
 * load, the saved keys and the start-up services. Start registers the scenes, loads Title and runs
 * 10 s, enough for every transition the tests expect.
 */
using UnityEngine;
using Xunit;

/// <summary>J1: the game start, from the first scene as the host builds it.</summary>
public class GameStartTests : GameTest
{
    static void Start(bool hasPro)
    {
        // hasPro decides whether the route passes through the Loading scene, as the loaded scene
        // lists show.
        Scenes.Register(hasPro);
        PlayerLoop.LoadScene("Title");
        PlayerLoop.Run(10f);
    }

    [Fact]
    public void FirstRunFadesToTheTutorialLevelAndStartsTheServices()
    {
        Start(false);

        Assert.Equal(new[] { "Title", "World1" }, PlayerLoop.LoadedScenes);
        // A first run leaves Tutorial at 0 and starts at World 1, level 1.
        Assert.Equal(0, PlayerPrefs.GetInt("Tutorial"));
        Assert.Equal(1, PlayerPrefs.GetInt("World"));
        Assert.Equal(1, PlayerPrefs.GetInt("level"));
        Assert.Contains("init(YOUR_APPSFLYER_DEV_KEY)", AppsFlyer.Calls);
        Assert.Equal("YOUR_ONESIGNAL_APP_ID", OneSignal.AppId);
        Assert.True(static_Constants.instance);
    }

    [Fact]
    public void AfterTheTutorialTheLoadingScenePicksTheMenuFromTheLoadKey()
    {
        PlayerPrefs.SetInt("Tutorial", 1);

        Start(true);

        Assert.Equal("MenuPage", PlayerPrefs.GetString("Load"));
        Assert.Equal(new[] { "Title", "Loading", "MenuPage" }, PlayerLoop.LoadedScenes);
        Assert.True(static_Constants.instance, "the kill counters survive the loads");
    }

    [Fact]
    public void TheFirstSceneLoadedAgainKeepsItsKillCounters()
    {
        Start(false);
        static_Constants kept = static_Constants.instance;
        // Loading index 0 again must not make a second static_Constants.
        Application.LoadLevel(0); // the home button
        PlayerLoop.Run(10f);

        Assert.Same(kept, static_Constants.instance);
        Assert.Single(Object.FindObjectsOfType<static_Constants>());
    }

    [Fact]
    public void FirstRunThroughTheLoadingSceneReachesTheTutorialWorld()
    {
        Start(true);

        Assert.Equal("Tutorial", PlayerPrefs.GetString("Load"));
        Assert.Equal(new[] { "Title", "Loading", "World1" }, PlayerLoop.LoadedScenes);
    }
}
