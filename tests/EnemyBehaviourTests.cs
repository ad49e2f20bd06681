/*
 * Builds a playable level scene in code and drives enemies in it, checking their movement,
 * attacks, bullets, speeds and hatching. FightScene.Level saves World, level and the tutorial
 * flag, registers a scene whose build is Build, loads it and runs one frame. Build creates the
 * player, cameras, effects, pools, HUD and GUI objects and shares them with the tests through
 * protected fields. Enemy makes a prefab that Spawn copies at a point and runs a frame on, while
 * Shoot hands an enemy an idle pooled bullet. Each test then runs frames and reads the static
 * health and counters on Ray_cast, Robo_Walk and Spawn_Enemy.
 */
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// A level's gameplay scene for J19-J22: player, HUD, clock, stars, effects, enemy stats, loot and bullet pools, and
/// what the scripts find by name or tag. The spawner (J18) is disabled: tests spawn enemies and set the quota.
/// </summary>
public abstract class FightScene : GameTest
{
    protected Ray_cast Ray;
    protected gamePlayGui_Script Gui;
    protected Enemy_Powers Powers;
    protected Particles_PlaceHolder Effects;
    protected Spawn_Enemy Spawner;

    /// <summary>Loads the level's scene (save data World/level, tutorial done) and runs its first frame.</summary>
    protected void Level(int world, int level, int quota = 5)
    {
        PlayerPrefs.SetInt("World", world);
        PlayerPrefs.SetInt("level", level);
        PlayerPrefs.SetInt("Tutorial", 1);
        PlayerLoop.SetBuildOrder(Scenes.BuildOrder);
        // The scene is registered under one name, Level, whatever the world and level; what
        // differs between levels comes from the saved keys set above.
        PlayerLoop.RegisterScene("Level", () => Build(quota));
        PlayerLoop.LoadScene("Level");
        PlayerLoop.Step();
    }

    void Build(int quota)
    {
        Effects = Wire(Obj<Particles_PlaceHolder>("Particle_PlaceHolder1"), true);
        Effects.shot_part = Wire(new Shot_Particle(), true);
        Powers = Obj<Enemy_Powers>("Enemy_Powers");
        // Every base speed is 2 and the base bites are 3; the tests' expected damage adds the
        // level's share on top, for example an onion bite of 3 + 2 on level 13.
        Powers.onion_speed = Powers.CJ_Speed = Powers.DL_Speed = Powers.Gobi_Speed = Powers.smush_speed = Powers.pumpkin_speed = 2f;
        Powers.onion_Damage = Powers.smush_Damage = 3f;
        Powers.DL_Speed1 = 2.5f;
        // In the survival test the wave-5 onion bite costs exactly this value, 100 - 4 = 96.
        Powers.onion_Damage1 = 4f;
        var player = Obj("Player", null, "Player");
        player.AddComponent<BoxCollider>();
        Obj<Animator>("ZombiePlayer", player.transform, "zombiePlayer").gameObject.AddComponent<Player_Animations>();
        Ray = Wire(player.AddComponent<Ray_cast>());
        Obj("Main Camera", null, "MainCamera").AddComponent<Camera>();
        Obj<Camera>("CameraSecond").enabled = false;
        Obj<DemoDualStickShooterCharaCS>("Player_Demo", null, "playerDemo").gameObject.AddComponent<DemoRpgCharaCS>();
        Obj<Animator>("Anim_Cam");
        Obj("Cam_LookAT");
        Obj("EnRay_Cube", null, "en_ray");
        // The quota goes both to the spawn point and to the static Total_en_count; the kill label
        // reads kills over this number, 1/5 with the default.
        Obj<Enemy_spwn_point>("EnemySpawn").pl_num = quota;
        Spawn_Enemy.Total_en_count = quota;
        Obj<UISprite>("Heart1");
        Obj<UILabel>("GoldText");
        Obj<UITexture>("Blood_Splatter");
        Obj<Blood_Splatter>("Blood_Splatterz");
        Effects.DualP_Bullet.tag = "bullet";
        Effects.DualP_Bullet.AddComponent<BoxCollider>();
        Effects.DualP_Bullet.AddComponent<MoveFast2>().bullet_power = 1f;
        Wire(Obj<Bullet_Pool>("GunCube3")).pool_obj = 6;
        Spawner = Obj<Spawn_Enemy>("_Spawn_Enemies");
        Spawner.enabled = false;
        Spawner.enemySpawn = GameObject.Find("EnemySpawn").GetComponent<Enemy_spwn_point>();
        var loot = Wire(Obj<Bag_Coin_Pool>("Bag_Coin_Pool"), true);
        loot.coin_pool_count = loot.Bag_pool_count = 3;
        loot.coin.tag = "Coin";
        loot.coin.name = "Coin";
        loot.coin.AddComponent<BoxCollider>();
        loot.bag.name = "Money_Bag";
        Obj<BoxCollider>("pot", loot.bag.transform, "pot");
        Obj<Kill_Manager>("Kill_Count").gameObject.AddComponent<Animator>();
        Wire(Obj<Enemy_Pool>("EnemyPool"));
        Obj<BoxCollider>("ColliderEnabledForMultiTouch");
        // World 3 is survival; its area and wave scripts are created but disabled, so the tests
        // choose the wave themselves by sending en_powers_survival.
        if (PlayerPrefs.GetInt("World") == 3)
        {
            Obj<Area_coll>("Area_Decider").enabled = false;
            Obj<Survival_Waves>("Survival_Waves").enabled = false;
        }
        Obj<static_Constants>("static_Constants").mushroomDieCount = 10;
        Wire(Obj<PauseScr>("Pause"));
        var timer = Wire(Obj<Timer_Player>("Timer"));
        timer.Game_Timer.AddComponent<UILabel>();
        Gui = Wire(Obj<gamePlayGui_Script>("GameplayGUI_Script"));
        Gui.Secondary_Go.AddComponent<UILabel>();
        Gui.level_coins.AddComponent<UILabel>();
        Gui.oops_Expression.AddComponent<UITexture>();
        Gui.dullEffectBg.AddComponent<UITexture>();
        Gui.Royel_Soldier.AddComponent<UITexture>();
        Gui.pause_butt.AddComponent<BoxCollider>();
        foreach (GameObject panel in new[] { Gui.weldone_page, Gui.oops_panel, Gui.TimeUp_Panel, Gui.weapenSelPage })
            panel.SetActive(false);
        Wire(Obj<StarRepresentation>("Stars"));
        Obj<StarBoy>("StarBoy");
    }

    /// <summary>An enemy prefab as the pools copy it: collider, agent, animator, Follow, its AI and its health.</summary>
    protected static GameObject Enemy<TAi>(string name, int shots = 3) where TAi : Component
    {
        // Built inactive so none of its scripts wake before every part is added and wired; Unity
        // wakes them when the object is activated at the end.
        var go = new GameObject(name) { tag = "Enemy" };
        go.SetActive(false);
        go.AddComponent<BoxCollider>();
        // A stopping distance of 1.5 is why a walking onion halts between 1 and 1.5 units in front
        // of the player at the origin.
        go.AddComponent<NavMeshAgent>().stoppingDistance = 1.5f;
        go.AddComponent<Animator>();
        go.AddComponent<Follow>();
        var attack = go.AddComponent<enemy_attack>();
        attack.hit_particle = PlayerLoop.Asset(new GameObject("Zombie_Hit_Spark"));
        go.AddComponent<melee_Attack>().en_attack = attack;
        TAi ai = Wire(go.AddComponent<TAi>());
        // Only AI types with a public field named en_attack receive the attack; for others
        // GetField returns null and the ?. skips the call.
        ai.GetType().GetField("en_attack")?.SetValue(ai, attack);
        var health = Wire(go.AddComponent<Enemy_HealthCount>());
        // Both counts start at the shot count, so an enemy with 3 shots dies on its third bullet.
        health.no_shots = health.rem_shot = shots;
        health.death_time = 1f;
        PlayerLoop.Asset(go).SetActive(true);
        return go;
    }

    /// <summary>A player bullet from the gun's pool meets the enemy.</summary>
    protected static GameObject Shoot(GameObject enemy)
    {
        GameObject bullet = GameObject.Find("GunCube3").GetComponent<Bullet_Pool>().bullet_list1.Find(b => !b.activeSelf);
        bullet.SetActive(true);
        // The trigger message is sent straight to the enemy, so no physics step or bullet flight
        // is needed.
        enemy.SendMessage("OnTriggerEnter", bullet.GetComponent<Collider>());
        PlayerLoop.Step();
        return bullet;
    }

    /// <summary>Takes an enemy out of its pool at a point, as the spawner does, and lets it start.</summary>
    protected static GameObject Spawn(GameObject prefab, Vector3 at)
    {
        // Instantiate copies the prefab; the frame that follows lets the copy's start-up run
        // before the test reads it.
        var enemy = (GameObject)UnityEngine.Object.Instantiate(prefab, at, Quaternion.identity);
        PlayerLoop.Step();
        return enemy;
    }

}

/// <summary>J19: enemies chase their target and attack it, with their level's and wave's stats.</summary>
public class EnemyBehaviourTests : FightScene
{
    [Fact]
    public void AnOnionWalksUpToThePlayerAndBitesWithItsLevelDamage()
    {
        Level(2, 13);
        GameObject prefab = Enemy<Enemy_AI>("onion");
        // The prefab starts in Intro, so the copy begins there: still, not hittable, and its bite
        // costs nothing.
        prefab.GetComponent<Animator>().Play("Intro");
        GameObject onion = Spawn(prefab, new Vector3(0, 0, 10));
        var animator = onion.GetComponent<Animator>();
        Assert.Equal(0f, onion.GetComponent<NavMeshAgent>().speed);
        Assert.False(onion.GetComponent<Collider>().enabled, "no hits during the intro");
        onion.GetComponent<melee_Attack>().attack();
        Assert.Equal(100f, Ray_cast.health);

        animator.Play("Walk");
        // Five seconds of walking from z = 10 bring the onion to its stopping distance from the
        // player.
        PlayerLoop.Run(5f);

        Assert.Empty(PlayerLoop.Errors);
        Assert.True(onion.GetComponent<Collider>().enabled);
        Assert.InRange(onion.transform.position.z, 1f, 1.5f);
        Assert.True(animator.GetBool("Attack"));
        onion.GetComponent<melee_Attack>().attack();
        // Level 13 adds 2 to the base onion bite of 3.
        Assert.Equal(100f - (3f + 2f), Ray_cast.health);
        Assert.True(GameObject.FindWithTag("zombiePlayer").GetComponent<Animator>().GetBool("ZHitAttack2"), "the player reels");

        // Disabling and enabling the same copy, as pool reuse does, must keep the level damage:
        // the next bite costs 5 again, 95 to 90.
        onion.SetActive(false);
        onion.SetActive(true);
        PlayerLoop.Step();
        onion.GetComponent<melee_Attack>().attack();
        Assert.Equal(90f, Ray_cast.health);
    }

    [Fact]
    public void ALavenderInRangeShootsEverySecondAndAShotThatLandsCostsItsDamage()
    {
        // Level 2-9 with DL_Damage 4 and a 10-unit range; the lavender spawns 1.2 units from the
        // player, so it is in range at once.
        Level(2, 9);
        Powers.DL_Damage = 4f;
        Powers.DLBullet_Range = 10f;
        Effects.dl_bullet.name = "DL_Bullet";
        Effects.dl_bullet.tag = "en_bullet";
        Effects.dl_bullet.AddComponent<BoxCollider>();
        var flight = Effects.dl_bullet.AddComponent<MoveFast2>();
        flight.en_bullet = true;
        flight.bullet_speed = 5f;
        GameObject prefab = Enemy<Enemy_AI>("dl");
        prefab.GetComponent<Enemy_AI>().shoot = true;
        Obj("dl_Mouth_pos", prefab.transform);
        GameObject dl = Spawn(prefab, new Vector3(0, 0, 1.2f));
        List<GameObject> shots = dl.GetComponent<Enemy_AI>().enemy_bullets;

        // One shot goes out on the first frame, none more by 0.8 s and a second by 1.1 s, so the
        // lavender fires once per second.
        Assert.Single(shots, s => s.activeSelf);
        PlayerLoop.Run(0.8f);
        Assert.Single(shots, s => s.activeSelf);
        PlayerLoop.Run(0.3f);
        Assert.Equal(2, shots.FindAll(s => s.activeSelf).Count);
        Assert.True(shots[0].transform.position.z < -3f, "the first shot flies on");

        // A shot that lands costs DL_Damage, 100 - 4 = 96, and goes inactive again.
        shots[0].SendMessage("OnTriggerEnter", Ray.GetComponent<Collider>());
        Assert.Equal(96f, Ray_cast.health);
        Assert.False(shots[0].activeSelf, "back in the pool");
        Assert.True(GameObject.FindWithTag("zombiePlayer").GetComponent<Animator>().GetBool("ZHitAttack1"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void OnAnEscortLevelEnemiesGoForTheRobotAndHurtOnlyIt()
    {
        // World 4 level 18 is an escort level: enemies chase the object tagged Robot, here at x =
        // 6 on the onion's line.
        Level(4, 18);
        var robo = Obj("robo", null, "Robot");
        robo.AddComponent<BoxCollider>();
        robo.transform.position = new Vector3(6, 0, 0);
        GameObject onion = Spawn(Enemy<Enemy_AI>("onion"), new Vector3(6, 0, 10));

        PlayerLoop.Run(3f);
        // From z = 10 at speed 1, three seconds put the onion at z = 7.
        Assert.Equal(1f, onion.GetComponent<NavMeshAgent>().speed);
        Assert.Equal(7f, onion.transform.position.z, 1);
        onion.SendMessage("OnTriggerEnter", robo.GetComponent<Collider>());
        // A touch costs the robot 5 of its 200, so the GUI bar fills to 195 / 200.
        Assert.Equal(195f, Robo_Walk.robo_health);
        Assert.Equal(195f / 200f, Gui.RoboHealthSprite.fillAmount);

        // Six more seconds bring the onion next to the robot; near is set, yet its bite leaves the
        // player at 100.
        PlayerLoop.Run(6f);
        Assert.True(onion.GetComponent<enemy_attack>().near);
        onion.GetComponent<melee_Attack>().attack();
        Assert.Equal(100f, Ray_cast.health);
    }

    [Fact]
    public void APumpkinThatReachesThePlayerBurstsWithoutCountingAsAKill()
    {
        Level(1, 5);
        Powers.pumpkin_Damage = 10f;
        Spawner.enemy_num = 1;
        GameObject prefab = Enemy<Pumpkin_AI>("pumpkin");
        Wire(prefab.AddComponent<enemy_sounds>());
        // The pumpkin starts 6 units from the player; four seconds are enough for it to reach the
        // player and switch to attack.
        GameObject pumpkin = Spawn(prefab, new Vector3(0, 0, 6));

        PlayerLoop.Run(4f);
        Assert.True(pumpkin.GetComponent<Pumpkin_AI>().attack);
        // Its Death state ends the burst: the copy goes inactive, the player loses pumpkin_Damage
        // 10, the spawner's live count drops from 1 to 0, but Ray.kills stays 0.
        pumpkin.GetComponent<Animator>().Play("Death");
        PlayerLoop.Step();

        Assert.False(pumpkin.activeSelf);
        Assert.Equal(90f, Ray_cast.health);
        Assert.Equal(0, Spawner.enemy_num);
        Assert.Equal(0f, Ray.kills);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void SpeedsAndDamageFollowTheLevelAndTheSurvivalWave()
    {
        // Each Level call reloads the scene, so every copy is measured under that level's stats
        // alone: the same onion runs at 3 on level 16 and 2.5 on level 15.
        Level(2, 12);
        Assert.Equal(3.5f, Speed(Enemy<Enemy_AI>("cj")), 3);
        Level(2, 16);
        Assert.Equal(4.5f, Speed(Enemy<Enemy_AI>("Gobinater")), 3);
        Assert.Equal(3f, Speed(Enemy<Enemy_AI>("onion")), 3);
        Level(2, 15);
        Assert.Equal(2.5f, Speed(Enemy<Enemy_AI>("onion")), 3);
        Level(2, 23);
        Assert.Equal(4f, Speed(Enemy<Enemy_AI>("Gobinater")), 3);
        Level(2, 21);
        // A mushroom bite on level 2-21 costs 3 + 5 + 2 = 10.
        Spawn(Enemy<S_Mush_AI>("(S)Mushroom"), new Vector3(0, 0, 1)).GetComponent<melee_Attack>().attack();
        Assert.Equal(100f - (3f + 5f + 2f), Ray_cast.health);

        Level(3, 1);
        // Wave 5 is applied by sending en_powers_survival to Enemy_Powers; after it a lavender
        // runs at 2.9 and an onion bites for 4.
        Powers.gameObject.SendMessage("en_powers_survival", 5);
        Assert.Equal(2.9f, Speed(Enemy<Enemy_AI>("dl")), 3);
        Spawn(Enemy<Enemy_AI>("onion"), new Vector3(0, 0, 1)).GetComponent<melee_Attack>().attack();
        Assert.Equal(96f, Ray_cast.health);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void AnEggUsedAgainHatchesANewMushroomWhileTheFirstStillFights()
    {
        Level(1, 3);
        // Registered so Resources can hand the egg its mushroom by this name.
        Resources.Register("(S)Mushroom2", Enemy<S_Mush_AI>("(S)Mushroom2"));
        var egg = Wire(Make<Enemy_Egg>("Egg"));
        egg.transform.position = new Vector3(0, 0, 20);
        egg.gameObject.SetActive(true);
        // clone is read after the first hatch is set up so the second hatch can be checked to make
        // a new object rather than reuse this one.
        GameObject first = egg.clone;
        PlayerLoop.Run(10.5f);
        Assert.True(first.activeSelf, "hatched");
        Assert.False(egg.gameObject.activeSelf);

        // Re-enabling the egg uses it again; the first mushroom must keep fighting near the
        // player, below z = 5, while a new one hatches.
        egg.gameObject.SetActive(true);
        PlayerLoop.Run(10.5f);
        Assert.NotSame(first, egg.clone);
        Assert.True(egg.clone.activeSelf);
        Assert.True(first.activeSelf);
        Assert.True(first.transform.position.z < 5f, "the first one stays at the player");
        Assert.Empty(PlayerLoop.Errors);
    }

    /// <summary>
    /// Spawns 20 units away so the enemy is far from the player when its speed is read.
    /// </summary>
    static float Speed(GameObject prefab) => Spawn(prefab, new Vector3(0, 0, 20)).GetComponent<NavMeshAgent>().speed;
}
