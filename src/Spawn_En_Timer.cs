using UnityEngine;

public class Spawn_En_Timer : MonoBehaviour {

	public float en_sp_time;
	public float gen_time;
	public Spawn_Enemy sp_en;
	// Use this for initialization
	void Start () {
		en_sp_time = 1;
		sp_en = GameObject.Find ("_Spawn_Enemies").GetComponent<Spawn_Enemy> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (PauseScr.z_time == 1 && Timer_Player.st_game) {
			// After one second of unpaused play, spawning is switched on every frame; gen_time
			// stops growing.
			if (gen_time >= en_sp_time) {
				sp_en.spawn = true;
			} else {
				gen_time += Time.deltaTime;
			}		
		}
	}
}
