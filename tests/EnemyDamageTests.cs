/*
 * Shoots enemies and a crate in a built level and checks what follows: hit sparks and health bars,
 * death after the last shot, kill counts and labels, saved death counters, loot drops and the
 * boss-level win. Tests use FightScene's Level, Enemy, Spawn and Shoot, then run just over the 1 s
 * death time so the dead enemy has returned to its pool.
 */
using UnityEngine;
using Xunit;

/// <summary>J20: bullets wear an enemy down; its death counts the kill, drops loot and feeds the achievements.</summary>
public class EnemyDamageTests : FightScene
{
    [Fact]
    public void ThreeBulletsKillAMushroomThatIsCountedAndDropsACoin()
    {
        Level(1, 3);
        // One live enemy on the spawner's count, so its death is expected to bring it to 0.
        Spawner.enemy_num = 1;
        GameObject mushroom = Spawn(Enemy<S_Mush_AI>("(S)Mushroom"), new Vector3(0, 0, 8));
        var health = mushroom.GetComponent<Enemy_HealthCount>();

        GameObject bullet = Shoot(mushroom);
        Assert.False(bullet.activeSelf, "the bullet is spent");
        Assert.Single(health.hit_particle, p => p.activeSelf);
        Assert.True(health.Gobi_HealthBar.activeSelf);
        // The bar shrinks with the shots left: full width 2.6 times 2 of 3 remaining.
        Assert.Equal(2.6f * 2 / 3, health.Gobi_HealthReduse.transform.localScale.x, 3);
        Shoot(mushroom);
        Assert.False(mushroom.GetComponent<Animator>().GetBool("Death"));
        Shoot(mushroom);
        Assert.True(mushroom.GetComponent<Animator>().GetBool("Death"));
        Assert.False(mushroom.GetComponent<Collider>().enabled);
        Assert.Equal(0f, mushroom.GetComponent<NavMeshAgent>().speed);

        // 1.2 s passes the prefab's death_time of 1 s.
        PlayerLoop.Run(1.2f);
        Assert.Empty(PlayerLoop.Errors);
        Assert.False(mushroom.activeSelf, "back in its pool");
        Assert.Equal(1f, Ray.kills);
        Assert.Equal(1, Ray_cast.kills_count);
        Assert.Equal("1/5", Gui.kills_count_lable.text);
        Assert.Equal(0, Spawner.enemy_num);
        Assert.Equal(1, PlayerPrefs.GetInt("MushrromDieCount"));
        Assert.True(Kill_Manager.kill_Anim);
        GameObject coin = Bag_Coin_Pool.instance.coin_list.Find(c => c.activeSelf);
        Assert.Equal(mushroom.transform.position, coin.transform.position);

        var spark = Obj<particle_destroy>("Zombie_Hit_Spark");
        spark.hit_particle = true;   // a hit spark: lit for 3.5 s
        // Alive at 3 s and gone at 4 s, so the 3.5 s life is checked on both sides.
        PlayerLoop.Run(3f);
        Assert.True(spark.gameObject.activeSelf);
        PlayerLoop.Run(1f);
        Assert.False(spark.gameObject.activeSelf);
    }

    [Fact]
    public void AnEnemyWithoutAHealthBarDiesToo()
    {
        Level(1, 3);
        Spawner.enemy_num = 1;
        GameObject prefab = Enemy<Enemy_AI>("onion", 2);
        var health = prefab.GetComponent<Enemy_HealthCount>();
        // Both health-bar links are removed to check that death does not depend on them.
        health.Gobi_HealthBar = health.Gobi_HealthReduse = null;
        GameObject onion = Spawn(prefab, new Vector3(0, 0, 8));
        Shoot(onion);
        Shoot(onion);
        PlayerLoop.Run(1.2f);
        Assert.Empty(PlayerLoop.Errors);
        Assert.False(onion.activeSelf, "back in its pool");
        Assert.Equal(1, Ray_cast.kills_count);
    }

    [Fact]
    public void OnABossLevelOnlyBigMushroomsCountAndTheLastOneWins()
    {
        Level(1, 10);
        // Two big kills are needed; the small mushroom's death must leave big_en_count at 0.
        Spawn_Enemy.big_en_num = 2;
        GameObject boss = Enemy<B_Mush_AI>("(B)Mushroom", 2);
        GameObject small = Spawn(Enemy<S_Mush_AI>("(S)Mushroom", 1), new Vector3(3, 0, 8));
        Shoot(small);
        PlayerLoop.Run(1.2f);
        Assert.Equal(0, Spawn_Enemy.big_en_count);

        for (int i = 1; i <= 2; i++)
        {
            GameObject big = Spawn(boss, new Vector3(0, 0, 8));
            Shoot(big);
            Shoot(big);
            PlayerLoop.Run(1.2f);
            Assert.Equal(i + "/2", Gui.kills_count_lable.text);
            Assert.Equal(i, PlayerPrefs.GetInt("MrOracleDieCount"));
            // won_level turns true only with the second big kill, and each big death drops a bag,
            // two in all.
            Assert.Equal(i == 2, Ray_cast.won_level);
        }
        Assert.Equal(2, Bag_Coin_Pool.instance.bag_list.FindAll(b => b.activeSelf).Count);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void ACrateBurstsOnItsThirdHitAndWoundsEnemiesNearby()
    {
        Level(1, 3);
        // The crate's blast reaches the mushroom 2 units away but not the one 10 units away.
        GameObject near = Spawn(Enemy<S_Mush_AI>("(S)Mushroom", 2), new Vector3(2, 0, 20));
        GameObject far = Spawn(Enemy<S_Mush_AI>("(S)Mushroom", 2), new Vector3(0, 0, 30));
        var crate = Obj<box_blast>("Wooden_Box");
        crate.transform.position = new Vector3(0, 0, 20);
        crate.gameObject.AddComponent<Renderer>();
        crate.gameObject.AddComponent<Rigidbody>();
        Obj<Renderer>("Damaged", crate.transform);
        crate.Box_blast_particle = PlayerLoop.Asset(new GameObject("Box_Blast"));
        // A frame lets the crate start before it is shot.
        PlayerLoop.Step();

        Shoot(crate.gameObject);
        Shoot(crate.gameObject);
        Assert.True(crate.transform.GetChild(0).GetComponent<Renderer>().enabled, "the damaged model flashes");
        Shoot(crate.gameObject);
        // Unity's overloaded bool is false once the object is destroyed, so the third hit destroys
        // the crate.
        Assert.False(crate);
        Assert.Equal(1, near.GetComponent<Enemy_HealthCount>().shot_count);
        Assert.Equal(0, far.GetComponent<Enemy_HealthCount>().shot_count);
        Assert.Empty(PlayerLoop.Errors);
    }
}
