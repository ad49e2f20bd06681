/*
 * Lets a developer start survival mode at a chosen wave by presetting the wave state before play
 * begins. In Awake it copies the debug switch to the static Debugg. It sets the wave counter and
 * the stage timer that matches the wave on Survival_Waves, marks the area flags, and moves the
 * player object to a per-wave marker. Nothing happens after Awake.
 */
using UnityEngine;

public class Debug_Waves : MonoBehaviour {

	public bool debug;
	/// <summary>
	/// Static copy of the inspector flag, so other code can read it without a reference to this
	/// component.
	/// </summary>
	public static bool Debugg;
	public int wave_no;
	public GameObject player;
	public GameObject debug_pos;
	public Survival_Waves surviaval;
	public Area_coll area_colll;
	public float height1;
	public float height2;
	public float height3;
	public float width1;
	public float width2;

	void Awake () {
		Debugg = debug;
		height1 = 2f;
		height2 = 2.5f;
		height3 = 3f;
		width1 = width2 = 26.17f;
		// The player is found by the "playerDemo" tag, not "Player".
		player = GameObject.FindGameObjectWithTag ("playerDemo");
		surviaval = GameObject.Find ("Survival_Waves").GetComponent<Survival_Waves> ();
		area_colll  =GameObject.Find ("Area_Decider").GetComponent<Area_coll>();
		if (debug) {
			// Expects a scene object named "Pos_Wave_" followed by the wave number, for example
			// "Pos_Wave_7", to act as the spawn point for that wave.
			debug_pos =GameObject.Find ("Pos_Wave_"+wave_no);
			// The counter is set one below the chosen wave, so wave_no 12 stores 11. Corn_AI reads
			// this counter in Start to pick its speed.
			area_colll.wavecount = wave_no-1;
			// Waves 1 to 6 preset wavetimes, 7 to 12 preset wavetimes1, and 13 to 20 preset
			// wavetimes2. Each case also sets the area flags expected by that point. From wave 16
			// on, an earlier area flag is cleared as a later one is set. A wave_no outside 1 to 20
			// matches no case, but the counter and the player move still apply.
			switch (wave_no) {
			case 1: {
					surviaval.wavetimes = 0;
					area_colll.isarea0 = true;
					break;
				}
			case 2: {
					surviaval.wavetimes = 2f;
					area_colll.isarea0 = true;
					break;
				}
			case 3: {
					surviaval.wavetimes = 4;
					area_colll.isarea1 = true;
					break;
				}
			case 4: {
					surviaval.wavetimes = 9;
					area_colll.isarea1 = true;
					break;
				}
			case 5: {
					surviaval.wavetimes = 12;
					area_colll.isarea1 = true;
					break;
				}
			case 6: {
					surviaval.wavetimes = 15;
					area_colll.isarea2 = true;
					break;
				}
			case 7: {
					surviaval.wavetimes1 = 0f;
					area_colll.isarea2 = true;
					break;
				}
			case 8: {
					surviaval.wavetimes1 = 4;
					area_colll.isarea3 = true;
					break;
				}
			case 9: {
					surviaval.wavetimes1 = 8;
					area_colll.isarea3 = true;
					break;
				}
			case 10: {
					surviaval.wavetimes1 = 11;
					area_colll.isarea3 = true;
					break;
				}
			case 11: {
					surviaval.wavetimes1 = 14;
					area_colll.isarea3 = true;
					break;
				}
			case 12: {
					surviaval.wavetimes1 = 17;
					area_colll.isarea4 = true;
					break;
				}
			case 13: {
					surviaval.wavetimes2 = 0;
					area_colll.isarea4 = true;
					break;
				}
			case 14: {
					surviaval.wavetimes2 = 2;
					area_colll.isarea4 = true;
					break;
				}
			case 15: {
					surviaval.wavetimes2 = 4;
					area_colll.isarea5 = true;
					break;
				}
			case 16: {
					surviaval.wavetimes2 = 7;
					area_colll.isarea1 = false;
					area_colll.isarea5 = true;
					break;
				}
			case 17: {
					surviaval.wavetimes2 = 10;
					area_colll.isarea1 = false;
					area_colll.isarea5 = true;
					break;
				}
			case 18: {
					surviaval.wavetimes2 = 12;
					area_colll.isarea2 = false;
					area_colll.isarea6 = true;
					break;
				}
			case 19: {
					surviaval.wavetimes2 = 15;
					area_colll.isarea2 = false;
					area_colll.isarea6 = true;
					break;
				}
			case 20: {
					surviaval.wavetimes2 = 17;
					area_colll.isarea3 = false;
					area_colll.isarea7 = true;
					break;
				}
			}
            // Runs for any wave_no once debug is on. If no marker with that name exists, debug_pos
            // is null here.
            player.transform.position = new Vector3 (debug_pos.transform.position.x, debug_pos.transform.position.y, debug_pos.transform.position.z);
          
		} else {

		}
	}
	void Update () {
	
	}
    void OnGUI()
    {
    }
}
