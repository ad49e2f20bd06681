/*
 * Builds gameplay scenes piece by piece and checks what the level setup does in Awake and Start
 * for levels chosen through PlayerPrefs. PlaySceneTest holds the shared builders: prefabs as
 * assets, empty inspector lists, Level_Design with its level components and spawn tables, the
 * player side with gun, bullet pool and HUD, and touch stick controllers. Tests call them inside
 * PlayerLoop.Build and step once to run startup. LevelSetupTests' Scene assembles a full scene for
 * a story level, and its tests check the player's spawn point, weapons, outfit and upgrades, which
 * level objects stay, the intro camera, single-stick walking, the bite flash and a fourth-world
 * escort level.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Base of the gameplay tests (J15–J18): parts of a gameplay scene, built inside PlayerLoop.Build.</summary>
public abstract class PlaySceneTest : GameTest
{
    /// <summary>
    /// Set by PlayerSide inside a build; tests read them after startup.
    /// </summary>
    protected GameObject player, zombie, gun;
    protected Particles_PlaceHolder fx;
    protected Bullet_Pool pool;
    protected gamePlayGui_Script hud;
    protected DemoDualStickShooterCharaCS chara;

    /// <summary>A prefab (an asset: copied, never run itself).</summary>
    protected static GameObject Prefab(string name, string tag = "Untagged", params Type[] parts)
    {
        // The extra types are added as components by the GameObject constructor.
        return PlayerLoop.Asset(new GameObject(name, parts) { tag = tag });
    }

    /// <summary>The empty lists the inspector gives a component.</summary>
    protected static void Lists(Component c)
    {
        // Only public List<GameObject> fields still null are filled, so lists a test has already
        // set are kept.
        foreach (var f in c.GetType().GetFields().Where(f => f.FieldType == typeof(List<GameObject>) && f.GetValue(c) == null))
            f.SetValue(c, new List<GameObject>());
    }

    /// <summary>Level_Design with its twenty level components.</summary>
    protected static Level_Design Levels()
    {
        var ld = Obj<Level_Design>("Level_Design");
        // Field lvl1 to lvl20 each gets the component type of the same number, found by name in
        // level1's assembly.
        for (int i = 1; i <= 20; i++)
            typeof(Level_Design).GetField("lvl" + i).SetValue(ld, ld.gameObject.AddComponent(typeof(level1).Assembly.GetType("level" + i)));
        return ld;
    }

    /// <summary>One level's spawn table: enemy total, and per slot the enemy prefab and its count.</summary>
    protected static void Spawns(Level_Design ld, int level, int total, params (GameObject enemy, int count)[] slots)
    {
        // Slots are numbered from 1: Spawns(ld, 15, 12, (onion, 6), (corn, 6)) sets lvl15's
        // total_enemies to 12, pl1 to onion with total_pl1 6, and pl2 to corn with total_pl2 6.
        object lvl = typeof(Level_Design).GetField("lvl" + level).GetValue(ld);
        lvl.GetType().GetField("total_enemies").SetValue(lvl, total);
        for (int i = 0; i < slots.Length; i++)
        {
            lvl.GetType().GetField("pl" + (i + 1)).SetValue(lvl, slots[i].enemy);
            lvl.GetType().GetField("total_pl" + (i + 1)).SetValue(lvl, slots[i].count);
        }
    }

    /// <summary>Effects store, player (character, Ray_cast kept off but awake and at full health, model, gun with its
    /// bullet pool), pause button and HUD labels.</summary>
    protected void PlayerSide(GameObject bullet = null, int poolSize = 0)
    {
        Ray_cast.health = 100;
        fx = Obj<Particles_PlaceHolder>("Particle_PlaceHolder1");
        // All four bullet kinds share one prefab, so the pool fills with it whichever gun is
        // equipped.
        fx.DualP_Bullet = fx.Photon_Bullet = fx.Blaster_Bullet = fx.SingleP_Bullet = bullet;
        fx.Env_Hit = fx.Pl_rangeHit = Prefab("Env_Hit");
        fx.shot_part = new Shot_Particle();
        player = Obj("Player_Demo", null, "playerDemo");
        chara = player.AddComponent<DemoDualStickShooterCharaCS>();
        player.AddComponent<DemoRpgCharaCS>();
        Obj<Ray_cast>("Player", player.transform, "Player").enabled = false;
        zombie = Obj("ZombiePlayer", player.transform, "zombiePlayer");
        zombie.AddComponent<Animator>();
        gun = Obj("GunCube3", player.transform);
        pool = gun.AddComponent<Bullet_Pool>();
        pool.pool_obj = poolSize;
        // All five muzzle references point at one child of the gun.
        pool.Dualmuzzle_flash1 = pool.Dualmuzzle_flash2 = pool.muzzle_photon = pool.muzzle_pistol = pool.muzzle_flash_blaster = Obj("Muzzle", gun.transform);
        Obj<PauseScr>("Pause");
        hud = Obj<gamePlayGui_Script>("GUI");
        // The HUD is kept disabled; only its two kill labels are given.
        hud.enabled = false;
        hud.kills_Title = Obj<UILabel>("Kills_Title");
        hud.kills_count_lable = Obj<UILabel>("Kills_Count");
    }

    protected static TouchController Sticks(string name)
    {
        var ctrl = Obj<TouchController>(name);
        // Two sticks and two zones, one per stick.
        ctrl.sticks = new[] { new TouchStick(), new TouchStick() };
        ctrl.touchZones = new[] { new TouchZone(), new TouchZone() };
        return ctrl;
    }

    protected DemoDualStickShooterGameCS DualStickGame()
    {
        var game = Sticks("Dual_Stick").gameObject.AddComponent<DemoDualStickShooterGameCS>();
        game.ctrl = game.GetComponent<TouchController>();
        game.player = chara;
        game.cam = Obj<Camera>("Main Camera", null, "MainCamera");
        return game;
    }
}

/// <summary>J15: level setup, from the gameplay scene's Awake and Start.</summary>
public class LevelSetupTests : PlaySceneTest
{
    /// <summary>
    /// The player's loadout component, which applies the saved weapons, outfit and upgrades at
    /// startup.
    /// </summary>
    active_check loadout;
    Enemy_Pool enemies;
    Camera mainCam, introCam;

    void Scene()
    {
        PlayerLoop.Build(() =>
        {
            Level_Design ld = Levels();
            // Only levels 13 and 15 get tables; level 3 in the first-run test has none, so its
            // enemy list stays empty.
            Spawns(ld, 13, 9, (Prefab("cj"), 9));
            Spawns(ld, 15, 12, (Prefab("onion"), 6), (Prefab("corn"), 6));
            PlayerSide(Prefab("Blaster_Bullet", "bullet"));
            player.transform.position = new Vector3(0f, 1.5f, 0f);
            enemies = Obj<Enemy_Pool>("EnemyPool");
            // Two enemies per slot, so level 15's table yields two onion and two corn clones.
            enemies.pool_en = 2;
            Lists(enemies);
            Obj<Enemy_spwn_point>("EnemySpawn");
            // The player keeps its height and takes x and z from the level's spawn point: level 15
            // gives (20, 1.5, 30), and level 3 uses Level0_spawn for (-5, 1.5, -5).
            Obj("Level0_spawn").transform.position = new Vector3(-5f, 0f, -5f);
            Obj("Level15_spawn").transform.position = new Vector3(20f, 7f, 30f);
            // The test expects only the current level's spawn object to stay active.
            foreach (string s in new[] { "Spawn_L0", "Spawn_L13", "Spawn_L15" }) Obj<Turn_Off>(s);
            Obj<Turn_Off_Sec>("Bridge");
            Obj<level_spawn_pl>("Level_Spawn");
            Obj<worldNlevel>("WorldNLevel");
            var slerp = Obj<Cam_Slerp>("CameraSecond");
            slerp.cam = slerp.gameObject.AddComponent<Camera>();
            slerp.gameObject.AddComponent<Secondary_Camera>();
            mainCam = Obj<Camera>("Main Camera", null, "MainCamera");
            // The main camera starts off; the intro camera runs first and hands over to it.
            mainCam.enabled = false;
            var intro = Obj<Player_Intro>("Intro_Cam");
            introCam = intro.gameObject.AddComponent<Camera>();
            intro.main_camera = mainCam.gameObject;
            intro.Player = player;
            intro.from = Obj("Intro_From").transform;
            intro.to = Obj("Intro_To").transform;
            intro.to.position = new Vector3(0f, 10f, -10f);
            intro.speed = 5f;

            loadout = player.AddComponent<active_check>();
            var rpg = Obj<DemoRpgGameCS>("GameState");
            loadout._gameState = rpg.gameObject;
            loadout.dual_stick = Obj("Dual_Stick_UI");
            loadout.dual_stick.SetActive(false);
            loadout.single_stick = Sticks("Single_Stick").gameObject;
            rpg.ctrl = loadout.single_stick.GetComponent<TouchController>();
            rpg.player = player.GetComponent<DemoRpgCharaCS>();
            zombie.AddComponent<Player_Animations>();
            loadout.Dual_Stick = Sticks("Dual_Stick").gameObject;
            loadout._laser_sound = player.AddComponent<AudioSource>();
            loadout.Upgrades_parent = Obj("Upgrades", player.transform);
            // Six upgrades, all off; upgrade_Equip1 and upgrade_Equip3 are expected to turn on
            // children 1 and 3.
            for (int i = 0; i < 6; i++) Obj("Upgrade" + i, loadout.Upgrades_parent.transform).SetActive(false);
            foreach (string t in new[] { "ZNormal", "ZcowBoy", "ZModern_looks", "ZCrimpson", "ZIllusionist", "ZSoldier" })
                typeof(active_check).GetField(t).SetValue(loadout, new Texture2D(1, 1) { name = t });
            Obj<UISprite>("laserButt");
            Obj<UISprite>("oterring");
            Obj("Laser_Ray");
            // Each renderer is tagged with its own name, so Shown finds it by tag.
            foreach (string tag in new[] { "body", "blaster_gun", "laser_gun", "single_pistol1", "single_pistol", "dual_pistol", "photon_gun" })
                Obj<Renderer>(tag, player.transform, tag);
        });
        // One step runs every object's Awake and Start.
        PlayerLoop.Step();
    }

    static bool Shown(string tag) { return GameObject.FindWithTag(tag).GetComponent<Renderer>().enabled; }
    /// <summary>
    /// GameObject.Find returns only active objects, so this also tells whether the object was
    /// switched off.
    /// </summary>
    static bool Active(string name) { return GameObject.Find(name) != null; }
    bool[] Upgrades() { return Enumerable.Range(0, 6).Select(i => loadout.Upgrades_parent.transform.GetChild(i).gameObject.activeSelf).ToArray(); }

    [Fact]
    public void StoryLevelPlacesThePlayerAppliesTheLoadoutAndReadsItsOwnSpawnTable()
    {
        // Weapen_Equip2 selects the blaster and weapen_purchased3 is what keeps the laser button.
        foreach (var (key, value) in new[] { ("Tutorial", 1), ("World", 2), ("level", 15), ("Weapen_Equip2", 1), ("weapen_purchased3", 1),
            ("upgrade_Costoom_Equip6", 1), ("upgrade_Equip1", 1), ("upgrade_Equip3", 1) })
            PlayerPrefs.SetInt(key, value);

        Scene();

        Assert.Equal(new Vector3(20f, 1.5f, 30f), player.transform.position);
        Assert.True(active_check.gun2 && !active_check.gun0 && !active_check.gun3 && !active_check.gun4);
        Assert.True(Shown("blaster_gun"));
        Assert.False(Shown("dual_pistol") || Shown("laser_gun") || Shown("photon_gun"));
        // Nine inactive blaster clones are expected even though PlayerSide left pool_obj at 0.
        Assert.Equal(9, pool.bullet_list1.Count(b => b.name == "Blaster_Bullet(Clone)" && !b.activeSelf));
        Assert.Equal("ZSoldier", GameObject.FindWithTag("body").GetComponent<Renderer>().material.mainTexture.name);
        Assert.Equal(new[] { false, true, false, true, false, false }, Upgrades());
        Assert.True(Active("laserButt"), "the laser was bought");
        Assert.False(Active("Laser_Ray"));
        Assert.Equal(new[] { "onion(Clone)", "onion(Clone)" }, enemies.en_list1.Select(e => e.name));
        Assert.Equal(new[] { "corn(Clone)", "corn(Clone)" }, enemies.en_list2.Select(e => e.name));
        Assert.True(Active("Spawn_L15") && !Active("Spawn_L13") && !Active("Spawn_L0") && !Active("Bridge"));
        Assert.Equal((2, 15), (worldNlevel.world, worldNlevel.level));
        Assert.True(chara.enabled && loadout.dual_stick.activeSelf);
        Assert.False(GameObject.Find("CameraSecond").GetComponent<Cam_Slerp>().enabled);
        Assert.True(introCam.enabled && !mainCam.enabled);

        // Seven seconds let the intro camera finish its move to its end point.
        PlayerLoop.Run(7f);

        Assert.True(mainCam.enabled && !introCam.enabled, "the intro camera hands over to the main camera");
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void TheTwentiethLevelsSpawnTableIsReadLikeTheOthers()
    {
        PlayerPrefs.SetInt("World", 2);
        PlayerPrefs.SetInt("level", 20);
        // Level 20's table is read into Level_Design's statics, as for other levels.
        PlayerLoop.Build(() => Spawns(Levels(), 20, 6, (Prefab("(S)Mushroom"), 5), (Prefab("(B)Mushroom"), 1)));
        PlayerLoop.Step();
        Assert.Equal(("(S)Mushroom", "(B)Mushroom", 5, 1), (Level_Design.plxx1.name, Level_Design.plxx2.name, Level_Design.totp1_2X, Level_Design.totp2_2X));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void FirstRunStartsAtTheTutorialSpotWithTheDefaultPistolsAndNothingBought()
    {
        PlayerPrefs.SetInt("World", 1);
        PlayerPrefs.SetInt("level", 3);
        // Dual_Stick false selects single-stick mode, so the dual-stick character stays disabled.
        MenuPage_Script.Dual_Stick = false;

        Scene();

        Assert.Equal(new Vector3(-5f, 1.5f, -5f), player.transform.position);
        Assert.True(Active("Spawn_L0") && !Active("Spawn_L15"));
        Assert.True(active_check.gun0 && !active_check.gun2);
        Assert.True(Shown("dual_pistol") && Shown("single_pistol") && !Shown("blaster_gun"));
        Assert.Equal("ZNormal", GameObject.FindWithTag("body").GetComponent<Renderer>().material.mainTexture.name);
        Assert.DoesNotContain(true, Upgrades());
        Assert.False(Active("laserButt"), "the laser was not bought");
        Assert.Empty(enemies.en_list1);
        Assert.False(chara.enabled || loadout.dual_stick.activeSelf, "single-stick mode");

        active_check.En_Attack = true;   // as an enemy's bite sets it (J19)
        // Stepping at 120 frames a second checks the flash still ends when frames are short.
        PlayerLoop.Run(3f, 1f / 120f);
        Assert.False(active_check.En_Attack, "the red flash ends at 120 frames a second too");
        Assert.Equal(Color.white, GameObject.FindWithTag("body").GetComponent<Renderer>().material.color);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void SingleStickModeWalksAndTurnsThePlayerOnceTheTutorialLetsIt()
    {
        PlayerPrefs.SetInt("World", 1);
        PlayerPrefs.SetInt("level", 3);
        MenuPage_Script.Dual_Stick = false;
        Scene();
        // The game is marked started, yet the tutorial flag still holds the player in place for
        // the first half second.
        Timer_Player.start_game = true;
        TouchStick stick = loadout.single_stick.GetComponent<TouchController>().sticks[0];
        stick.pressed = true;
        stick.vec = new Vector2(-1f, 0f);
        Vector3 from = player.transform.position;
        PlayerLoop.Run(0.5f);
        Assert.Equal(from, player.transform.position);
        Assert.False(DemoRpgCharaCS.start_walk);

        // Once allowed, a second of the stick pushed left moves the player about 5 units left and
        // turns him to face 270 degrees.
        player.GetComponent<DemoRpgCharaCS>().tut_hide_walk = false;
        PlayerLoop.Run(1f);
        Assert.InRange(from.x - player.transform.position.x, 4.8f, 5.2f);
        Assert.InRange(player.transform.eulerAngles.y, 269.9f, 270.1f);
        Assert.True(DemoRpgCharaCS.start_walk && zombie.GetComponent<Animator>().GetBool("ZDwalk"));

        // Releasing the stick stops the walk within one step and sets the idle flag.
        stick.pressed = false;
        PlayerLoop.Step();
        Assert.False(DemoRpgCharaCS.start_walk);
        Assert.True(zombie.GetComponent<Animator>().GetBool("ZDIdle"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void EscortLevelInTheFourthWorldKeepsItsOwnPropsAndPinsThePlayersHeight()
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        PlayerPrefs.SetInt("World", 4);
        // Level 18 of world 4: only its own level object and spawn stay, and the tower is switched
        // off.
        PlayerPrefs.SetInt("level", 18);
        NavMeshObstacle obstacle = null;
        Renderer roof = null, wall = null, tree = null;
        PlayerLoop.Build(() =>
        {
            player = Obj("Player_Demo", null, "playerDemo");
            player.AddComponent<Player_Height>();
            obstacle = player.AddComponent<NavMeshObstacle>();
            obstacle.enabled = false;
            player.AddComponent<Player_Obst>();
            Obj("Level18_spawn").transform.position = new Vector3(40f, 0f, 12f);
            Obj<level_spawn_pl>("Level_Spawn");
            Obj<tunzu_dest>("Level 18");
            Obj<tunzu_dest>("Level 19");
            Obj<Turn_Off>("Spawn_L18").level = true;
            Obj<Turn_Off>("Spawn_L19").level = true;
            Obj<Turn_Off>("Tower").tower = true;
            Obj<Turn_Off_Sec>("Bridge");
            roof = Obj<Renderer>("Roof");
            roof.material.color = new Color(0.2f, 0.4f, 0.6f, 1f);
            roof.gameObject.AddComponent<Trans_Props>();
            wall = Obj<Renderer>("Wall", null, "HideObj");
            tree = Obj<Renderer>("Tree", null, "HideObj");
            tree.material.color = new Color(0.1f, 0.5f, 0.2f, 1f);
        });
        PlayerLoop.Step();

        // x and z come from Level18_spawn, while the height is pinned to 39.1 whatever the spawn
        // point's y.
        Assert.Equal(new Vector3(40f, 39.1f, 12f), player.transform.position);
        Assert.True(Active("Level 18") && !Active("Level 19"));
        Assert.True(Active("Spawn_L18") && !Active("Spawn_L19") && !Active("Tower"));
        Assert.True(Active("Bridge") && obstacle.enabled);

        // Objects tagged HideObj that touch the roof's trigger keep their colour and drop to alpha
        // 0.3; the wall's default white gives (1, 1, 1, 0.3).
        roof.SendMessage("OnTriggerEnter", wall.gameObject.AddComponent<BoxCollider>());
        Assert.Equal(new Color(1f, 1f, 1f, 0.3f), wall.material.color);
        roof.SendMessage("OnTriggerEnter", tree.gameObject.AddComponent<BoxCollider>());
        Assert.Equal(new Color(0.1f, 0.5f, 0.2f, 0.3f), tree.material.color);
        // On exit the alpha goes back to 1 and the colour stays as it was.
        roof.SendMessage("OnTriggerExit", wall.GetComponent<Collider>());
        Assert.Equal(Color.white, wall.material.color);
        roof.SendMessage("OnTriggerExit", tree.GetComponent<Collider>());
        Assert.Equal(new Color(0.1f, 0.5f, 0.2f, 1f), tree.material.color);
        Assert.Empty(PlayerLoop.Errors);
    }
}
