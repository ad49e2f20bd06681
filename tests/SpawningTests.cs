/*
 * Builds a story-level play scene with an enemy pool, spawn counters, two spawn points, a tutorial
 * spawn spot and the first enemy trigger. The level clock is started by making the player leave
 * that trigger, and the tests check which pooled enemies come out, where they appear, and how the
 * kill and spawn counts move. Scene chooses between the timed spawner (Spawn_Enemy with
 * Spawn_En_Timer) and an En_Spawn placed on the pool itself, while Spawns sets each level's quota
 * and enemy kinds. Out reads only the first two pool lists, so third-kind enemies are checked
 * through en_list3.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J18: enemies come out of the pool in story levels once the level clock starts.</summary>
public class SpawningTests : PlaySceneTest
{
    Enemy_Pool enemies;
    Enemy_spwn_point counts;
    Transform[] points;

    void Scene(int world, int level, bool spawner = true, GameObject inspectorSlots = null)
    {
        PlayerPrefs.SetInt("World", world);
        PlayerPrefs.SetInt("level", level);
        PlayerLoop.Build(() =>
        {
            GameObject mushroom = Prefab("(S)Mushroom", "Enemy", typeof(NavMeshAgent), typeof(Follow));
            // A zero-speed NavMeshAgent keeps each mushroom where it appears, so its position can
            // be compared with the spawn points.
            mushroom.GetComponent<NavMeshAgent>().speed = 0f;
            var grow = mushroom.AddComponent<spawn_scale>();
            grow.scale_factor = 0.25f;
            grow.scale_value = 1f;
            // The prefab starts at half scale, and the test expects spawned mushrooms to reach
            // full scale, Vector3.one.
            mushroom.transform.localScale = Vector3.one * 0.5f;
            // It is registered under its own name so it can be loaded as a resource; the tutorial
            // test finds its clone as (S)Mushroom(Clone).
            Resources.Register("(S)Mushroom", mushroom);
            Level_Design ld = Levels();
            // Level 1 gets 4 mushrooms, which gives the 0/4 kill label; level 11 gets 3 cj and 3
            // dl, read back as diff_en 2, pl1_num 3, pl2_num 3 and pl_num 6.
            Spawns(ld, 1, 4, (mushroom, 4));
            Spawns(ld, 11, 6, (Prefab("cj"), 3), (Prefab("dl"), 3));
            PlayerSide();
            enemies = Obj<Enemy_Pool>("EnemyPool");
            enemies.pool_en = 5;
            // pl3 and pl4 both take the same optional prefab, and null leaves those slots empty.
            enemies.pl3 = enemies.pl4 = inspectorSlots;
            Lists(enemies);
            counts = Obj<Enemy_spwn_point>("EnemySpawn");
            if (spawner)
            {
                Obj<Spawn_Enemy>("_Spawn_Enemies").spn_time = 0.5f;
                Obj<Spawn_En_Timer>("_Spawn_Timer");
            }
            else
            {
                // Without the timed spawner, En_Spawn on the pool is given the shared counters,
                // and the test expects enemies to appear at the pool's own position, (3, 0, 3).
                enemies.gameObject.AddComponent<En_Spawn>().enemySpawn = counts;
                enemies.transform.position = new Vector3(3f, 0f, 3f);
            }
            // Two spawn cracks sit 10 units either side of the origin on x, tagged Spawn1; each is
            // disabled and its Spawn renderer is off, so a lit renderer shows which point was
            // used.
            points = new[] { new Vector3(10f, 0f, 0f), new Vector3(-10f, 0f, 0f) }.Select((at, i) =>
            {
                var crack = Obj<Spawn_Crack>("Spawn_Point" + i, null, "Spawn1");
                crack.enabled = false;
                crack.transform.position = at;
                Obj<Renderer>("Spawn", crack.transform).enabled = false;
                return crack.transform;
            }).ToArray();
            // The tutorial enemy is expected here, at (0, 0, 8).
            Obj("Spawn_Tut").transform.position = new Vector3(0f, 0f, 8f);
            Obj<BoxCollider>("Trigger1", null, "EnemyTrigger1");
        });
        // Three seconds run before the clock starts, which lets the tests show that nothing comes
        // out early.
        PlayerLoop.Run(3f);
    }

    /// <summary>The player leaves the first enemy trigger: the level clock starts.</summary>
    static void StartClock()
    {
        // The exit message carries Trigger1's collider, the trigger tagged EnemyTrigger1.
        GameObject.FindWithTag("Player").SendMessage("OnTriggerExit", GameObject.Find("Trigger1").GetComponent<Collider>());
    }

    /// <summary>
    /// Returns the active enemies of en_list1 and en_list2 only.
    /// </summary>
    GameObject[] Out() { return enemies.en_list1.Concat(enemies.en_list2).Where(e => e.activeSelf).ToArray(); }

    [Fact]
    public void AfterTheClockStartsEnemiesComeOutAtTheSpawnPointsUpToTheLevelsQuota()
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        Scene(1, 1);
        Assert.Empty(Out());
        Assert.Equal(("kills", "0/4"), (hud.kills_Title.text, hud.kills_count_lable.text));

        StartClock();
        // Two seconds after the clock starts, one enemy is out and one spawn point is lit; eight
        // more seconds bring three out, each at a spawn point and at full scale, with pl_count at
        // 3.
        PlayerLoop.Run(2f);
        Assert.Single(Out());
        Assert.Single(points, p => p.Find("Spawn").GetComponent<Renderer>().enabled);
        PlayerLoop.Run(8f);
        GameObject[] out1 = Out();
        Assert.Equal(3, out1.Length);
        Assert.All(out1, e => Assert.Contains(e.transform.position, points.Select(p => p.position)));
        Assert.All(out1, e => Assert.Equal(Vector3.one, e.transform.localScale));
        Assert.Equal(3, counts.pl_count);

        // Killing two raises the label to 2/4 and lets the fourth enemy out, so two remain and
        // pl_count reaches the quota of 4; killing those two ends at 4/4 with none left.
        out1[0].GetComponent<Follow>().die = out1[1].GetComponent<Follow>().die = true;
        PlayerLoop.Run(5f);
        Assert.Equal("2/4", hud.kills_count_lable.text);
        Assert.Equal(2, Out().Length);
        Assert.Equal(4, counts.pl_count);

        foreach (GameObject e in Out()) e.GetComponent<Follow>().die = true;
        PlayerLoop.Run(8f);
        Assert.Equal("4/4", hud.kills_count_lable.text);
        Assert.Empty(Out());
        Assert.Equal(4, counts.pl1_count);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void TutorialEnemyComesOutOnceThePlayerFreedByTheBoxesTakesItsFirstSteps()
    {
        // Tutorial is not set here, so level 0 runs as the tutorial: pool enemies stay in, and the
        // tutorial enemy waits for the boxes.
        Scene(1, 0);
        PlayerLoop.Build(() =>
        {
            DualStickGame().ctrl.sticks[DemoDualStickShooterGameCS.STICK_WALK].vec = new Vector2(0f, 1f);
            Obj<Tut_Button_control>("Tutorial_Hints");
            Obj("Drag_Move");
            Obj("aim_shoot");
        });
        StartClock();
        GameObject.Find("Dual_Stick").GetComponent<TouchController>().sticks[0].pressed = true;
        PlayerLoop.Run(2f);
        GameObject tutorialEnemy = GameObject.Find("(S)Mushroom(Clone)");
        Assert.Null(tutorialEnemy);
        Assert.Empty(Out());

        // Setting tut_box_count to 3 marks the boxes as cleared; half a second later the tutorial
        // mushroom appears at Spawn_Tut, outside the pool lists.
        box_blast.tut_box_count = 3;
        PlayerLoop.Run(0.5f);
        tutorialEnemy = GameObject.Find("(S)Mushroom(Clone)");
        Assert.NotNull(tutorialEnemy);
        Assert.Equal(new Vector3(0f, 0f, 8f), tutorialEnemy.transform.position);
        Assert.Empty(Out());
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void TheSecondSpawnerReleasesLevelEnemiesFromThePoolsPlaceOutsideSurvivalToo()
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        Scene(2, 11, false);
        Assert.Empty(PlayerLoop.Errors);
        Assert.Equal((2, 3, 3, 6), (counts.diff_en, counts.pl1_num, counts.pl2_num, counts.pl_num));

        StartClock();
        // At 1.5 s after the clock starts, the first enemy is out at the pool's position and
        // exactly one of the two kind counters has moved.
        PlayerLoop.Run(1.5f);
        GameObject first = Out().Single();
        Assert.Equal(new Vector3(3f, 0f, 3f), first.transform.position);
        Assert.Equal(1, counts.pl1_count + counts.pl2_count);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void OnAThreeKindLevelEachKindComesOutAgainstItsOwnQuota()
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        Scene(4, 18, false, Prefab("Gobinater"));
        Assert.Equal(3, counts.diff_en);

        StartClock();
        // After 20 s each kind's counter matches the number of active enemies in its own list.
        PlayerLoop.Run(20f);
        Assert.True(counts.pl2_count > 0);
        Assert.Equal(counts.pl2_count, enemies.en_list2.Count(e => e.activeSelf));
        Assert.Equal(counts.pl3_count, enemies.en_list3.Count(e => e.activeSelf));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void BigMushroomsGetTheirBulletsPooledWhateverSlotTheyHave()
    {
        PlayerPrefs.SetInt("Tutorial", 1);
        Scene(2, 20, false, Prefab("Gobinater"));
        Enemy_BulletPool bullets = null;
        PlayerLoop.Build(() =>
        {
            bullets = Obj<Enemy_BulletPool>("Enemy_BulletPool");
            bullets.BMush_bullet = Prefab("BMush_Bullet");
        });
        // One step fills the bullet pool: 50 inactive BMush bullets are expected for the
        // (B)Mushroom in slot pl2.
        PlayerLoop.Step();
        Assert.Equal("(B)Mushroom", enemies.pl2.name);
        Assert.Equal(50, bullets.BMush_bull.Count(b => b.name == "BMush_Bullet(Clone)" && !b.activeSelf));
        Assert.Empty(PlayerLoop.Errors);
    }
}
