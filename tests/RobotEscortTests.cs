/*
 * Builds an escort level in which a robot follows two waypoints from its spawn point while a tree
 * enemy with a hit trigger chases it. The tests then run the game loop and check the HUD, the
 * robot's health and the win flags. Escort fills the static robot and tree fields from its setup
 * callback, so Hit and every test depend on Escort running first, and each Escort call replaces
 * the previous test's objects. Hits are delivered by sending OnTriggerEnter, with the robot's
 * collider, to the tree's hit child.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>J28: the robot escort of levels 18 and 19: the robot walks its waypoints (Robo_Walk), enemies go for it
/// (Tree_AI, enemy_attack), the HUD shows its health (gamePlayGui_Script), and its arrival wins.</summary>
public class RobotEscortTests : GameTest
{
    /// <summary>
    /// These are static so the setup callback and the static Hit helper can reach them; every
    /// Escort call overwrites both.
    /// </summary>
    static Robo_Walk robot;
    static GameObject tree;

    /// <summary>An escort level: the robot, 9 units from the player, with two waypoints (2 and 3.6 units on), a tree enemy
    /// and the objects the enemies look up; the "Go" countdown is run.</summary>
    static gamePlayGui_Script Escort(int level)
    {
        gamePlayGui_Script gui = ModeScene.Level(1, level, g =>
        {
            Obj("Destination_Particle_L18");
            Obj("Destination_Particle_L19");
            // The robot starts at z 9; the first waypoint is 2 units ahead at z 11, and the second
            // is at (2, 0, 12).
            Obj("Robo_SpawnL" + level).transform.position = new Vector3(0f, 0f, 9f);
            robot = Obj<Robo_Walk>("robo", null, "Robot");
            robot.gameObject.AddComponent<Animator>();
            robot.gameObject.AddComponent<BoxCollider>();
            var points = new List<GameObject> { Obj("wp1"), Obj("wp2") };
            points[0].transform.position = new Vector3(0f, 0f, 11f);
            points[1].transform.position = new Vector3(2f, 0f, 12f);
            robot.target_points = new List<GameObject>();
            // Only the list for the chosen level receives the waypoints and the other gets an
            // empty list, so the robot's route depends on which level is built.
            robot.targets18 = level == 18 ? points : new List<GameObject>();
            robot.targets19 = level == 19 ? points : new List<GameObject>();
            Obj<Enemy_Powers>("Enemy_Powers");
            Obj("GunCube3");
            Obj("Blood_Splatterz");
            tree = Obj<BoxCollider>("tree(Clone)", null, "Enemy").gameObject;
            // The tree starts 6 units to the side of the robot's spawn point, on the same z.
            tree.transform.position = new Vector3(6f, 0f, 9f);
            tree.AddComponent<Animator>();
            tree.AddComponent<NavMeshAgent>();
            tree.AddComponent<Tree_AI>().tree_dust = Obj<ParticleSystem>("dust", tree.transform).gameObject;
            Obj<BoxCollider>("hit", tree.transform).gameObject.AddComponent<enemy_attack>();
        });
        // Four seconds cover the Go countdown, so each test begins with the robot free to move.
        PlayerLoop.Run(4f);
        return gui;
    }

    /// <summary>
    /// One enemy strike: the tree's hit trigger receives OnTriggerEnter with the robot's collider
    /// as the thing it touched.
    /// </summary>
    static void Hit() { tree.transform.Find("hit").gameObject.SendMessage("OnTriggerEnter", robot.GetComponent<Collider>()); }

    [Fact]
    public void RobotWalksHomeWhileATreeChasesItAndEachHitShowsOnItsHealthBar()
    {
        gamePlayGui_Script gui = Escort(19);
        // On an escort level the robot's health bar replaces the level timer, and only the current
        // level's destination marker can still be found.
        Assert.True(gui.RoboHealthBg.activeSelf);
        Assert.False(gui.gameTimerHud.activeSelf);
        Assert.False(GameObject.Find("Destination_Particle_L18"));
        Assert.NotNull(GameObject.Find("Destination_Particle_L19"));

        // After one second the robot has moved past z 9.5 and the chasing tree is within half a
        // unit of it.
        PlayerLoop.Run(1f);
        Assert.True(robot.transform.position.z > 9.5f);
        Assert.True(Vector3.Distance(tree.transform.position, robot.transform.position) < 0.5f);
        Hit();
        Hit();
        // Two hits leave 190 health and a 0.95 fill, which fits 5 per hit on a bar of 200, since
        // 190 / 200 = 0.95; the fill is compared to 3 decimals.
        Assert.Equal(190f, Robo_Walk.robo_health);
        Assert.Equal(0.95f, gui.RoboHealthSprite.fillAmount, 3);
        Assert.False(Robo_Walk.home_reached);

        // Four more seconds reach the last waypoint: home_reached, won_level and sec_cam are all
        // set, and the robot's position stays fixed after that.
        PlayerLoop.Run(4f);
        Assert.True(Robo_Walk.home_reached);
        Assert.True(Ray_cast.won_level && Ray_cast.sec_cam);
        Vector3 home = robot.transform.position;
        PlayerLoop.Run(1f);
        Assert.Equal(home, robot.transform.position);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void RobotHoldsStillWhilePausedAndStopsForGoodWhenItsHealthIsGone()
    {
        gamePlayGui_Script gui = Escort(18);
        Assert.False(GameObject.Find("Destination_Particle_L19"));
        // Pressing Pause freezes the robot in place with its Idle animator flag on, and play()
        // resumes the walk.
        GameObject.Find("Pause").SendMessage("OnClick");
        Vector3 at = robot.transform.position;
        PlayerLoop.Run(1f);
        Assert.Equal(at, robot.transform.position);
        Assert.True(robot.robo_anim.GetBool("Idle"));
        gui.play();
        PlayerLoop.Run(4.5f);
        Assert.NotEqual(at, robot.transform.position);

        // Forty hits at 5 each use up the 200 health and empty the bar; after that the robot stays
        // where it is and the level is not won.
        for (int i = 0; i < 40; i++) Hit();
        Assert.Equal(0f, gui.RoboHealthSprite.fillAmount);
        at = robot.transform.position;
        PlayerLoop.Run(4f);
        Assert.Equal(at, robot.transform.position);
        Assert.False(Robo_Walk.home_reached || Ray_cast.won_level);
        Assert.Empty(PlayerLoop.Errors);
    }
}
