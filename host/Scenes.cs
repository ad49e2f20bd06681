using UnityEngine;

/// <summary>
/// The scenes the player knows: the build order, and the objects of the first scenes with the scripts Unity starts
/// there and their inspector values (the scenes themselves are engine assets, not in the repository).
/// </summary>
public static class Scenes
{
    public static readonly string[] BuildOrder = { "Title", "World1", "World2_BKP", "World3", "MenuPage", "Loading", "World3_Levels" };

    public static void Register(bool hasPro)
    {
        PlayerLoop.SetBuildOrder(BuildOrder);
        PlayerLoop.RegisterScene("Title", () => Title(hasPro));
        PlayerLoop.RegisterScene("Loading", Loading);
    }

    /// <summary>The first scene: the splash page, the start-up services and the persistent kill counters.</summary>
    static void Title(bool hasPro)
    {
        var camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        new GameObject("title").AddComponent<title_page>().hasPro = hasPro;
        new GameObject("StartUp").AddComponent<StartUp>();
        new GameObject("PushNotification").AddComponent<PushNotification>();
        new GameObject("static_Constants").AddComponent<static_Constants>();
    }

    /// <summary>The Loading scene: the loader with its camera, UI root and background sprite.</summary>
    static void Loading()
    {
        var camera = new GameObject("Camera");
        camera.tag = "MainCamera";
        var ui = new GameObject("UI Root");
        var loading = new GameObject("Loading").AddComponent<Loading>();
        loading.cam = camera.AddComponent<Camera>();
        loading.uiRoot = ui.AddComponent<UIRoot>();
        loading.fore_bg = new GameObject("fore_bg").AddComponent<UISprite>();
    }
}
