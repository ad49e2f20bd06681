/*
 * Tests the tutorial and the level intros by building each scene by hand and advancing simulated
 * time. The tutorial test builds its scene in ModeScene.Level, drives input by swapping entries in
 * TouchController.sticks and by sending OnTriggerEnter to the boxes, and checks which hint objects
 * are shown at each step. The intro tests use a level scene or a bare PlayerLoop.Build scene with
 * only the camera, destination and caption objects. Each one checks the camera position, caption
 * animator flags and camera enabling at fixed times along a single timeline, so the Run durations
 * add up and depend on one another.
 */
using UnityEngine;
using Xunit;

/// <summary>J29: the tutorial (Tut_Button_control with the player character, box_blast, Kill_Me_Text and the HUD's
/// congratulations page) and the level intros (Lerp_Cam, Pop_up_manager, Focus2_enemy, Player_Intro with
/// Player_Introduction).</summary>
public class TutorialTests : GameTest
{
    /// <summary>
    /// Builds one stick's input: whether it is held and its direction. A released stick at zero
    /// means no input on that stick.
    /// </summary>
    static TouchStick Stick(bool pressed, float x, float y) { return new TouchStick { pressed = pressed, vec = new Vector2(x, y) }; }

    [Fact]
    public void TutorialHintsFollowThePlayerAndTheOkTapSavesTheTutorialDone()
    {
        Scenes.Register(false);
        // Starts with the tutorial not done. The flag turns to 1 only after Ok_tutorial, which the
        // test checks on both sides of that call.
        PlayerPrefs.SetInt("Tutorial", 0);
        TouchController sticks = null;
        GameObject player = null, caption = null, moveHint = null, aimHint = null;
        var boxes = new GameObject[3];
        gamePlayGui_Script gui = ModeScene.Level(1, 1, g =>
        {
            player = Obj<DemoRpgCharaCS>("playerDemo", null, "playerDemo").gameObject;
            var chara = player.AddComponent<DemoDualStickShooterCharaCS>();
            sticks = Obj<TouchController>("Sticks");
            // Index 0 is the move stick and index 1 the aim stick: pushing stick 0 forward later
            // moves the player along z.
            sticks.sticks = new[] { Stick(false, 0f, 0f), Stick(false, 0f, 0f) };
            sticks.touchZones = new TouchZone[2];
            var game = sticks.gameObject.AddComponent<DemoDualStickShooterGameCS>();
            game.ctrl = sticks;
            game.player = chara;
            game.cam = Obj<Camera>("GameCam");
            moveHint = Obj("Drag_Move");
            aimHint = Obj("aim_shoot");
            Obj<Tut_Button_control>("Tut_Buttons");
            caption = Obj<Kill_Me_Text>("KillMe_Caption").gameObject;
            for (int i = 0; i < 3; i++)
            {
                boxes[i] = Obj<box_blast>("Wooden_Box(Tut" + (i + 1) + ")").gameObject;
                boxes[i].AddComponent<Rigidbody>();
                // Each box gets a Rigidbody, a Renderer, a hit_model child and a blast particle
                // asset before its hits are sent.
                boxes[i].AddComponent<Renderer>();
                Obj<Renderer>("hit_model", boxes[i].transform);
                boxes[i].GetComponent<box_blast>().Box_blast_particle = PlayerLoop.Asset(Obj("Box_Blast"));
            }
        });
        PlayerLoop.Run(1f);
        Assert.True(aimHint.activeSelf && caption.activeSelf);
        Assert.False(moveHint.activeSelf);

        sticks.sticks[0] = Stick(true, 0f, 1f);
        sticks.sticks[1] = Stick(true, 1f, 0f);
        // Holding both sticks for 1.5 seconds clears the aim hint and the caption. The player
        // stays at the origin even though the move stick is held forward.
        PlayerLoop.Run(1.5f);
        Assert.False(aimHint.activeSelf || caption.activeSelf);
        Assert.Equal(Vector3.zero, player.transform.position);

        sticks.sticks[0] = Stick(false, 0f, 0f);
        // Three bullet hits on each of the three boxes. After one step every box is gone, which
        // Assert.False checks through Unity's rule that a destroyed object tests false.
        foreach (GameObject box in boxes)
            for (int shot = 0; shot < 3; shot++)
                box.SendMessage("OnTriggerEnter", Obj<BoxCollider>("bullet(Clone)", null, "bullet"));
        PlayerLoop.Step();
        Assert.All(boxes, b => Assert.False(b));
        Assert.True(moveHint.activeSelf);
        // Enemy spawning stays off until the player moves after the move hint appears; half a
        // second of forward input turns it on.
        Assert.False(Spawn_Enemy.spawn_tutorial_en);
        sticks.sticks[0] = Stick(true, 0f, 1f);
        PlayerLoop.Run(0.5f);
        Assert.False(moveHint.activeSelf);
        Assert.True(player.transform.position.z > 1f);
        Assert.True(Spawn_Enemy.spawn_tutorial_en);

        // The congratulations page starts above y 700 and, within 3 seconds of tutorial_over being
        // set, slides down below 10.
        Assert.True(gui.TutorialCongoPage.transform.localPosition.y > 700f);
        Enemy_HealthCount.tutorial_over = true;   // as the tutorial enemy's death sets it (J20)
        PlayerLoop.Run(3f);
        Assert.True(gui.TutorialCongoPage.transform.localPosition.y < 10f);
        Assert.Equal(0, PlayerPrefs.GetInt("Tutorial"));
        gui.Ok_tutorial();
        PlayerLoop.Run(2f);
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        Assert.Equal(1, PlayerPrefs.GetInt("Story"));
        // After Ok the Loading scene loads first, then MenuPage, and the Tutorial and Story flags
        // are saved as 1.
        Assert.Equal(new[] { "Loading", "MenuPage" }, PlayerLoop.LoadedScenes);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void LevelIntroPansToTheEnemiesPopsTheHintThenComesBack()
    {
        Lerp_Cam cam = null;
        GameObject popup = null, killMe = null;
        var captions = new GameObject[2];
        ModeScene.Level(1, 3, g =>
        {
            for (int i = 0; i < 2; i++)
            {
                // En_Text3 and En_Text4 are the two captions. They get Animators so the test can
                // read their "enter" flag.
                captions[i] = Obj<UISprite>("En_Text" + (i + 3)).gameObject;
                captions[i].AddComponent<Animator>();
            }
            cam = Obj<Lerp_Cam>("IntroCam");
            cam.start = Obj("cam_start").transform;
            // The camera travels from z -20 to the W1L3 destination at z 20, which it has reached
            // 3 seconds in.
            cam.start.position = new Vector3(0f, 10f, -20f);
            Obj("Lerp_DestW1L3").transform.position = new Vector3(0f, 10f, 20f);
            popup = Obj<Pop_up_manager>("PopUp").gameObject;
            // The pull_up animator starts disabled, so seeing it enabled shows that the popup step
            // has started.
            Obj<Animator>("pull_up", popup.transform).enabled = false;
            foreach (string level in new[] { "W1L3", "W1L4" })
            {
                var focus = Obj<Focus2_enemy>("Focus_Enemies" + level);
                focus.Plant1 = PlayerLoop.Asset(Obj("Plant1"));
                focus.Plant2 = PlayerLoop.Asset(Obj("Plant2"));
                focus.plant_explo = PlayerLoop.Asset(Obj("Plant_Explo"));
            }
            killMe = Obj<Kill_Me_Text>("KillMe_Caption").gameObject;
        });
        PlayerLoop.Run(1f);
        Assert.False(killMe.activeSelf);
        Assert.InRange(cam.transform.position.z, -15f, 15f);
        Assert.Equal("creeps", captions[1].GetComponent<UISprite>().spriteName);
        PlayerLoop.Run(2f);
        Assert.Equal(20f, cam.transform.position.z, 3);
        // Right after arrival nothing has popped yet. 1.4 seconds later the popup animates, Plant2
        // has been placed and two Plant_Explo clones exist.
        Assert.False(popup.GetComponentInChildren<Animator>().enabled || GameObject.Find("Plant1(Clone)"));

        PlayerLoop.Run(1.4f);
        Assert.True(popup.GetComponentInChildren<Animator>().enabled && GameObject.Find("Plant2(Clone)"));
        Assert.All(captions, c => Assert.True(c.GetComponent<Animator>().GetBool("enter")));
        // The clones are counted by name across every Transform, because each instantiated copy is
        // named with the (Clone) suffix.
        Assert.Equal(2, System.Array.FindAll(Object.FindObjectsOfType<Transform>(), t => t.name == "Plant_Explo(Clone)").Length);
        PlayerLoop.Run(2.8f);
        Assert.Equal(20f, cam.transform.position.z, 3);
        // 2.8 seconds later the popup object is destroyed while the camera still holds at z 20.
        Assert.False(popup);
        PlayerLoop.Run(2.5f);
        Assert.All(captions, c => Assert.False(c.GetComponent<UISprite>().enabled));
        PlayerLoop.Run(2.5f);
        // After the captions' sprites are hidden, 2.5 more seconds bring the camera exactly back
        // to its start.
        Assert.Equal(cam.start.position, cam.transform.position);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void IntroCameraHoldsOnTheEnemiesFiveSecondsSendsInTheirCaptionsThenComesBack()
    {
        PlayerPrefs.SetInt("World", 1);
        PlayerPrefs.SetInt("level", 4);
        Lerp_Cam cam = null;
        var captions = new Animator[2];
        // A bare built scene with only the level 4 intro objects. World and level come from the
        // prefs set just above.
        PlayerLoop.Build(() =>
        {
            for (int i = 0; i < 2; i++)
            {
                captions[i] = Obj<Animator>("En_Text" + (i + 3));
                captions[i].gameObject.AddComponent<UISprite>();
            }
            Obj("Lerp_DestW1L4").transform.position = new Vector3(0f, 10f, 20f);
            cam = Obj<Lerp_Cam>("IntroCam");
            cam.start = Obj("cam_start").transform;
            cam.start.position = new Vector3(0f, 10f, -20f);
        });
        PlayerLoop.Run(5.5f);   // 40 units at 8 a second
        Assert.Equal(20f, cam.transform.position.z, 3);
        Assert.All(captions, c => Assert.False(c.GetBool("enter")));
        // The camera holds on the enemies, and the captions enter only between 5.5 and 10.5
        // seconds.
        PlayerLoop.Run(5f);
        Assert.All(captions, c => Assert.True(c.GetBool("enter")));
        Assert.Equal(20f, cam.transform.position.z, 3);
        PlayerLoop.Run(2.5f);
        Assert.All(captions, c => Assert.False(c.GetComponent<UISprite>().enabled));
        PlayerLoop.Run(5f);
        Assert.Equal(cam.start.position, cam.transform.position);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void IntroCameraSetsOffThePlayersIntroAnimationThenHandsBackToTheMainCamera()
    {
        Animation player = null;
        Player_Intro intro = null;
        PlayerLoop.Build(() =>
        {
            player = Obj<Animation>("ZombiePlayer");
            player.gameObject.AddComponent<Player_Introduction>();
            intro = Obj<Camera>("IntroCam").gameObject.AddComponent<Player_Intro>();
            intro.main_camera = Obj<Camera>("Main Camera").gameObject;
            // The main camera starts disabled, so its enabling at the end shows the hand-back from
            // the intro camera.
            intro.main_camera.GetComponent<Camera>().enabled = false;
            intro.from = Obj("from").transform;
            intro.from.position = new Vector3(0f, 0f, 1.3f);
            intro.to = Obj("to").transform;
            intro.to.position = new Vector3(0f, 2f, -3.1f);   // Lerp ends a float's hair short of it
            intro.Player = player.gameObject;
            intro.speed = 5f;
        });
        // Up to 3.8 seconds the player's Z_Intro animation sits at speed 0. By 4.2 seconds it runs
        // at 0.6 and the camera is moving.
        PlayerLoop.Run(3.8f);
        Assert.Equal(0f, player["Z_Intro"].speed);
        Assert.False(intro.main_camera.GetComponent<Camera>().enabled);
        PlayerLoop.Run(0.4f);
        Assert.Equal(0.6f, player["Z_Intro"].speed);
        Assert.InRange(intro.transform.position.z, -2f, 1f);   // on its way at 5 a second
        Assert.False(intro.main_camera.GetComponent<Camera>().enabled);
        // A second later the main camera is on and the intro camera is off.
        PlayerLoop.Run(1f);
        Assert.True(intro.main_camera.GetComponent<Camera>().enabled);
        Assert.False(intro.GetComponent<Camera>().enabled);
        Assert.Empty(PlayerLoop.Errors);
    }
}
