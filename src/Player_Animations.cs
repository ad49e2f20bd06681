/*
 * Drives the player's Animator from game events. OnEnable caches the Animator on this object,
 * clears the shared static flags and subscribes handlers to static events on
 * DemoDualStickShooterCharaCS, DemoRpgCharaCS, MoveFast2 and enemy_attack; OnDisable removes them.
 * Each handler writes false to a list of Animator bools and then writes its own bool true last, so
 * the newly requested action ends set after the others are cleared. The shooting handlers do
 * nothing once Ray_cast.last_dead is true. Zdeath unsubscribes itself after its first call, and
 * Zceleb can go on to one of two win animations picked at random.
 */
using UnityEngine;

public class Player_Animations : MonoBehaviour
{

    public Animator player_anim;
    public Animator test;
    public static int anim_state;
    /// <summary>
    /// Holds the last win variant Zceleb picked, 1 or 2.
    /// </summary>
    public int rand_win;
    public Transform obj;

    /// <summary>
    /// Static, so every instance shares these flags; OnEnable resets each one to false.
    /// </summary>
    public static bool ZDIdle;
    public static bool ZBShoot;
    public static bool ZBwalkShoot;
    public static bool ZDShoot;
    public static bool ZDWalk;
    public static bool ZDwalkShoot;
    public static bool ZDeath;
    public static bool ZHitAttack1;
    public static bool ZHitAttack2;
    public static bool ZHitAttack3;
    public static bool ZCeleb;
    public static bool ZDReload;
    public static bool ZDReloadWalk;

    public static bool ZD_Right_WalkShoot;
    public static bool ZD_Left_WalkShoot;

    public static bool ZD_Left_WalkReload;
    public static bool ZD_Right_WalkReload;

    void Awake()
	{
		
	}

	void OnEnable ()
	{
		
		// Fetched from this GameObject before the subscriptions below, so any handler the events
		// call already has an Animator to write to.
		player_anim = gameObject.GetComponent<Animator>();


        // Because the flags are static, enabling any one instance resets them for all instances.
        ZDShoot = false;
        ZBShoot = false;
        ZBwalkShoot = false;
        ZHitAttack1 = false;
        ZHitAttack2 = false;
        ZDeath = false;
        ZDReload = false;
        ZDReloadWalk = false;
        ZD_Left_WalkShoot = false;
        ZD_Left_WalkReload = false;
        ZD_Right_WalkReload = false;
        ZCeleb = false;
        ZDIdle = false;
        ZDWalk = false;
        ZDwalkShoot = false;
        ZHitAttack3 = false;
        ZD_Right_WalkShoot = false;

       


        // The handlers are added to static events in OnEnable and removed in OnDisable, so an object
        // that is disabled and then enabled again is subscribed again.
        DemoDualStickShooterCharaCS.idle += ZIdle;
        DemoDualStickShooterCharaCS.bShoot += ZBshoot;
        DemoDualStickShooterCharaCS.dShoot += ZDshoot;
        DemoDualStickShooterCharaCS.dWalk += ZDwalk;
        DemoDualStickShooterCharaCS.dWalkShoot += ZDWalkShoot;

        DemoRpgCharaCS.celeb += Zceleb;
        DemoRpgCharaCS.death += Zdeath;

        MoveFast2.hitAttack1 += ZhitAttack1;
        enemy_attack.hitAttack2 += ZhitAttack2;
    }

	
	void OnDisable()
	{
        // Removes the same handlers that OnEnable added; removing a handler that is no longer
        // subscribed, such as Zdeath after it has run, has no effect on a C# event.
        DemoDualStickShooterCharaCS.idle -= ZIdle;
        DemoDualStickShooterCharaCS.bShoot -= ZBshoot;
        DemoDualStickShooterCharaCS.dShoot -= ZDshoot;
        DemoDualStickShooterCharaCS.dWalk -= ZDwalk;
        DemoDualStickShooterCharaCS.dWalkShoot -= ZDWalkShoot;

        DemoRpgCharaCS.celeb -= Zceleb;
        DemoRpgCharaCS.death -= Zdeath;

        MoveFast2.hitAttack1 -= ZhitAttack1 ;
        enemy_attack.hitAttack2 -= ZhitAttack2;
    }

    public void ZIdle()
	{
        // Unlike the action handlers, idle also clears Z_Win1 and Z_Win2, so it ends a win pose,
        // and it sets ZDIdle last.
        player_anim.SetBool("ZDwalk", false);
        player_anim.SetBool("ZDwalkShoot", false);
        player_anim.SetBool("ZDShoot", false);
        player_anim.SetBool("ZHitAttack1", false);
        player_anim.SetBool("ZHitAttack2", false);
        player_anim.SetBool("ZDeath", false);
        player_anim.SetBool("ZDReloadGun", false);
        player_anim.SetBool("ZDReloadWalk", false);
        player_anim.SetBool("ZD_Right_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkReload", false);
        player_anim.SetBool("ZD_Right_WalkReload", false);
        player_anim.SetBool("ZCeleb", false);
        player_anim.SetBool("ZBShoot", false);
        player_anim.SetBool("ZBwalkShoot", false);
        player_anim.SetBool("ZHitAttack3", false);
        player_anim.SetBool("Z_Win1", false);
        player_anim.SetBool("Z_Win2", false);
        player_anim.SetBool("ZDIdle", true);
    }

    // player forward shoot
    public void ZBshoot()
    {
        // Runs on the bShoot event and is skipped entirely once Ray_cast.last_dead is set, so
        // shooting cannot overwrite the bools of a dead player; ZHitAttack3, ZBwalkShoot, Z_Win1
        // and Z_Win2 are not in its list and keep their values.
        if (!Ray_cast.last_dead) {
            player_anim.SetBool("ZDwalk", false);
            player_anim.SetBool("ZDwalkShoot", false);
            player_anim.SetBool("ZHitAttack1", false);
            player_anim.SetBool("ZHitAttack2", false);
            player_anim.SetBool("ZDeath", false);
            player_anim.SetBool("ZDReloadGun", false);
            player_anim.SetBool("ZDReloadWalk", false);
            player_anim.SetBool("ZD_Right_WalkShoot", false);
            player_anim.SetBool("ZD_Left_WalkShoot", false);
            player_anim.SetBool("ZD_Left_WalkReload", false);
            player_anim.SetBool("ZD_Right_WalkReload", false);
            player_anim.SetBool("ZCeleb", false);
            player_anim.SetBool("ZDIdle", false);
            player_anim.SetBool("ZDShoot", false);
            player_anim.SetBool("ZBShoot", true);
        }
    }

    // player forward walk_shoot
    public void ZBWalkShoot()
    {
        // Has the same gate and the same clearing list as ZBshoot but sets ZBwalkShoot instead of
        // ZBShoot; it is not among the handlers subscribed in OnEnable.
        if (!Ray_cast.last_dead) {
            player_anim.SetBool("ZDwalk", false);
            player_anim.SetBool("ZDwalkShoot", false);
            player_anim.SetBool("ZHitAttack1", false);
            player_anim.SetBool("ZHitAttack2", false);
            player_anim.SetBool("ZDeath", false);
            player_anim.SetBool("ZDReloadGun", false);
            player_anim.SetBool("ZDReloadWalk", false);
            player_anim.SetBool("ZD_Right_WalkShoot", false);
            player_anim.SetBool("ZD_Left_WalkShoot", false);
            player_anim.SetBool("ZD_Left_WalkReload", false);
            player_anim.SetBool("ZD_Right_WalkReload", false);
            player_anim.SetBool("ZCeleb", false);
            player_anim.SetBool("ZDIdle", false);
            player_anim.SetBool("ZDShoot", false);
            player_anim.SetBool("ZBwalkShoot", true);
        }
    }

    // player directed shoot
    public void ZDshoot()
    {
        // Runs on the dShoot event; it clears both forward bools as well, so a switch from forward
        // to directed shooting does not leave ZBShoot or ZBwalkShoot set.
        if (!Ray_cast.last_dead) {
            player_anim.SetBool("ZDwalk", false);
            player_anim.SetBool("ZDwalkShoot", false);
            player_anim.SetBool("ZHitAttack1", false);
            player_anim.SetBool("ZHitAttack2", false);
            player_anim.SetBool("ZDeath", false);
            player_anim.SetBool("ZDReloadGun", false);
            player_anim.SetBool("ZDReloadWalk", false);
            player_anim.SetBool("ZD_Right_WalkShoot", false);
            player_anim.SetBool("ZD_Left_WalkShoot", false);
            player_anim.SetBool("ZD_Left_WalkReload", false);
            player_anim.SetBool("ZD_Right_WalkReload", false);
            player_anim.SetBool("ZCeleb", false);
            player_anim.SetBool("ZDIdle", false);
            player_anim.SetBool("ZBShoot", false);
            player_anim.SetBool("ZBwalkShoot", false);
            player_anim.SetBool("ZDShoot", true);
        }
    }

    // player directed walk
    public void ZDwalk()
    {
        // Runs on the dWalk event and, unlike the shooting handlers, is not gated by
        // Ray_cast.last_dead.
        player_anim.SetBool("ZDwalkShoot", false);
        player_anim.SetBool("ZHitAttack1", false);
        player_anim.SetBool("ZHitAttack2", false);
        player_anim.SetBool("ZDeath", false);
        player_anim.SetBool("ZDReloadGun", false);
        player_anim.SetBool("ZDReloadWalk", false);
        player_anim.SetBool("ZD_Right_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkReload", false);
        player_anim.SetBool("ZD_Right_WalkReload", false);
        player_anim.SetBool("ZCeleb", false);
        player_anim.SetBool("ZDIdle", false);
        player_anim.SetBool("ZDShoot", false);
        player_anim.SetBool("ZBShoot", false);
        player_anim.SetBool("ZBwalkShoot", false);
        player_anim.SetBool("ZDwalk", true);
    }

    // player directed walk_shoot
    public void ZDWalkShoot()
    {
        // Runs on the dWalkShoot event and is gated like the other shooting handlers; it clears
        // ZDwalk so walking and walk-shooting are not both requested.
        if (!Ray_cast.last_dead)
        {
            player_anim.SetBool("ZHitAttack1", false);
            player_anim.SetBool("ZHitAttack2", false);
            player_anim.SetBool("ZDeath", false);
            player_anim.SetBool("ZDReloadGun", false);
            player_anim.SetBool("ZDReloadWalk", false);
            player_anim.SetBool("ZD_Right_WalkShoot", false);
            player_anim.SetBool("ZD_Left_WalkShoot", false);
            player_anim.SetBool("ZD_Left_WalkReload", false);
            player_anim.SetBool("ZD_Right_WalkReload", false);
            player_anim.SetBool("ZCeleb", false);
            player_anim.SetBool("ZDIdle", false);
            player_anim.SetBool("ZDShoot", false);
            player_anim.SetBool("ZDwalk", false);
            player_anim.SetBool("ZBShoot", false);
            player_anim.SetBool("ZBwalkShoot", false);
            player_anim.SetBool("ZDwalkShoot", true);
        }
    }

    public void Zdeath()
    {
        // Runs on DemoRpgCharaCS.death, clears the win bools too and sets ZDeath last. It then
        // removes itself from the event, so later death events no longer call it until OnDisable
        // and OnEnable run again and OnEnable adds it back.
        player_anim.SetBool("ZHitAttack1", false);
        player_anim.SetBool("ZHitAttack2", false);
        player_anim.SetBool("ZDReloadGun", false);
        player_anim.SetBool("ZDReloadWalk", false);
        player_anim.SetBool("ZD_Right_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkReload", false);
        player_anim.SetBool("ZD_Right_WalkReload", false);
        player_anim.SetBool("ZCeleb", false);
        player_anim.SetBool("ZDIdle", false);
        player_anim.SetBool("ZDShoot", false);
        player_anim.SetBool("ZDwalk", false);
        player_anim.SetBool("ZDwalkShoot", false);
        player_anim.SetBool("ZBShoot", false);
        player_anim.SetBool("ZBwalkShoot", false);
        player_anim.SetBool("Z_Win1", false);
        player_anim.SetBool("Z_Win2", false);
        player_anim.SetBool("ZDeath", true);

        DemoRpgCharaCS.death -= Zdeath;
    }

    public void ZhitAttack1()
    {
        // Runs on MoveFast2.hitAttack1 and is not gated by last_dead; Z_Win1, Z_Win2 and
        // ZHitAttack3 are not in its list and keep their values.
        player_anim.SetBool("ZHitAttack2", false);
        player_anim.SetBool("ZDeath", false);
        player_anim.SetBool("ZDReloadGun", false);
        player_anim.SetBool("ZDReloadWalk", false);
        player_anim.SetBool("ZD_Right_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkReload", false);
        player_anim.SetBool("ZD_Right_WalkReload", false);
        player_anim.SetBool("ZCeleb", false);
        player_anim.SetBool("ZDIdle", false);
        player_anim.SetBool("ZDShoot", false);
        player_anim.SetBool("ZDwalk", false);
        player_anim.SetBool("ZDwalkShoot", false);
        player_anim.SetBool("ZBShoot", false);
        player_anim.SetBool("ZBwalkShoot", false);
        player_anim.SetBool("ZHitAttack1", true);
    }

    public void ZhitAttack2()
    {
       
        // Runs on enemy_attack.hitAttack2 and mirrors ZhitAttack1 with the two hit bools swapped.
        player_anim.SetBool("ZHitAttack1", false);
        player_anim.SetBool("ZDeath", false);
        player_anim.SetBool("ZDReloadGun", false);
        player_anim.SetBool("ZDReloadWalk", false);
        player_anim.SetBool("ZD_Right_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkReload", false);
        player_anim.SetBool("ZD_Right_WalkReload", false);
        player_anim.SetBool("ZCeleb", false);
        player_anim.SetBool("ZDIdle", false);
        player_anim.SetBool("ZDShoot", false);
        player_anim.SetBool("ZDwalk", false);
        player_anim.SetBool("ZDwalkShoot", false);
        player_anim.SetBool("ZBShoot", false);
        player_anim.SetBool("ZBwalkShoot", false);
        player_anim.SetBool("ZHitAttack2", true);
    }

    public void ZhitAttack3()
    {

        // Not subscribed in OnEnable; its list leaves ZBShoot, ZBwalkShoot and the win bools as
        // they are, so a forward-shoot bool set earlier stays true alongside ZHitAttack3.
        player_anim.SetBool("ZHitAttack1", false);
        player_anim.SetBool("ZHitAttack2", false);
        player_anim.SetBool("ZDeath", false);
        player_anim.SetBool("ZDReloadGun", false);
        player_anim.SetBool("ZDReloadWalk", false);
        player_anim.SetBool("ZD_Right_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkReload", false);
        player_anim.SetBool("ZD_Right_WalkReload", false);
        player_anim.SetBool("ZCeleb", false);
        player_anim.SetBool("ZDIdle", false);
        player_anim.SetBool("ZDShoot", false);
        player_anim.SetBool("ZDwalk", false);
        player_anim.SetBool("ZDwalkShoot", false);
        player_anim.SetBool("ZHitAttack3", true);
    }

    public void ZDreload()
    {

        // Sets ZDReloadGun; it is not subscribed in OnEnable and, like ZhitAttack3, does not touch
        // the forward-shoot or win bools.
        player_anim.SetBool("ZHitAttack1", false);
        player_anim.SetBool("ZHitAttack2", false);
        player_anim.SetBool("ZDeath", false);
        player_anim.SetBool("ZDReloadWalk", false);
        player_anim.SetBool("ZD_Right_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkReload", false);
        player_anim.SetBool("ZD_Right_WalkReload", false);
        player_anim.SetBool("ZCeleb", false);
        player_anim.SetBool("ZDIdle", false);
        player_anim.SetBool("ZDShoot", false);
        player_anim.SetBool("ZDwalk", false);
        player_anim.SetBool("ZDwalkShoot", false);
        player_anim.SetBool("ZDReloadGun", true);

    }

    public void Zceleb()
    {
        // Runs on DemoRpgCharaCS.celeb; it requests ZCeleb first, before the optional win step
        // below.
        player_anim.SetBool("ZHitAttack1", false);
        player_anim.SetBool("ZHitAttack2", false);
        player_anim.SetBool("ZDeath", false);
        player_anim.SetBool("ZDReloadGun", false);
        player_anim.SetBool("ZDReloadWalk", false);
        player_anim.SetBool("ZD_Right_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkShoot", false);
        player_anim.SetBool("ZD_Left_WalkReload", false);
        player_anim.SetBool("ZD_Right_WalkReload", false);
        player_anim.SetBool("ZDIdle", false);
        player_anim.SetBool("ZDShoot", false);
        player_anim.SetBool("ZDwalk", false);
        player_anim.SetBool("ZDwalkShoot", false);
        player_anim.SetBool("ZBShoot", false);
        player_anim.SetBool("ZBwalkShoot", false);
        player_anim.SetBool("ZCeleb", true);
        // GetCurrentAnimatorStateInfo reports the state as of the last Animator update, not the
        // bool just set, so the win step runs only on a call made while the ZCeleb state is
        // already playing and Ray_cast.pl_win is true; a first celeb event normally only starts
        // the celebration.
        if (player_anim.GetCurrentAnimatorStateInfo(0).IsName("ZCeleb") && Ray_cast.pl_win)
        {
            // The integer overload of Random.Range excludes its upper bound, so this yields 1 or 2
            // with equal chance; each case clears ZCeleb and the other win bool and then sets its
            // own.
            rand_win = Random.Range(1, 3);
            switch (rand_win)
            {

                case 1:
                    player_anim.SetBool("ZHitAttack1", false);
                    player_anim.SetBool("ZHitAttack2", false);
                    player_anim.SetBool("ZDeath", false);
                    player_anim.SetBool("ZDReloadGun", false);
                    player_anim.SetBool("ZDReloadWalk", false);
                    player_anim.SetBool("ZD_Right_WalkShoot", false);
                    player_anim.SetBool("ZD_Left_WalkShoot", false);
                    player_anim.SetBool("ZD_Left_WalkReload", false);
                    player_anim.SetBool("ZD_Right_WalkReload", false);
                    player_anim.SetBool("ZDIdle", false);
                    player_anim.SetBool("ZDShoot", false);
                    player_anim.SetBool("ZDwalk", false);
                    player_anim.SetBool("ZDwalkShoot", false);
                    player_anim.SetBool("ZCeleb", false);
                    player_anim.SetBool("Z_Win2", false);
                    player_anim.SetBool("Z_Win1", true);
                    break;

                case 2:
                    player_anim.SetBool("ZHitAttack1", false);
                    player_anim.SetBool("ZHitAttack2", false);
                    player_anim.SetBool("ZDeath", false);
                    player_anim.SetBool("ZDReloadGun", false);
                    player_anim.SetBool("ZDReloadWalk", false);
                    player_anim.SetBool("ZD_Right_WalkShoot", false);
                    player_anim.SetBool("ZD_Left_WalkShoot", false);
                    player_anim.SetBool("ZD_Left_WalkReload", false);
                    player_anim.SetBool("ZD_Right_WalkReload", false);
                    player_anim.SetBool("ZDIdle", false);
                    player_anim.SetBool("ZDShoot", false);
                    player_anim.SetBool("ZDwalk", false);
                    player_anim.SetBool("ZDwalkShoot", false);
                    player_anim.SetBool("ZCeleb", false);
                    player_anim.SetBool("Z_Win1", false);
                    player_anim.SetBool("Z_Win2", true);
                    break;


            }
        }
    }

}
