/*
 * Runs a story level from FightScene and checks what the player meets: the countdown and clock,
 * coin and bag pickups, health packs, keys, death, time running out and the pause page's goal
 * list. Touch hands an object's collider to the player's OnTriggerEnter, as a physics contact
 * would, so pickups run without moving anything. Each test reads the shared statics on Ray_cast,
 * Timer_Player and PauseScr after stepping the loop, and PlayerPrefs set before Level decide what
 * the pause page shows.
 */
using UnityEngine;
using Xunit;

/// <summary>J21: the player's side of a level: the clock, pickups, health, keys, death and time-up.</summary>
public class PlayerSideTests : FightScene
{
    static void Touch(GameObject thing)
    {
        // GetComponentInChildren also finds a collider on a child, so objects whose collider sits
        // lower down still work.
        GameObject.FindWithTag("Player").SendMessage("OnTriggerEnter", thing.GetComponentInChildren<Collider>());
    }

    [Fact]
    public void AfterTheCountdownTheClockRunsAndPickupsAddScoreHealthAndKeys()
    {
        Level(1, 3);
        var pots = Obj<health_pot>("Blood_Pots");   // with the sprites the Inspector gives it
        UISprite[] hearts = new UISprite[8], potSprites = new UISprite[10];
        for (int i = 0; i < 10; i++)
        {
            if (i < 8) hearts[i] = Obj<UISprite>("bl_hl" + i);
            potSprites[i] = Obj<UISprite>("bl_pot" + i);
        }
        pots.bl_hl = hearts;
        pots.bl_pot = potSprites;
        // Four seconds covers the "Go" countdown; st_game is set once it ends.
        PlayerLoop.Run(4f);
        Assert.True(Timer_Player.st_game);
        // The pot count starts at 7, and the sprite arrays given above are kept as they are.
        Assert.Equal(7, pots.pot_cnt);
        Assert.Equal(hearts, pots.bl_hl);
        Assert.Equal(potSprites, pots.bl_pot);
        PlayerLoop.Run(5f);
        // The label counts down; nine seconds in, it starts with "01:2".
        Assert.StartsWith("01:2", GameObject.Find("Game_Timer").GetComponent<UILabel>().text);

        Bag_Coin_Pool.instance.coin_spawn(new Vector3(0, 0, 2));
        GameObject coin = Bag_Coin_Pool.instance.coin_list[0];
        // The coin and the bag together bring the score to 250, and the touched coin is switched
        // off.
        Touch(coin);
        Bag_Coin_Pool.instance.bag_spawn(new Vector3(0, 0, 3));
        Touch(Bag_Coin_Pool.instance.bag_list[0]);
        Assert.False(coin.activeSelf);
        Assert.Equal(250, Ray.score);
        Assert.Equal("250", GameObject.Find("GoldText").GetComponent<UILabel>().text);

        var pack = Obj<healthCollChech>("HealthPack", null, "HealthPack");
        pack.HealthPower = 20;
        pack.gameObject.AddComponent<BoxCollider>();
        pack.SendMessage("OnTriggerEnter", Ray.GetComponent<Collider>());
        // A 20-point pack at full health leaves health at 100.
        Assert.Equal(100f, Ray_cast.health);
        Assert.False(pack.gameObject.activeSelf, "a pack is used up even at full health");
        Ray_cast.health = 70f;
        pack.gameObject.SetActive(true);
        pack.SendMessage("OnTriggerEnter", Ray.GetComponent<Collider>());
        // From 70, the same pack gives 90.
        Assert.Equal(90f, Ray_cast.health);

        Ray.show_point.AddComponent<Light>().enabled = false;
        Ray.level_trigger = Obj<BoxCollider>("level2trigger").gameObject;
        Ray.level_trigger.GetComponent<Collider>().enabled = false;
        Touch(Obj<BoxCollider>("key1", null, "key").gameObject);
        // One key does not open the exit; the trigger stays disabled.
        Assert.False(Ray.level_trigger.GetComponent<Collider>().enabled);
        Touch(Obj<BoxCollider>("key2", null, "key").gameObject);
        PlayerLoop.Step();
        Assert.Null(GameObject.FindWithTag("key"));
        // The second key removes every key, lights the show point and enables the level trigger.
        Assert.True(Ray.show_point.GetComponent<Light>().enabled);
        Assert.True(Ray.level_trigger.GetComponent<Collider>().enabled);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void WhenHealthRunsOutThePlayerDiesAndTheClockStops()
    {
        Level(1, 3);
        PlayerLoop.Run(4f);
        GameObject onion = Spawn(Enemy<Enemy_AI>("onion"), new Vector3(0, 0, 1));
        // Thirty-three attacks leave the player alive; the thirty-fourth kills.
        for (int i = 0; i < 33; i++) onion.GetComponent<melee_Attack>().attack();
        PlayerLoop.Step();
        Assert.False(Ray_cast.dead);
        onion.GetComponent<melee_Attack>().attack();
        PlayerLoop.Step();
        Assert.True(Ray_cast.dead);
        Assert.True(Ray_cast.pl_dead);
        float seconds = Timer_Player.seconds;

        PlayerLoop.Run(3f);
        // The clock stops at death: three more seconds leave the seconds unchanged.
        Assert.Equal(seconds, Timer_Player.seconds);
        Assert.Equal(0f, PauseScr.z_time);
        Assert.False(Ray_cast.TimeUp);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void WhenTheClockRunsOutTimeIsUpAndDeathNoLongerCounts()
    {
        Level(1, 1);
        // Quarter-second steps over 100 seconds run past level 1's time limit.
        PlayerLoop.Run(100f, 0.25f);
        Assert.True(Ray_cast.TimeUp);
        Assert.True(En_Spawn.stop_time);
        Assert.Equal("00:00", GameObject.Find("Game_Timer").GetComponent<UILabel>().text);

        // Once time is up, health at 0 no longer sets dead.
        Ray_cast.health = 0f;
        PlayerLoop.Run(1f);
        Assert.False(Ray_cast.dead);
        Assert.Empty(PlayerLoop.Errors);
    }

    [Fact]
    public void ThePausePageShowsTheLevelsGoalsInTheOrderTheyWereEarned()
    {
        // Level 3 holds two stars with the goal string "cth"; levelstar10 is set only to show what
        // loading level 3 does to it.
        PlayerPrefs.SetInt("levelstar3", 2);
        PlayerPrefs.SetString("level3", "cth");
        PlayerPrefs.SetInt("levelstar10", 3);
        Level(1, 3);
        var page = Wire(Obj<PausePage_Script>("PausePage"));
        for (int i = 0; i < 3; i++) Obj("star" + i, page.stars_parent.transform);
        PlayerLoop.Step();

        // The labels come in the order the goals were earned, read from the goal string.
        Assert.Equal(new[] { "800", "0:30", "50" }, new[] { page.star1_lable.text, page.star2_lable.text, page.star3_lable.text });
        Assert.Equal("coinsbg", page.star1_icon.spriteName);
        Assert.Equal("HealthBg", page.star3_icon.spriteName);
        Assert.True(page.stars_parent.transform.GetChild(1).gameObject.activeSelf);
        // Two stars earned: star child 1 is shown and child 2 hidden.
        Assert.False(page.stars_parent.transform.GetChild(2).gameObject.activeSelf);
        Assert.False(page.survivalPauseText.activeSelf);
        // Loading level 3 leaves levelstar10 at 0 although it was set to 3.
        Assert.Equal(0, PlayerPrefs.GetInt("levelstar10"));
    }
}
