/*
 * Drives the dual-stick player by writing the touch sticks' state directly, then steps the player
 * loop and reads the player's position and facing, the camera and the animator's bools. Scene
 * builds the player side, picks the walk and fire sticks out of the controller after the build and
 * steps once. Push sets a stick's direction, and Playing reports which of the five main animation
 * bools is set. The bools and the player's statics carry over from one step to the next within a
 * test, so each assertion depends on the pushes before it.
 */
using UnityEngine;
using Xunit;

/// <summary>J16: the player moves and aims with the touch sticks, and the animations follow.</summary>
public class PlayerMoveTests : PlaySceneTest
{
    DemoDualStickShooterGameCS game;
    TouchStick walk, fire;
    Animator anim;

    void Scene()
    {
        PlayerLoop.Build(() =>
        {
            PlayerSide();
            zombie.AddComponent<Player_Animations>();
            game = DualStickGame();
            Obj<Cam_shake>("Ship_Door");
        });
        // The sticks exist only after the build, so they are looked up here by the game's index
        // constants.
        walk = game.ctrl.sticks[DemoDualStickShooterGameCS.STICK_WALK];
        fire = game.ctrl.sticks[DemoDualStickShooterGameCS.STICK_FIRE];
        anim = zombie.GetComponent<Animator>();
        PlayerLoop.Step();
    }

    static void Push(TouchStick stick, float x, float y)
    {
        // A zero vector counts as released, so Push(stick, 0, 0) lets go of the stick.
        stick.pressed = x != 0f || y != 0f;
        stick.vec = new Vector2(x, y);
    }

    string Playing()
    {
        // The first set bool in this order wins; an empty string means none is set.
        foreach (string p in new[] { "ZDIdle", "ZDwalk", "ZDShoot", "ZDwalkShoot", "ZDeath" })
            if (anim.GetBool(p)) return p;
        return "";
    }

    [Fact]
    public void WalkStickMovesAndTurnsThePlayerFireStickAimsAndTheAnimationsFollow()
    {
        // Tutorial set to 1 lets the walk stick move the player; the second test, without it,
        // stays in place.
        PlayerPrefs.SetInt("Tutorial", 1);
        Scene();
        Assert.Equal("ZDIdle", Playing());

        Push(walk, 1f, 0f);
        PlayerLoop.Run(1f);
        Vector3 at = player.transform.position;
        // One second at x = 1 ends near x = 5, about five units a second.
        Assert.InRange(at.x, 4.8f, 5.2f);
        Assert.InRange(at.z, -0.01f, 0.01f);
        Assert.InRange(player.transform.eulerAngles.y, 89.9f, 90.1f);
        Assert.Equal("ZDwalk", Playing());
        // The camera follows the player's x to three decimal places.
        Assert.Equal(at.x, game.cam.transform.position.x, 3);

        Push(fire, 0f, -1f);
        PlayerLoop.Run(0.5f);
        // Aiming down turns the player to 180°, so the fire stick's direction outranks the walk's.
        Assert.InRange(player.transform.eulerAngles.y, 179.9f, 180.1f);
        Assert.Equal("ZDwalkShoot", Playing());
        Assert.True(DemoDualStickShooterCharaCS.start_shoot);

        Push(walk, 0f, 0f);
        PlayerLoop.Step();
        Assert.Equal("ZDShoot", Playing());
        Push(fire, 0f, 0f);
        PlayerLoop.Step();
        Assert.Equal("ZDIdle", Playing());
        Assert.False(DemoDualStickShooterCharaCS.start_shoot);

        void ForwardShot()
        {
            Push(walk, 0f, 0f);
            // Push would mark a zero vector as released, so the fields are set directly.
            fire.pressed = true;   // held without a direction: the forward shot
            fire.vec = Vector2.zero;
            PlayerLoop.Step();
            Assert.True(anim.GetBool("ZBShoot"));
        }
        // The forward shot gives way to the idle, a directed shot, a walk and a walking shot, and to death.
        foreach (var (walkX, aimY) in new[] { (0f, 0f), (0f, -1f), (1f, 0f), (1f, -1f) })
        {
            ForwardShot();
            Push(walk, walkX, 0f);
            Push(fire, 0f, aimY);
            PlayerLoop.Step();
            Assert.False(anim.GetBool("ZBShoot"));
        }
        ForwardShot();
        // Death also clears the forward shot.
        Ray_cast.health = 0f;
        PlayerLoop.Run(0.5f);
        Assert.True(anim.GetBool("ZDeath") && !anim.GetBool("ZBShoot"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void NoWalkingInTheLockedTutorialOrWhilePausedDeathPlaysAndTheDoorShakesTheCameraOnce()
    {
        Scene();
        Push(walk, 0f, 1f);
        PlayerLoop.Run(0.5f);
        // Without the Tutorial pref, the walk stick does not move the player.
        Assert.Equal(Vector3.zero, player.transform.position);
        Assert.Equal("ZDIdle", Playing());

        player.GetComponent<DemoRpgCharaCS>().tut_hide_walk = false;
        // The first click pauses and the second resumes; while paused the player stays put.
        GameObject.Find("Pause").SendMessage("OnClick");
        PlayerLoop.Run(0.5f);
        Assert.Equal(Vector3.zero, player.transform.position);
        GameObject.Find("Pause").SendMessage("OnClick");
        PlayerLoop.Run(0.5f);
        // Half a second at about five units a second gives z near 2.5.
        Assert.InRange(player.transform.position.z, 2.3f, 2.7f);

        GameObject.Find("Ship_Door").SendMessage("Start_Shake");
        PlayerLoop.Step();
        Assert.NotEqual(0f, game.cam.transform.eulerAngles.z);
        // One second of shaking ends it: stop_jerk is set and the camera's tilt is back at 0.
        PlayerLoop.Run(1f);
        Assert.True(DemoRpgCharaCS.stop_jerk);
        Assert.Equal(0f, game.cam.transform.eulerAngles.z);

        Ray_cast.health = 0f;
        PlayerLoop.Run(0.5f);
        Assert.True(anim.GetBool("ZDeath"));
        Assert.Empty(PlayerLoop.Errors);
    }
}
