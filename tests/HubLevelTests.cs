/*
 * Checks hub levels by building hubs into a level's scene and driving them with simulated bullet
 * hits and clock steps. Hub wires an En_hub_Destruction with three shots, an Animator and a
 * trigger collider, and Shoot delivers inactive tagged bullets through its OnTriggerEnter. The
 * first test loads level 12 and expects the hub count label, the win flag and the saved level
 * number to follow the hubs' destruction. The second adds a SpawnHub_Manager and two hub points
 * and follows one hub as it rises, releases its enemy, is shot and sinks before the next one
 * rises.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>J26: hub levels — hubs rise near the player and release enemies; on levels 12/23/29 destroying the hubs wins.</summary>
public class HubLevelTests : ModeSceneTest
{
    /// <summary>A pooled player bullet (the pool keeps them inactive between shots) hits the hub.</summary>
    static void Shoot(GameObject hub, int times)
    {
        // Each hit uses a new bullet object, so no hit depends on a bullet the hub has already
        // handled.
        for (int i = 0; i < times; i++)
        {
            GameObject bullet = Obj("Photon_Bullet(Clone)", null, "bullet");
            bullet.SetActive(false);
            // With power 1 per bullet and no_shots 3 on the hub, the tests expect each hit to take
            // a third off the health bar.
            bullet.AddComponent<MoveFast2>().bullet_power = 1f;
            // SendMessage calls the hub's OnTriggerEnter directly with the bullet's collider, so
            // no physics step is needed for a hit.
            hub.SendMessage("OnTriggerEnter", bullet.AddComponent<BoxCollider>());
        }
    }

    static En_hub_Destruction Hub(string name)
    {
        // Wire gives the hub's unset engine and NGUI references their own child objects, such as
        // Health_Reduce, whose scale the first test reads.
        En_hub_Destruction hub = Wire(Obj<En_hub_Destruction>(name));
        hub.no_shots = 3;
        hub.gameObject.AddComponent<Animator>();
        hub.gameObject.AddComponent<BoxCollider>().isTrigger = true;
        return hub;
    }

    [Fact]
    public void DestroyingTheLevelsHubsCountsThemAndWinsTheLevel()
    {
        var hubs = new List<En_hub_Destruction>();
        // Level 12 is one of the levels where destroying the hubs wins, so all three hubs built
        // here must go before the win.
        LoadLevel(2, 12, () =>
        {
            for (int i = 0; i < 3; i++) hubs.Add(Hub("Enemy_Hub" + i));
            Obj<EnemyHub_Count>("Hubs_Count");
        });
        RunCountdown();
        Assert.Equal("HUBS DESTROYED", gui.kills_Title.text);
        Assert.Equal("0/3", gui.kills_count_lable.text);

        Shoot(hubs[0].gameObject, 1);
        // With three shots, one hit leaves two thirds of the full 2.6 width: 2.6 × 2 / 3 ≈ 1.733,
        // compared to three decimals.
        Assert.Equal(2.6f * 2 / 3, hubs[0].Health_Reduce.transform.localScale.x, 3);
        Shoot(hubs[0].gameObject, 2);
        Assert.True(hubs[0].gameObject.activeSelf, "three hits wear it down");
        // The fourth hit is the one that deactivates the hub, so a hub with no_shots 3 takes four
        // hits in all.
        Shoot(hubs[0].gameObject, 1);
        Assert.False(hubs[0].gameObject.activeSelf);
        Assert.Equal("1/3", gui.kills_count_lable.text);
        // Two seconds with two hubs still standing must not count as a win.
        PlayerLoop.Run(2f);
        Assert.False(Ray_cast.won_level);

        Shoot(hubs[1].gameObject, 4);
        Shoot(hubs[2].gameObject, 4);
        Assert.Equal("3/3", gui.kills_count_lable.text);
        // A fifth of a second after the third hub falls is enough for the win flag and the spawn
        // stop.
        PlayerLoop.Run(0.2f);
        Assert.True(Ray_cast.won_level);
        Assert.True(En_Spawn.stop_time);
        WinCameraEnds();
        PlayerLoop.Run(2f);
        Assert.True(Ray_cast.Weldone);
        Assert.True(gui.weldone_page.activeSelf);
        // The next level, 13, is saved as reached once the win page shows.
        Assert.Equal(13, PlayerPrefs.GetInt("levelnumber"));
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void HubsRiseNearThePlayerOneAtATimeReleaseTheirEnemyAndSinkAgain()
    {
        // The hub points are put on this layer and the manager's mask is set to it alone, so the
        // manager finds exactly the two Hub_Point objects.
        int layer = LayerMask.NameToLayer("SpawnHub");
        SpawnHub_Manager manager = null;
        GameObject enemy = null;
        LoadLevel(1, 4, () =>
        {
            enemy = PlayerLoop.Asset(Obj("onion"));
            En_hub_Destruction prefab = PlayerLoop.Asset(Hub("Enemy_Hub"));
            Spawn_Hub spawner = prefab.gameObject.AddComponent<Spawn_Hub>();
            spawner.spawn_enemy = enemy;
            Wire(spawner);
            manager = Obj<SpawnHub_Manager>("SpawnHub_Manager");
            manager.Spawn_Obj = prefab.gameObject;
            manager.mask = 1 << layer;
            // The normal enemy spawner is disabled, so the enemy count read later comes from the
            // hub's release alone.
            Obj<Spawn_Enemy>("_Spawn_Enemies").enabled = false;
            Obj<EnemyHub_Count>("Hubs_Count");
            // One point is 6 units out and one 40; the test expects the nearer one to rise first.
            foreach (float x in new[] { 6f, 40f })
            {
                GameObject point = Obj("Hub_Point");
                point.layer = layer;
                point.transform.position = new Vector3(x, 0f, 0f);
                point.AddComponent<BoxCollider>();
            }
        });
        Assert.Equal(2, manager.spawn_hub.Count);
        Assert.True(Ray_cast.spawn_Hub);
        RunCountdown();
        // After nine seconds no hub has risen yet; the next second and a half brings the first.
        PlayerLoop.Run(9f, 0.1f);
        Assert.False(manager.spawn_hub[0].activeSelf);

        PlayerLoop.Run(1.5f, 0.1f);
        GameObject hub = manager.spawn_hub[0];
        Assert.True(hub.activeSelf);
        Assert.Equal(new Vector3(6f, 0f, 0f), hub.transform.position);
        Assert.False(manager.spawn_hub[1].activeSelf, "one hub at a time");

        // The Animator is forced to its Finished state, as the rising clip would end, which lets
        // the hub release its enemy.
        hub.GetComponent<Animator>().Play("Finished");
        PlayerLoop.Run(1f, 0.1f);
        Assert.True(hub.GetComponent<Spawn_Hub>().spawned);
        Assert.Equal(1, GameObject.Find("_Spawn_Enemies").GetComponent<Spawn_Enemy>().enemy_num);
        Assert.Equal(new Vector3(6f, 0f, 0f), hub.GetComponent<Spawn_Hub>().spawn_en[0].transform.position);
        Assert.True(hub.GetComponent<Spawn_Hub>().spawn_en[0].activeSelf);

        // Four hits destroy the hub, as in the first test.
        Shoot(hub, 4);
        Assert.Equal(1, Ray_cast.hub_count);
        PlayerLoop.Run(2f, 0.1f);
        Assert.True(hub.GetComponent<Animator>().GetBool("destroy"));
        // Once the destroy flag is set, the Destroy state is played by hand and a single step
        // deactivates the hub.
        hub.GetComponent<Animator>().Play("Destroy");
        PlayerLoop.Step();
        Assert.False(hub.activeSelf);
        Assert.False(Ray_cast.won_level, "no hub target on level 4");

        // Ten more seconds let the manager raise the second hub now that the first is gone.
        PlayerLoop.Run(10f, 0.1f);
        Assert.True(manager.spawn_hub[1].activeSelf, "the next hub rises");
        Assert.Empty(PlayerLoop.Errors);
    }
}
