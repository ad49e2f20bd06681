/*
 * Places the player at a start point once, when the scene starts. Start finds the player by tag
 * and reads the saved "Tutorial", "World" and "level" preferences. Outside world 3 it finds the
 * matching LevelN_spawn object and moves the player there. In world 3 it uses the
 * World3_player_inst_position object instead. When Tutorial is not 1 it uses Level0_spawn. Each
 * spawn field is set by name lookup in Start, so when its case runs it replaces any value given in
 * the inspector.
 */
using UnityEngine;

public class level_spawn_pl : MonoBehaviour {
	
	/// <summary>
	/// Replaced in Start by the object found with the "playerDemo" tag; the scene needs one for the
	/// position writes below to work.
	/// </summary>
	public GameObject Player;
	/// <summary>
	/// Found by name in Start; only the world 3 branch reads it.
	/// </summary>
	public GameObject world3_inst_pos;
	public GameObject l0_sp;
	/// <summary>
	/// l1_sp to l30_sp each hold the spawn object for the level of the same number, and each is
	/// filled only when its level's case runs.
	/// </summary>
	public GameObject l1_sp;
	public GameObject l2_sp;
	public GameObject l3_sp;
	public GameObject l4_sp;
	public GameObject l5_sp;
	public GameObject l6_sp;
	public GameObject l7_sp;
	public GameObject l8_sp;
	public GameObject l9_sp;

	public GameObject l10_sp;
	public GameObject l11_sp;
	public GameObject l12_sp;
	public GameObject l13_sp;
	public GameObject l14_sp;
	public GameObject l15_sp;
	public GameObject l16_sp;
	public GameObject l17_sp;
	public GameObject l18_sp;
	public GameObject l19_sp;

	public GameObject l20_sp;
	public GameObject l21_sp;
	public GameObject l22_sp;
	public GameObject l23_sp;

	public GameObject dest_l1;
	public GameObject dest_l2;
	public GameObject dest_l3;
	public GameObject dest_l4;

	public GameObject l1_4_coll;
	public GameObject road_mesh;

   public GameObject l24_sp;
    public GameObject l25_sp;
    public GameObject l26_sp;
    public GameObject l27_sp;
    public GameObject l28_sp;
    public GameObject l29_sp;
    public GameObject l30_sp;

    public bool tutorial;
	// Use this for initialization
	void Start () {
		// Looked up on every path, even those that never read it; GameObject.Find returns null
		// when no active object has the name, which matters only on the world 3 path.
		world3_inst_pos = GameObject.Find ("World3_player_inst_position");
		Player = GameObject.FindGameObjectWithTag ("playerDemo");

		// A Tutorial value of 1 selects the level or world 3 spawn; any other value, including a
		// missing key read as 0, sends the player to Level0_spawn.
		if (PlayerPrefs.GetInt ("Tutorial") == 1) {

			// Any world other than 3 chooses the spawn by the saved level number.
			if(PlayerPrefs.GetInt("World") != 3){
		// Only levels 1 to 30 have a case; any other number, such as 0 or 31, matches none and
		// leaves the player where the scene placed it.
		switch(PlayerPrefs.GetInt("level")){
			// Each case finds its spawn by name and copies its x and z while keeping the player's
			// own height: a spawn at (10, 0, -4) and a player at height 1.2 put the player at (10,
			// 1.2, -4).
			case 1: 
				l1_sp = GameObject.Find ("Level1_spawn");
				Player.transform.position = new Vector3 (l1_sp.transform.position.x, Player.transform.position.y, l1_sp.transform.position.z);
				break;
			case 2:
				l2_sp = GameObject.Find ("Level2_spawn");
				Player.transform.position = new Vector3 (l2_sp.transform.position.x, Player.transform.position.y, l2_sp.transform.position.z);
				break;
			case 3:
				l3_sp = GameObject.Find ("Level3_spawn");
				Player.transform.position = new Vector3 (l3_sp.transform.position.x, Player.transform.position.y, l3_sp.transform.position.z);
				break;
			case 4:
				l4_sp = GameObject.Find ("Level4_spawn");
				Player.transform.position = new Vector3 (l4_sp.transform.position.x, Player.transform.position.y, l4_sp.transform.position.z);
				break;

				
			case 5:
				l5_sp = GameObject.Find ("Level5_spawn");
				Player.transform.position = new Vector3 (l5_sp.transform.position.x, Player.transform.position.y, l5_sp.transform.position.z);
				break;
			case 6:
				l6_sp = GameObject.Find ("Level6_spawn");
				Player.transform.position = new Vector3 (l6_sp.transform.position.x, Player.transform.position.y, l6_sp.transform.position.z);
				break;
			case 7:
				l7_sp = GameObject.Find ("Level7_spawn");
				Player.transform.position = new Vector3 (l7_sp.transform.position.x, Player.transform.position.y, l7_sp.transform.position.z);
				break;
			case 8:
				l8_sp = GameObject.Find ("Level8_spawn");
				Player.transform.position = new Vector3 (l8_sp.transform.position.x, Player.transform.position.y, l8_sp.transform.position.z);
				break;
			case 9:
				l9_sp = GameObject.Find ("Level9_spawn");
				Player.transform.position = new Vector3 (l9_sp.transform.position.x, Player.transform.position.y, l9_sp.transform.position.z);
				break;

				case 10:
				l10_sp = GameObject.Find ("Level10_spawn");
				Player.transform.position = new Vector3 (l10_sp.transform.position.x, Player.transform.position.y, l10_sp.transform.position.z);
				break;

				case 11:
				l11_sp = GameObject.Find ("Level11_spawn");
				Player.transform.position = new Vector3 (l11_sp.transform.position.x, Player.transform.position.y, l11_sp.transform.position.z);
				break;
				
				case 12:
				l12_sp = GameObject.Find ("Level12_spawn");
				Player.transform.position = new Vector3 (l12_sp.transform.position.x, Player.transform.position.y, l12_sp.transform.position.z);
				break;
				
				case 13:
				l13_sp = GameObject.Find ("Level13_spawn");
				Player.transform.position = new Vector3 (l13_sp.transform.position.x, Player.transform.position.y, l13_sp.transform.position.z);
				break;

				case 14:
				l14_sp = GameObject.Find ("Level14_spawn");
				Player.transform.position = new Vector3 (l14_sp.transform.position.x, Player.transform.position.y, l14_sp.transform.position.z);
				break;
				
				case 15:
				l15_sp = GameObject.Find ("Level15_spawn");
				Player.transform.position = new Vector3 (l15_sp.transform.position.x, Player.transform.position.y, l15_sp.transform.position.z);
				break;
				
				case 16:
				l16_sp = GameObject.Find ("Level16_spawn");
				Player.transform.position = new Vector3 (l16_sp.transform.position.x, Player.transform.position.y, l16_sp.transform.position.z);
				break;
				
				case 17:
				l17_sp = GameObject.Find ("Level17_spawn");
				Player.transform.position = new Vector3 (l17_sp.transform.position.x, Player.transform.position.y, l17_sp.transform.position.z);
				break;

				case 18:
				l18_sp = GameObject.Find ("Level18_spawn");
				Player.transform.position = new Vector3 (l18_sp.transform.position.x, Player.transform.position.y, l18_sp.transform.position.z);
				break;
				
				case 19:
				l19_sp = GameObject.Find ("Level19_spawn");
				Player.transform.position = new Vector3 (l19_sp.transform.position.x, Player.transform.position.y, l19_sp.transform.position.z);
				break;

				case 20:
				l20_sp = GameObject.Find ("Level20_spawn");
				Player.transform.position = new Vector3 (l20_sp.transform.position.x, Player.transform.position.y, l20_sp.transform.position.z);
				break;

				case 21:
				l21_sp = GameObject.Find ("Level21_spawn");
				Player.transform.position = new Vector3 (l21_sp.transform.position.x, Player.transform.position.y, l21_sp.transform.position.z);
				break;
			
				
				case 22:
				l22_sp = GameObject.Find ("Level22_spawn");
				Player.transform.position = new Vector3 (l22_sp.transform.position.x, Player.transform.position.y, l22_sp.transform.position.z);
				break;
				
				case 23:
				l23_sp = GameObject.Find ("Level23_spawn");
				Player.transform.position = new Vector3 (l23_sp.transform.position.x, Player.transform.position.y, l23_sp.transform.position.z);
				break;

                // Cases 24 to 30 follow the same lookup and x/z copy as the cases above.
                case 24:
                l24_sp = GameObject.Find("Level24_spawn");
                Player.transform.position = new Vector3(l24_sp.transform.position.x, Player.transform.position.y, l24_sp.transform.position.z);
                break;

                case 25:
                l25_sp = GameObject.Find("Level25_spawn");
                Player.transform.position = new Vector3(l25_sp.transform.position.x, Player.transform.position.y, l25_sp.transform.position.z);
                break;
                case 26:
                l26_sp = GameObject.Find("Level26_spawn");
                Player.transform.position = new Vector3(l26_sp.transform.position.x, Player.transform.position.y, l26_sp.transform.position.z);
                break;
                case 27:
                l27_sp = GameObject.Find("Level27_spawn");
                Player.transform.position = new Vector3(l27_sp.transform.position.x, Player.transform.position.y, l27_sp.transform.position.z);
                break;
                case 28:
                l28_sp = GameObject.Find("Level28_spawn");
                Player.transform.position = new Vector3(l28_sp.transform.position.x, Player.transform.position.y, l28_sp.transform.position.z);
                break;
                case 29:
                l29_sp = GameObject.Find("Level29_spawn");
                Player.transform.position = new Vector3(l29_sp.transform.position.x, Player.transform.position.y, l29_sp.transform.position.z);
                break;
                case 30:
                l30_sp = GameObject.Find("Level30_spawn");
                Player.transform.position = new Vector3(l30_sp.transform.position.x, Player.transform.position.y, l30_sp.transform.position.z);
                break;

					}
		}


			else{
				// While Debug_Waves.Debugg is true the world 3 move is skipped, and the player
				// keeps its scene position.
				if(Debug_Waves.Debugg == false){
					// Unlike the level spawns, this copies all three coordinates, height included.
					Player.transform.position = new Vector3(world3_inst_pos.transform.position.x, world3_inst_pos.transform.position.y , world3_inst_pos.transform.position.z);

				}
			}
		} else {
			// Same x and z copy as the level cases, keeping the player's height.
			l0_sp = GameObject.Find ("Level0_spawn");
			Player.transform.position = new Vector3 (l0_sp.transform.position.x, Player.transform.position.y, l0_sp.transform.position.z);

		}


	}
	
}
