using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Holds the current world and level and the counters used when spawning enemies and plants for a
/// round.
/// </summary>
public class Enemy_spwn_point : MonoBehaviour {

    //list of game objects of  survival powers triggers
    public List<GameObject> triggers;
    //this script is used to identify the currently playing level and to count the number and power of enemies
    //to be shown in the game

    public int world;
    public int level;
    
    //to generate number of plants for playing with
    public GameObject Plant;
    //to generate number of zombies
    public level1 lvl1;
    public int get_rand;
    //count variables and for levels only
    public int min_limit;
    public int max_limit;
    public int creep_count;

    public int pl1_count;
    public int pl2_count;
    public int pl3_count;
    public int pl4_count;
    public int pl5_count;
    public int pl1_num;
    public int pl2_num;
    public int pl3_num;
    public int pl4_num;
    public int pl5_num;
    public int pl_count;
    public int pl_num;

    //count variable specific to survival waves
    public int diff_en;

    
    //This function reads the current world and level number and resets the counters
    void Start () 
    {
      
        // Both values come from PlayerPrefs and read as 0 when the key has never been set.
        world = PlayerPrefs.GetInt("World");
        level = PlayerPrefs.GetInt("level");
        // Only the first four plant counters are reset; pl5_count and the other counters keep
        // their inspector values.
        pl1_count = 0;
        pl2_count = 0;
        pl3_count = 0;
        pl4_count = 0;

        //list of powers
        triggers = new List<GameObject>();
    }

    
}
