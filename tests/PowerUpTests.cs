/*
 * Builds the scenes for the power-up tests and drives each power-up through its button and the
 * player loop's clock. ModeScene.Level gives the story level's player, camera, pause button and
 * HUD, and its callback adds a test's own objects before anything wakes. LaserLevel, Tornado and
 * Enemy add the laser guns, the tornado button and chasing enemies. The tests step through each
 * power-up's active and cool-down times, reading gun renderers, the fill rings, particle emission
 * and pool entries, so every timing asserted is counted from the click or from the end of the "Go"
 * countdown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Shared by the mode tests (power-ups, robot escort, tutorial): a story level's player and HUD objects as
/// the scene holds them, and inspector references filled as the scene fills them.</summary>
internal static class ModeScene
{

    /// <summary>
    /// Each object gets a tag, "Untagged" unless given, so lookups by tag find it.
    /// </summary>
    static GameObject Obj(string name, string tag = "Untagged") { return new GameObject(name) { tag = tag }; }

    /// <summary>A story level (of a player past the tutorial unless the test saved otherwise): the player (Ray_cast only
    /// wakes: the level flags), its model, camera, pause button and the game HUD; <paramref name="more"/> adds the
    /// level's own objects before anything wakes.</summary>
    internal static gamePlayGui_Script Level(int world, int level, Action<gamePlayGui_Script> more = null)
    {
        PlayerPrefs.SetInt("World", world);
        PlayerPrefs.SetInt("level", level);
        // Only set when missing, so a test that saved its own Tutorial value keeps it.
        if (!PlayerPrefs.HasKey("Tutorial")) PlayerPrefs.SetInt("Tutorial", 1);
        gamePlayGui_Script gui = null;
        PlayerLoop.Build(() =>
        {
            GameTest.Wire(Obj("Particle_PlaceHolder1").AddComponent<Particles_PlaceHolder>());
            // Ray_cast is disabled, so its Start does not run; health is therefore set after the
            // build.
            Obj("Player", "Player").AddComponent<Ray_cast>().enabled = false;
            Obj("ZombiePlayer", "zombiePlayer").AddComponent<Animator>();
            Obj("Main Camera", "MainCamera").AddComponent<Camera>();
            Obj("EnemySpawn");
            Obj("ColliderEnabledForMultiTouch").AddComponent<BoxCollider>();
            Obj("Pause").AddComponent<PauseScr>();
            // Wire fills the HUD's references first; the components below are added to the objects
            // it filled in.
            gui = GameTest.Wire(Obj("GamePlay_GUI").AddComponent<gamePlayGui_Script>());
            gui.oops_Expression.AddComponent<UITexture>();
            gui.dullEffectBg.AddComponent<UITexture>();
            gui.dullBgForMarketPage.AddComponent<UITexture>();
            gui.Secondary_Go.AddComponent<UILabel>();
            gui.pause_butt.AddComponent<BoxCollider>();
            gui.Daily_Bonus_new.AddComponent<UIPanel>();
            gui.GiveUp.AddComponent<UISprite>();
            // The test's own objects are added inside the build, before anything wakes.
            more?.Invoke(gui);
        });
        Ray_cast.health = 100f;   // as Ray_cast.Start sets it
        return gui;
    }
}

/// <summary>J27: the power-ups: the HUD's laser button (gamePlayGui_Script, active_check), the tornado (Power_Up_scr),
/// the older laser button (Power2_scr) and the nitro canisters (Nitro_Manager, Nitro_Cyl).</summary>
public class PowerUpTests : GameTest
{
    /// <summary>
    /// Found by name on every read, so it always reflects the current scene.
    /// </summary>
    static UISprite Ring { get { return GameObject.Find("oterring").GetComponent<UISprite>(); } }
    /// <summary>
    /// A gun counts as shown when the object tagged with its name has its renderer enabled.
    /// </summary>
    static bool Shown(string gunTag) { return GameObject.FindGameObjectWithTag(gunTag).GetComponent<Renderer>().enabled; }

    /// <summary>
    /// The press and the release each get their own step, so the key is seen going down and then
    /// up.
    /// </summary>
    static void BackKey()
    {
        Input.Press(KeyCode.Escape);
        PlayerLoop.Step();
        Input.Release(KeyCode.Escape);
        PlayerLoop.Step();
    }

    /// <summary>Level 7 with the player's guns and the laser (active_check), run through the "Go" countdown.</summary>
    static gamePlayGui_Script LaserLevel()
    {
        gamePlayGui_Script gui = ModeScene.Level(1, 7, g =>
        {
            // active_check finds these by name, so the HUD's own button and ray are renamed to
            // match.
            g.LaserButt.name = "laserButt";   // the HUD's laser button and ray are the ones active_check drives
            g.LaserButt.AddComponent<UISprite>();
            g.laserRay.name = "Laser_Ray";
            Obj<UISprite>("oterring");
            // Each gun is an object tagged with its own name and carrying a renderer, as Shown
            // expects.
            foreach (string tag in new[] { "body", "blaster_gun", "laser_gun", "single_pistol1", "single_pistol", "dual_pistol", "photon_gun" })
                Obj<Renderer>(tag, null, tag);
            Obj<DemoDualStickShooterCharaCS>("playerDemo", null, "playerDemo").gameObject.AddComponent<DemoRpgCharaCS>();
            Obj("Fire");
            GameTest.Wire(Obj<Bullet_Pool>("GunCube3"));
            active_check check = GameTest.Wire(Obj<active_check>("PlayerGuns"));
            for (int i = 0; i < 6; i++) Obj("upgrade" + i, check.Upgrades_parent.transform);
            check.single_stick.AddComponent<TouchController>().sticks = new TouchStick[0];
            check.Dual_Stick.AddComponent<TouchController>().sticks = new TouchStick[0];
            check._gameState.AddComponent<DemoRpgGameCS>();
        });
        // Five seconds runs through the "Go" countdown.
        PlayerLoop.Run(5f);
        return gui;
    }

    [Fact]
    public void LaserButtonSwapsInTheLaserGunForFiveSecondsThenTheSavedGunComesBack()
    {
        PlayerPrefs.SetInt("weapen_purchased3", 1);
        // With weapon 3 bought and Weapen_Equip2 set, the blaster is the saved gun shown before
        // the laser.
        PlayerPrefs.SetInt("Weapen_Equip2", 1);
        gamePlayGui_Script gui = LaserLevel();
        Assert.True(gui.LaserButt.activeSelf);
        Assert.True(Shown("blaster_gun"));

        gui.LaserGun_On();
        PlayerLoop.Run(2.5f);
        Assert.True(Shown("laser_gun") && !Shown("blaster_gun"));
        Assert.True(gui.laserRay.activeSelf);
        // Halfway through the five-second laser, the ring reads 0.5 to one decimal.
        Assert.Equal(0.5f, Ring.fillAmount, 1);

        PlayerLoop.Run(3f);
        Assert.False(gui.laserRay.activeSelf);
        // The laser is used up: the ray is off and the button hidden.
        Assert.False(gui.LaserButt.activeSelf);
        Assert.True(Shown("blaster_gun") && !Shown("laser_gun"));

        // A second press after use shows no laser.
        gui.LaserGun_On();
        PlayerLoop.Step();
        Assert.False(Shown("laser_gun"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void ASavedLaserGunIsBackWhenTheLaserPowerUpEnds()
    {
        PlayerPrefs.SetInt("weapen_purchased3", 1);
        PlayerPrefs.SetInt("Weapen_Equip3", 1);
        gamePlayGui_Script gui = LaserLevel();
        Assert.True(Shown("laser_gun"));
        gui.LaserGun_On();
        PlayerLoop.Run(5.5f);
        Assert.False(gui.laserRay.activeSelf);
        // A saved laser gun stays shown when the power-up ends, with no fallback to the dual
        // pistol.
        Assert.True(Shown("laser_gun") && !Shown("dual_pistol"));
        Assert.False(active_check.gun0);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void ExitPromptHoldsTheLaserAndNoGivesTheButtonBackOnlyWhileTheLaserIsUnused()
    {
        PlayerPrefs.SetInt("weapen_purchased3", 1);
        gamePlayGui_Script gui = LaserLevel();
        BackKey();
        Assert.True(gui.ExitLevelPage.activeSelf);
        // The exit prompt hides the laser button; choosing No brings it back while the laser is
        // unused.
        Assert.False(gui.LaserButt.activeSelf);
        gui.NoExitLevel();
        PlayerLoop.Step();
        Assert.True(gui.LaserButt.activeSelf);

        gui.LaserGun_On();
        PlayerLoop.Run(1f);
        BackKey();
        float ring = Ring.fillAmount;
        PlayerLoop.Run(2f);
        // The prompt freezes the laser: the ring does not move over two seconds.
        Assert.Equal(ring, Ring.fillAmount);
        Assert.True(Shown("laser_gun"));
        gui.NoExitLevel();
        PlayerLoop.Run(4.5f);
        // Without an equipped gun saved, the dual pistol comes back when the laser ends.
        Assert.True(Shown("dual_pistol"));

        BackKey();
        gui.NoExitLevel();
        PlayerLoop.Step();
        // Once the laser has been used, No does not bring the button back.
        Assert.False(gui.LaserButt.activeSelf);
        Assert.Empty(PlayerLoop.Errors);
    }

    /// <summary>The tornado button with its icon, fill ring, cylinder and the four cyclone effects (off).</summary>
    static Power_Up_scr Tornado(int level, ParticleSystem[] parts)
    {
        PlayerPrefs.SetInt("World", 1);
        PlayerPrefs.SetInt("level", level);
        Power_Up_scr button = null;
        PlayerLoop.Build(() =>
        {
            Obj<UISprite>("Tornado_Fill").fillAmount = 0f;
            // Four cyclone effects tagged "cyclone_part", all with emission off.
            for (int i = 0; i < 4; i++) (parts[i] = Obj<ParticleSystem>("cyclone" + i, null, "cyclone_part")).enableEmission = false;
            // The cylinder's collider starts disabled; it carries a renderer as well.
            Obj<BoxCollider>("PowerUp_Cyl").enabled = false;
            GameObject.Find("PowerUp_Cyl").AddComponent<Renderer>();
            button = Obj<Power_Up_scr>("Tornado_Button");
            button.gameObject.AddComponent<BoxCollider>();
            Obj<UISprite>("icon", button.transform);
        });
        // One step lets the button run its Start against these objects.
        PlayerLoop.Step();
        return button;
    }

    [Fact]
    public void TornadoSpinsFiveSecondsThenCoolsDownBeforeItCanBeUsedAgain()
    {
        var parts = new ParticleSystem[4];
        Power_Up_scr button = Tornado(7, parts);
        Collider cylinder = GameObject.Find("PowerUp_Cyl").GetComponent<Collider>();
        button.SendMessage("OnClick");
        PlayerLoop.Run(0.6f);
        // About 0.6 seconds in, the effects are on but the cylinder's collider is still off; it
        // comes on by 1.6 seconds.
        Assert.False(cylinder.enabled);
        Assert.All(parts, p => Assert.True(p.enableEmission));
        PlayerLoop.Run(1f);
        Assert.True(cylinder.enabled);
        PlayerLoop.Run(4f);
        // About 5.6 seconds in, both the cylinder and the effects are off again.
        Assert.False(cylinder.enabled || parts[0].enableEmission);

        PlayerLoop.Run(5f);
        // During the cool-down the fill reads 0.5 to one decimal.
        Assert.Equal(0.5f, button.tornado_fill.fillAmount, 1);
        button.SendMessage("OnClick");
        PlayerLoop.Run(3f);
        Assert.Equal(0f, button.tornado_fill.fillAmount);
        // A click during the cool-down starts no spin: emission stays off.
        Assert.False(parts[0].enableEmission);

        button.SendMessage("OnClick");
        PlayerLoop.Run(3f);
        Assert.False(cylinder.enabled);
        PlayerLoop.Run(1.5f);
        // The next click spins again, with the cylinder on between three and 4.5 seconds after it.
        Assert.True(cylinder.enabled);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void SingleStickLaserHoldsTheFireButtonForFiveSecondsThenCoolsDownFifteen()
    {
        // Dual_Stick false selects the single-stick mode that Power2_scr works in.
        MenuPage_Script.Dual_Stick = false;
        shoot fire = null;
        Power2_scr button = null;
        PlayerLoop.Build(() =>
        {
            (fire = Obj<shoot>("Fire")).shoot_start = true;   // as its own Start leaves it (J17 runs it)
            fire.enabled = false;
            (button = Obj<Power2_scr>("Laser_Button")).laser_ray = Obj("Laser_Ray");
        });
        PlayerLoop.Step();
        button.SendMessage("OnClick");
        PlayerLoop.Run(4.8f);
        // At 4.8 seconds the ray is on and the fire button is held off.
        Assert.True(button.laser_ray.activeSelf && !fire.shoot_start);
        PlayerLoop.Run(0.4f);
        // By 5.2 seconds the ray is off and shoot_start is back on.
        Assert.False(button.laser_ray.activeSelf || !fire.shoot_start);

        PlayerLoop.Run(14f);
        button.SendMessage("OnClick");
        PlayerLoop.Step();
        // About 19.2 seconds after the first click, a press still shows no ray.
        Assert.False(button.laser_ray.activeSelf);
        PlayerLoop.Run(1f);
        button.SendMessage("OnClick");
        PlayerLoop.Step();
        // One second later, about 15 seconds after the laser ended, the press works again.
        Assert.True(button.laser_ray.activeSelf);
        Assert.Empty(PlayerLoop.Errors);
    }

    /// <summary>An enemy as the level's pool gives it out: tagged, with a collider, its agent and the chase.</summary>
    static GameObject Enemy(Vector3 at)
    {
        GameObject enemy = null;
        PlayerLoop.Build(() =>
        {
            enemy = Obj("(S)Mushroom(Clone)", null, "Enemy");
            enemy.transform.position = at;
            enemy.AddComponent<BoxCollider>();
            // Speed 0 keeps the enemy where it was placed.
            enemy.AddComponent<NavMeshAgent>().speed = 0f;
            enemy.AddComponent<Follow>();
        });
        return enemy;
    }

    [Fact]
    public void NitroCanistersDropEveryTenSecondsAndABulletBlastsTheEnemiesNearOne()
    {
        Nitro_Manager manager = null;
        ModeScene.Level(1, 17, g =>
        {
            // Two drop points tagged for level 17.
            Obj("NT_a", null, "NT_17").transform.position = new Vector3(-5f, 0f, 10f);
            Obj("NT_b", null, "NT_17").transform.position = new Vector3(5f, 0f, 10f);
            GameObject canister = PlayerLoop.Asset(Obj("Nitrous"));
            canister.AddComponent<BoxCollider>();
            canister.AddComponent<Nitro_Cyl>().nitro_blast = PlayerLoop.Asset(Obj("Nitro_Blast"));
            manager = Obj<Nitro_Manager>("Nitro_Manager");
            manager.Nitrous_Obj = canister;
            manager.nitro = new List<GameObject>();   // the serialized (empty) pool list
            // The level's own spawner is disabled, so the only enemies are the two the test
            // places.
            Obj<Spawn_Enemy>("_Spawn_Enemies").enabled = false;
        });
        PlayerLoop.Run(4f);   // the "Go" countdown
        PlayerLoop.Run(9.5f, 0.25f);
        // About 9.5 seconds after the countdown, no canister has dropped yet.
        Assert.DoesNotContain(manager.nitro, c => c.activeSelf);
        PlayerLoop.Run(0.5f, 0.25f);
        GameObject first = manager.nitro[0];
        // At ten seconds the first canister is out and the second still off.
        Assert.True(first.activeSelf && !manager.nitro[1].activeSelf);
        Assert.Equal(2f, first.transform.position.y);   // above the player

        // The near enemy is about 3.6 units from the canister and the far one about 8.2, so the
        // blast radius lies between them.
        GameObject near = Enemy(first.transform.position + new Vector3(3f, -2f, 0f));
        GameObject far = Enemy(first.transform.position + new Vector3(0f, -2f, 8f));
        PlayerLoop.Step();
        GameObject bullet = Obj("bullet(Clone)", null, "bullet");
        first.SendMessage("OnTriggerEnter", bullet.AddComponent<BoxCollider>());
        PlayerLoop.Step();
        Assert.False(first.activeSelf || bullet.activeSelf || near.activeSelf);
        Assert.True(far.activeSelf && GameObject.Find("Nitro_Blast(Clone)"));
        // The one enemy caught in the blast is counted as a kill.
        Assert.Equal(1, Ray_cast.kills_count);

        PlayerLoop.Run(10.5f, 0.25f);
        Assert.True(manager.nitro[1].activeSelf);
        // After the second drop, with two drop points used, the manager is inactive.
        Assert.False(manager.gameObject.activeSelf);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void EarlyLevelsHaveNoTornadoButtonAndNoCanisters()
    {
        // Level 3 is an early level: its tornado button's icon and collider are disabled.
        Power_Up_scr button = Tornado(3, new ParticleSystem[4]);
        Nitro_Manager manager = null;
        PlayerLoop.Build(() =>
        {
            Obj("ZombiePlayer", null, "zombiePlayer");
            (manager = Obj<Nitro_Manager>("Nitro_Manager")).nitro = new List<GameObject>();
        });
        Assert.False(button.GetComponentInChildren<UISprite>().enabled || button.GetComponent<Collider>().enabled);
        Assert.False(manager.gameObject.activeSelf);
        // The manager switches itself off without filling its pool.
        Assert.Empty(manager.nitro);
        Assert.Empty(PlayerLoop.Errors);
    }
}
