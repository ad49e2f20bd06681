/*
 * Builds a play scene with a pooled bullet prefab, a fire button, the dual-stick game, a disabled
 * target enemy, a wall, a breakable box and a crate. The tests then press the fire button or the
 * fire stick and check which pooled bullets are active, where they are and what they hit. The
 * prefab's power of 2 and the pool's 0.25 s interval set the counts the tests expect. Hits are
 * sent directly as trigger or collision messages, and Flying reads only bullet_list1, which the
 * survival test shows stays empty in World 3.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>J17: the player shoots: the fire button or stick takes bullets from the pool, they fly and hit.</summary>
public class ShootingTests : PlaySceneTest
{
    shoot fireButton;
    DemoDualStickShooterGameCS game;
    Enemy_HealthCount enemy;

    void Scene(string bullet)
    {
        PlayerLoop.Build(() =>
        {
            // In survival (World 3) the Area_Decider is created but disabled, so its own updates
            // stay out of the test.
            if (PlayerPrefs.GetInt("World") == 3) Obj<Area_coll>("Area_Decider").enabled = false;
            GameObject prefab = Prefab(bullet, "bullet", typeof(BoxCollider), typeof(MoveFast2));
            prefab.GetComponent<MoveFast2>().bullet_speed = 10f;
            // Power 2 is what one hit adds to the enemy's shot_count in the first test.
            prefab.GetComponent<MoveFast2>().bullet_power = 2f;
            PlayerSide(prefab, 4);
            // With a 0.25 s interval, shots come at 0, 0.25 and 0.5 s: three bullets in 0.7 s of
            // holding fire, two in 0.5 s and one in 0.1 s.
            pool.sp_timer = 0.25f;
            Obj<Enemy_Powers>("Enemy_Powers").enabled = false;
            Obj<Blood_Splatter>("Blood_Splatterz").enabled = false;
            fireButton = Obj<shoot>("Fire");
            Obj<ParticleEmitter>("Sparks");
            game = DualStickGame();
            enemy = Obj<Enemy_HealthCount>("onion(Clone)");
            // The target enemy is disabled so it does nothing on its own; the test drives it only
            // by sending it OnTriggerEnter.
            enemy.enabled = false;
            enemy.gameObject.AddComponent<NavMeshAgent>();
            Lists(enemy);
            fx.shot_part.onion_BloodHit = Prefab("Onion_Hit");
            Obj<BoxCollider>("Wall", null, "Environment");
            Obj<Box_Destruction>("Box");
            Obj<env_effects>("Crate").en_particle = Prefab("Crate_Hit");
        });
        PlayerLoop.Run(0.5f);
    }

    /// <summary>
    /// Returns the active bullets of bullet_list1 in list order; inactive ones are back in the
    /// pool.
    /// </summary>
    GameObject[] Flying() { return pool.bullet_list1.Where(b => b.activeSelf).ToArray(); }

    static void Hit(string target, string message, GameObject bullet)
    {
        Collider c = bullet.GetComponent<Collider>();
        // A collision message gets a Collision built from the bullet's collider, and any other
        // message gets the collider itself; the cast to object gives the conditional's two
        // branches a shared type.
        GameObject.Find(target).SendMessage(message, message == "OnCollisionEnter" ? new Collision(c) : (object)c);
    }

    [Fact]
    public void FireButtonShootsPooledBulletsThatFlyTheirRangeDamageAnEnemyAndHitWalls()
    {
        Scene("DualP_Bullet");
        fireButton.SendMessage("OnPress", true);
        PlayerLoop.Run(0.7f);

        GameObject[] flying = Flying();
        Assert.Equal(3, flying.Length);
        Assert.All(flying, b => Assert.Equal(0f, b.transform.position.x, 3));
        // List order follows firing order, so the first bullet fired has travelled farthest along
        // z.
        Assert.True(flying[0].transform.position.z > flying[1].transform.position.z && flying[1].transform.position.z > flying[2].transform.position.z);
        Assert.True(pool.shoot && active_check.start_shoot);

        fireButton.SendMessage("OnPress", false);
        // Within two seconds of release every bullet is back in the pool and the shoot flag has
        // cleared.
        PlayerLoop.Run(2f);
        Assert.Empty(Flying());
        Assert.False(pool.shoot);

        fireButton.SendMessage("OnPress", true);
        PlayerLoop.Run(0.1f);
        GameObject bullet = Flying().Single();
        // The enemy takes the bullet's power of 2, the bullet returns to the pool, and exactly one
        // hit particle shows.
        enemy.SendMessage("OnTriggerEnter", bullet.GetComponent<Collider>());
        Assert.Equal(2, enemy.shot_count);
        Assert.False(bullet.activeSelf);
        Assert.Single(enemy.hit_particle, h => h.activeSelf);

        // At 0.4 s after pressing, the bullet fired at 0 is already gone and the one fired at 0.25
        // s is the only one in flight.
        PlayerLoop.Run(0.3f);
        bullet = Flying().Single();
        bullet.SendMessage("OnTriggerEnter", GameObject.Find("Wall").GetComponent<Collider>());
        Assert.False(bullet.activeSelf);
        Assert.NotNull(GameObject.Find("Env_Hit(Clone)"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void InSurvivalTheFireButtonShootsTheSinglePistolsBullets()
    {
        PlayerPrefs.SetInt("World", 3);
        Scene("SingleP_Bullet");
        fireButton.SendMessage("OnPress", true);
        PlayerLoop.Run(0.7f);
        // World 3 fires from bullet_list4, so three are active there while Flying stays empty.
        Assert.Equal(3, pool.bullet_list4.Count(b => b.activeSelf));
        Assert.Empty(Flying());
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void FireStickShootsTooABoxTakesThreeBulletsAndBreaksOnTheFourthACrateShowsItsHit()
    {
        Scene("DualP_Bullet");
        game.ctrl.sticks[DemoDualStickShooterGameCS.STICK_FIRE].pressed = true;
        // Aiming the fire stick along +x sends the bullets that way; 0.5 s of holding gives two
        // shots.
        game.ctrl.sticks[DemoDualStickShooterGameCS.STICK_FIRE].vec = new Vector2(1f, 0f);
        PlayerLoop.Run(0.5f);
        Assert.Equal(2, Flying().Length);
        Assert.All(Flying(), b => Assert.True(b.transform.position.x > 0.5f, "fired the way the stick aims"));

        // The box survives its first three hits and is gone after the fourth, and each bullet that
        // hits it returns to the pool.
        for (int i = 0; i < 3; i++)
        {
            Hit("Box", "OnCollisionEnter", pool.bullet_list1[i]);
            Assert.False(pool.bullet_list1[i].activeSelf);
            Assert.NotNull(GameObject.Find("Box"));
        }
        Hit("Box", "OnCollisionEnter", pool.bullet_list1[3]);
        Assert.Null(GameObject.Find("Box"));

        PlayerLoop.Run(0.3f);
        GameObject bullet = Flying().First();
        Hit("Crate", "OnCollisionEnter", bullet);
        Assert.False(bullet.activeSelf);
        Assert.NotNull(GameObject.Find("Crate_Hit(Clone)"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void EquippedBlasterPoolsNineBlasterBulletsThatBurnOutWithinAFifthOfASecond()
    {
        PlayerPrefs.SetInt("Weapen_Equip2", 1);
        Scene("Blaster_Bullet");
        // With Weapen_Equip2 set, the pool holds nine blaster bullets among its entries.
        Assert.Equal(9, pool.bullet_list1.Count(b => b.name == "Blaster_Bullet(Clone)"));

        fireButton.SendMessage("OnPress", true);
        PlayerLoop.Run(0.1f);
        fireButton.SendMessage("OnPress", false);
        GameObject bullet = Flying().Single();
        // The single bullet is still active 0.15 s after release and inactive 0.3 s after, and it
        // stops between 1.5 and 3 units along z.
        PlayerLoop.Run(0.15f);
        Assert.True(bullet.activeSelf);
        PlayerLoop.Run(0.15f);
        Assert.False(bullet.activeSelf);
        Assert.InRange(bullet.transform.position.z, 1.5f, 3f);
        Assert.Empty(PlayerLoop.Errors);
    }
}
