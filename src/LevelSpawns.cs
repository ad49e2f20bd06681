using UnityEngine;

/// <summary>
/// One level's spawn data, set in the inspector: the enemy prefab of each of the four spawn slots, the level's enemy
/// total and each slot's count. Each level has its own component (level1 .. level20); Level_Design copies them into
/// its statics.
/// </summary>
public class LevelSpawns : MonoBehaviour {

	public GameObject pl1;
	public GameObject pl2;
	public GameObject pl3;
	public GameObject pl4;

	public int total_enemies;
	public int total_pl1;
	public int total_pl2;
	public int total_pl3;
	public int total_pl4;
}
