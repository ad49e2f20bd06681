/*
 * Drives the debug scenes through their OnGUI buttons and checks the saved World and level keys,
 * the scenes loaded, the FPS label text and the map camera's viewport. DebugBuild sets a build
 * order and registers the two picker scenes, and Click presses a named button and runs two frames.
 * Each test starts from the save data it sets itself.
 */
using UnityEngine;
using Xunit;

/// <summary>J30: the debug tools: the world and level pickers (OnGUI buttons), the FPS label, Level_Debug and the
/// viewport helper. The pickers load by build index: the debug build has the world picker first, the level picker
/// second, then World 1's and World 2's scenes.</summary>
public class DebugToolsTests : GameTest
{
    static void DebugBuild()
    {
        // Index 0 and 1 are the pickers, World1 is index 2 and World2_BKP is index 3, so picking
        // World 2 must load World2_BKP, as the loaded scene list checks.
        PlayerLoop.SetBuildOrder("Debug_Worlds", "Debug_Levels", "World1", "World2_BKP");
        PlayerLoop.RegisterScene("Debug_Worlds", () => Obj<WorldNavScript>("WorldNav"));
        PlayerLoop.RegisterScene("Debug_Levels", () => Obj<LevelMenu>("LevelMenu"));
    }

    static void Click(string button)
    {
        GUI.Click(button);
        // Two frames are run after each click so the asserts see the state after any scene load
        // the button starts.
        PlayerLoop.Step();
        PlayerLoop.Step();
    }

    [Fact]
    public void PickersLoadTheWorldThenTheLevelThatIsPicked()
    {
        DebugBuild();
        PlayerLoop.LoadScene("Debug_Worlds");
        Click("World2");
        Assert.Equal(2, PlayerPrefs.GetInt("World"));
        Click("Level3");
        Assert.Equal(3, PlayerPrefs.GetInt("level"));
        Assert.Equal(3, Ray_cast.level);
        Assert.Equal(3, PlayerPrefs.GetInt("gun"));
        Assert.Equal(new[] { "Debug_Worlds", "Debug_Levels", "World2_BKP" }, PlayerLoop.LoadedScenes);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void LevelButtonsDoNothingForAWorldWithoutLevelsAndBackGoesToTheWorldPicker()
    {
        DebugBuild();
        // World 3 has no level list in the picker, so Level1 must neither save a level nor load a
        // scene.
        PlayerPrefs.SetInt("World", 3);
        PlayerLoop.LoadScene("Debug_Levels");
        Click("Level1");
        Assert.False(PlayerPrefs.HasKey("level"));
        Assert.Equal(new[] { "Debug_Levels" }, PlayerLoop.LoadedScenes);
        Click("Back");
        Assert.Equal("Debug_Worlds", PlayerLoop.CurrentScene);
    }

    [Fact]
    public void FpsLabelShowsTheFrameRateSampledEachSecond()
    {
        UILabel label = null;
        PlayerLoop.Build(() =>
        {
            label = Obj<UILabel>("FPS_Text");
            Obj<FPS>("FPS");
        });
        // At 0.02 s per frame, 1.5 s covers one full one-second sample: 1 / 0.02 = 50. The next
        // second at 0.04 s per frame gives 1 / 0.04 = 25.
        PlayerLoop.Run(1.5f, 0.02f);
        Assert.Equal("FPS:50", label.text);
        PlayerLoop.Run(1f, 0.04f);
        Assert.Equal("FPS:25", label.text);
    }

    [Fact]
    public void ViewportFitsBetweenItsMarkersAndLevelDebugRunsOnlyWhenSwitchedOn()
    {
        PlayerPrefs.SetInt("World", 1);
        UIViewport view = null;
        Level_Debug on = null, off = null;
        PlayerLoop.Build(() =>
        {
            Obj<Camera>("Main Camera", null, "MainCamera");
            view = Obj<UIViewport>("MapCamera");
            view.fullSize = 4f;
            // With a 60-degree vertical field of view the full view height 10 units ahead is 2h,
            // so markers at ±h/2 and ±w/2 span the middle half of the screen: rect (0.25, 0.25,
            // 0.5, 0.5), and orthographic size is fullSize 4 × 0.5 = 2.
            float h = 10f * (float)System.Math.Tan(System.Math.PI / 6), w = h * Screen.width / Screen.height;   // half the view 10 units ahead
            (view.topLeft = Obj("topLeft").transform).position = new Vector3(-w / 2, h / 2, 10f);
            (view.bottomRight = Obj("bottomRight").transform).position = new Vector3(w / 2, -h / 2, 10f);
            Obj<Spawn_Enemy>("_Spawn_Enemies").enabled = false;
            (on = Obj<Level_Debug>("Level_Debug")).debugg = true;
            off = Obj<Level_Debug>("Level_Debug_Off");
        });
        PlayerLoop.Step();
        Rect rect = view.GetComponent<Camera>().rect;
        Assert.Equal(0.25f, rect.x, 4);
        Assert.Equal(0.25f, rect.y, 4);
        Assert.Equal(0.5f, rect.width, 4);
        Assert.Equal(0.5f, rect.height, 4);
        Assert.Equal(2f, view.GetComponent<Camera>().orthographicSize, 4);
        Assert.True(on.enabled && on.spn_enemy != null);
        Assert.False(off.enabled);
        Assert.Empty(PlayerLoop.Errors);
    }
}
