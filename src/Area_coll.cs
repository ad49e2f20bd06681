/*
 * Runs the survival mode's gate sequence in world 3, moving through the level one area at a time.
 * Each frame, Update first runs the block for whichever isareaN flag is set. It then chooses the
 * next frame's area from the first false entry of area_spwn.a. Entering an area tidies the
 * previous one. When wavecount reaches that area's trigger value, a per-area timer runs a fixed
 * cinematic on camerasecond that opens a gate and then hands control back. A 16-second countdown
 * follows; when it runs out the gate shuts, and once the shared gateCloseTimer passes that area's
 * threshold the time-up game-over page is shown.
 */
using UnityEngine;

/// <summary>
/// The class keeps one set of hand-numbered fields per area instead of arrays, and the numbering is
/// not uniform. Area 1 uses camstoptimer1, gameovertimer1, isonetime1, gameoverlabel1 and isgate1,
/// but it uses iacam2. Area 0 uses the unnumbered camstoptimer, gameovertimer, isonetime,
/// gameoverlabel, isgate and iacam1. To change one area, match every one of these by hand.
/// </summary>
public class Area_coll : MonoBehaviour
{
	/// <summary>
	/// This is the time-up panel, and only the game-over branches touch it. They activate it, swap
	/// in TimeUpGameovertexture, raise its depth to 6 and slide it toward local (0, 60, 0).
	/// </summary>
	[HideInInspector]
	public GameObject gameoverpage;

	/// <summary>
	/// Countdown label for area 0; gameoverlabel1 to gameoverlabel6 below serve areas 1 to 6 the
	/// same way. Start finds each one by name in world 3. Each area's countdown writes the whole
	/// seconds left into its label, and the next area's block blanks or hides it.
	/// </summary>
	[HideInInspector]
	public GameObject gameoverlabel;

	[HideInInspector]
	public GameObject gameoverlabel1;

	[HideInInspector]
	public GameObject gameoverlabel2;

	[HideInInspector]
	public GameObject gameoverlabel3;

	[HideInInspector]
	public GameObject gameoverlabel4;

	[HideInInspector]
	public GameObject gameoverlabel5;

	[HideInInspector]
	public GameObject gameoverlabel6;

	[HideInInspector]
	public GameObject gameoverlabel7;

	/// <summary>
	/// Root of the survival spawn points. It and All_Health_packs are deactivated on every frame in
	/// which the static gamePlayGui_Script.enemy_stop is true and an area block is running.
	/// </summary>
	public GameObject All_Enemy_Spawn_Pos;

	public GameObject All_Health_packs;

	public GameObject GameOverTexture;

	public GameObject enmy_spawnPos;

	/// <summary>
	/// The UI camera. Its Camera component is disabled on each cinematic's trigger frames and
	/// enabled again once the return phase of that cinematic begins.
	/// </summary>
	public GameObject nGUI_Camera;

	/// <summary>
	/// Area objects found by name in Start. Later area blocks switch them on or off on every frame
	/// the area is current. For example, area 4 turns UseArea5 on and area 1 turns it off.
	/// </summary>
	[HideInInspector]
	public GameObject UseArea5;

	[HideInInspector]
	public GameObject UseArea1;

	[HideInInspector]
	public GameObject UseArea6;

	[HideInInspector]
	public GameObject UseArea2;

	[HideInInspector]
	public GameObject UseArea7;

	[HideInInspector]
	public GameObject UseArea3;

	/// <summary>
	/// Only area 0 shows this label, from 9 s into its cinematic, lowering its alpha by 0.006 per
	/// frame; area 1's block hides it. At 60 fps a full alpha of 1 fades in about 167 frames, close
	/// to 2.8 s, so the fade speed depends on the frame rate.
	/// </summary>
	public GameObject CountDownLabel;

	/// <summary>
	/// These images belong to areas 1, 3 and 4: GunAvalbleObj, GunAvalbleObj1 and GunAvalbleObj2 in
	/// that order. Each is shown and faded by 0.006 alpha per frame while its area is current. Area
	/// 2's block switches the first one off.
	/// </summary>
	public GameObject GunAvalbleObj;

	public GameObject GunAvalbleObj1;

	public GameObject GunAvalbleObj2;

	/// <summary>
	/// Gate arrow objects 0 to 4, hidden in Start. The countdowns of areas 1 to 4 show
	/// GateArrowAnim1 to GateArrowAnim4 and call Play on their Animation every counting frame.
	/// Areas 5 and 6 use GateArrowAnim1 and GateArrowAnim2 again. The following area's block hides
	/// each one.
	/// </summary>
	[HideInInspector]
	public GameObject GateArrowAnim;

	[HideInInspector]
	public GameObject GateArrowAnim1;

	[HideInInspector]
	public GameObject GateArrowAnim2;

	[HideInInspector]
	public GameObject GateArrowAnim3;

	[HideInInspector]
	public GameObject GateArrowAnim4;

	/// <summary>
	/// In world 3, Start rebuilds this as 35 entries, where index k holds the object named E(k+1).
	/// Each cinematic disables the En_Spawn component of a fixed slice of it. The slices are 0-2
	/// for area 0, 3-10 for areas 1 and 5, 11-18 for areas 2 and 6, 19-26 for area 3 and 27-34 for
	/// area 4.
	/// </summary>
	public GameObject[] enemy_span_pos;

	/// <summary>
	/// Current-area flags. Each branch of the selection at the end of Update sets one of isarea0 to
	/// isarea7 and clears the other seven, so the area blocks act on the choice made in the
	/// previous frame. If no branch matches, the flags keep their last values.
	/// </summary>
	public bool isarea0;

	public bool isarea1;

	public bool isarea2;

	public bool isarea3;

	public bool isarea4;

	public bool isarea5;

	public bool isarea6;

	public bool isarea7;

	public bool isarea8;

	public bool GunAvailability;

	/// <summary>
	/// Pan permits, all set true in Start. Each is cleared when its area's countdown starts, so
	/// that area's pan step cannot run again even if its timer were back inside the pan window.
	/// Area N uses iacam(N+1).
	/// </summary>
	private bool iacam1;

	private bool iacam2;

	private bool iacam3;

	private bool iacam4;

	private bool iacam5;

	private bool iacam6;

	private bool iacam7;

	/// <summary>
	/// A single flag shared by every area. Only the area whose pan is currently running arms it,
	/// and the same area's play step clears it.
	/// </summary>
	private bool OneTimeGateSound;

	/// <summary>
	/// Latched true by holding the M key and never cleared in this file. From then on, every frame
	/// turns six gates toward their open targets and moves camerasecond toward gaterefs4, whatever
	/// the world or the current area.
	/// </summary>
	private bool transTest_cam;

	/// <summary>
	/// Start sets isgate through isgate6 true and nothing in this file clears them. Each one
	/// permits the opening rotation of one area's gate: isgate for area 0, isgate1 for area 1, and
	/// so on.
	/// </summary>
	[HideInInspector]
	public bool isgate;

	[HideInInspector]
	public bool isgate1;

	[HideInInspector]
	public bool isgate2;

	[HideInInspector]
	public bool isgate3;

	[HideInInspector]
	public bool isgate4;

	[HideInInspector]
	public bool isgate5;

	[HideInInspector]
	public bool isgate6;

	[HideInInspector]
	public bool isgate7;

	/// <summary>
	/// Countdown flags for areas 0 to 6. The end of an area's cinematic sets its flag. The next
	/// area's block clears it on every frame, which stops the earlier area's countdown.
	/// </summary>
	[HideInInspector]
	public bool isonetime;

	[HideInInspector]
	public bool isonetime1;

	[HideInInspector]
	public bool isonetime2;

	[HideInInspector]
	public bool isonetime3;

	[HideInInspector]
	public bool isonetime4;

	[HideInInspector]
	public bool isonetime5;

	[HideInInspector]
	public bool isonetime6;

	[HideInInspector]
	public bool IsAgainStart;

	public static bool hadsStop;

	public static bool PlayerAnimPlay;

	/// <summary>
	/// Static. This script only writes false to it: in Start, and in every selection branch except
	/// the one that picks area 1.
	/// </summary>
	public static bool change_area;

	/// <summary>
	/// Pan targets for camerasecond. Areas 0 to 4 use gaterefs1 to gaterefs5 in order, and areas 5
	/// and 6 reuse gaterefs2 and gaterefs3. The lookatgate transforms below are the matching aim
	/// points, and they also set the direction of the head arrow during each countdown.
	/// </summary>
	public Transform gaterefs1;

	public Transform gat;

	public Transform gaterefs2;

	public Transform gaterefs3;

	public Transform gaterefs4;

	public Transform gaterefs5;

	public Transform gaterefs6;

	public Transform lookatgate1;

	public Transform lookatgate2;

	public Transform lookatgate3;

	public Transform lookatgate4;

	public Transform lookatgate5;

	/// <summary>
	/// Gate leaves opened by the cinematics. Area 0 opens wooden_gate1, areas 1 and 5 open
	/// wooden_gate2 together with wooden_gate21, areas 2 and 6 open wooden_gate4, area 3 opens
	/// wooden_gate5 and area 4 opens wooden_gate6. Each pan plays the AudioSource of the leaf its
	/// area opens, except wooden_gate21.
	/// </summary>
	public Transform wooden_gate1;

	public Transform wooden_gate2;

	public Transform wooden_gate21;

	public Transform wooden_gate3;

	public Transform wooden_gate4;

	public Transform wooden_gate5;

	public Transform wooden_gate6;

	/// <summary>
	/// Open-rotation targets for the Slerp steps. Of the closed-rotation targets below, Rto1, Rto4,
	/// Rto5 and Rto6 are used by Lerp when a countdown ends or the next area is entered. Leaves 2
	/// and 21 close instead by having their local yaw set directly to 98 degrees.
	/// </summary>
	[HideInInspector]
	public Transform to1;

	[HideInInspector]
	public Transform to2;

	[HideInInspector]
	public Transform to21;

	[HideInInspector]
	public Transform to3;

	[HideInInspector]
	public Transform to4;

	[HideInInspector]
	public Transform to5;

	[HideInInspector]
	public Transform to6;

	[HideInInspector]
	public Transform Rto1;

	[HideInInspector]
	public Transform Rto2;

	[HideInInspector]
	public Transform Rto3;

	[HideInInspector]
	public Transform Rto4;

	[HideInInspector]
	public Transform Rto5;

	[HideInInspector]
	public Transform Rto6;

	/// <summary>
	/// Found by the name "Main Camera" in Start. Its Camera is disabled for each cinematic, and
	/// camerasecond eases toward its position before control is handed back.
	/// </summary>
	[HideInInspector]
	public Transform maincam;

	/// <summary>
	/// The cinematic camera. It is deactivated in Start and activated on each area's trigger
	/// frames. Pans use MoveTowards, so speeds are in units per second: at 10 units/s over a 4 s
	/// window the camera travels at most 40 units.
	/// </summary>
	public Transform camerasecond;

	/// <summary>
	/// Shown and turned toward the area's lookatgate at the end of each cinematic; the next area's
	/// block hides it.
	/// </summary>
	public Transform head_arrow;

	public Animator zombie_anim;

	/// <summary>
	/// Seconds into each cinematic, from camstoptimer for area 0 through camstoptimer6 for area 6.
	/// Each timer grows only on frames where wavecount equals that area's trigger value. If
	/// wavecount moves on mid-sequence, the timer and the camera sequence stop where they are.
	/// Areas 1 to 6 pin their timer at the last threshold; area 0's keeps growing while wavecount
	/// stays 3.
	/// </summary>
	public float camstoptimer;

	public float camstoptimer1;

	public float camstoptimer2;

	public float camstoptimer3;

	public float camstoptimer4;

	public float camstoptimer5;

	public float camstoptimer6;

	/// <summary>
	/// One timer shared by all areas. It grows only while an area's countdown sits at zero. The
	/// game-over branch of area N fires once it passes N+1 seconds: 1 s for area 0, rising to 7 s
	/// for area 6. That branch then pins it back to the threshold, so the next frame's increment
	/// crosses it again and the branch repeats every frame.
	/// </summary>
	public float gateCloseTimer;

	public float rand_val;

	/// <summary>
	/// Countdown seconds for areas 0 to 6, all set to 16 in Start. Labels show the value cast to
	/// int, which truncates, so 15.98 displays as 15 and the first number the player sees is 15.
	/// </summary>
	private float gameovertimer;

	private float gameovertimer1;

	private float gameovertimer2;

	private float gameovertimer3;

	private float gameovertimer4;

	private float gameovertimer5;

	private float gameovertimer6;

	/// <summary>
	/// Only read in this file. It is compared with 5 for the achievement and with each area's
	/// trigger wave: 3, 6, 8, 12, 15, 18 and 20 for areas 0 to 6.
	/// </summary>
	public int wavecount;

	public int enemy_gen_count;

	public int kill_count;

	public int i;

	public int rand_a0_trigg;

	public int rand_a1_trigg;

	public int rand_a2_trigg;

	public int Totalenemy_count;

	public static int diff_area;

	public Survival_Waves survival;

	public Timer_Player timeplayer;

	/// <summary>
	/// Supplies the a flags that decide the current area. The selection may read indices up to 7,
	/// so in world 3 a must hold at least eight entries.
	/// </summary>
	public Area_Spawn area_spwn;

	public gamePlayGui_Script GamePlayGUI;

	public UILabel GunAvalableInfo;

	private bool GunAvailableAccept;

	private bool OneTimeGunAccept;

	/// <summary>
	/// Loaded once in Start from Resources. The as cast leaves it null if the asset is missing or
	/// is not a Texture, and the game-over branches assign it to the page without checking.
	/// </summary>
	private Texture TimeUpGameovertexture;

	/// <summary>
	/// True while a cinematic runs on camerasecond. Every area block from 1 onward clears it on
	/// entry, it is set on each trigger frame, and it is cleared again when the main camera
	/// returns.
	/// </summary>
	public bool sec_cam;

	/// <summary>
	/// Assigned in Start rather than Awake, so it is unset until this component's Start has run.
	/// </summary>
	public static Area_coll instance;

	private void Awake()
	{
	}

	/// <summary>
	/// Resets the per-run flags and timers. In world 3 it then looks up every scene object that
	/// Update's world-3 path dereferences. Those lookups match exact names, so renaming any of the
	/// listed objects in the scene breaks Update.
	/// </summary>
	private void Start()
	{
		instance = this;
		TimeUpGameovertexture = Resources.Load("gameplay_mushroom/OOPS_normal") as Texture;
		// Requires an object tagged zombiePlayer that carries an Animator. Every idle reset in
		// Update goes through this reference.
		zombie_anim = GameObject.FindGameObjectWithTag("zombiePlayer").GetComponent<Animator>();
		sec_cam = false;
		PlayerAnimPlay = true;
		transTest_cam = false;
		// Opening permits for the gates of areas 0 to 6 start out granted.
		isgate = (isgate1 = (isgate2 = (isgate3 = (isgate4 = true))));
		isgate5 = true;
		isgate6 = true;
		iacam1 = (iacam2 = (iacam3 = (iacam4 = (iacam5 = (iacam6 = (iacam7 = true))))));
		// Every area's countdown starts at 16 seconds.
		gameovertimer = (gameovertimer1 = (gameovertimer2 = (gameovertimer3 = (gameovertimer4 = (gameovertimer5 = (gameovertimer6 = 16f))))));
		// The lookups here depend on the saved World preference, while Update tests
		// Ray_cast.world. Update's world-3 path relies on this block having filled its references.
		if (PlayerPrefs.GetInt("World") == 3)
		{
			GamePlayGUI = GameObject.Find("GameplayGUI_Script").GetComponent<gamePlayGui_Script>();
			nGUI_Camera = GameObject.Find("Camera");
			GateArrowAnim = GameObject.Find("Gate_Arrow0");
			GateArrowAnim1 = GameObject.Find("Gate_Arrow1");
			GateArrowAnim2 = GameObject.Find("Gate_Arrow2");
			GateArrowAnim3 = GameObject.Find("Gate_Arrow3");
			GateArrowAnim4 = GameObject.Find("Gate_Arrow4");
			// The arrows are found first and only then hidden, because GameObject.Find returns
			// only active objects. Reversing the order would leave the later lookups empty.
			GateArrowAnim.SetActive(false);
			GateArrowAnim1.SetActive(false);
			GateArrowAnim2.SetActive(false);
			GateArrowAnim3.SetActive(false);
			GateArrowAnim4.SetActive(false);
			UseArea1 = GameObject.Find("Area1");
			UseArea2 = GameObject.Find("Area2");
			UseArea3 = GameObject.Find("Area3");
			UseArea5 = GameObject.Find("Area5");
			UseArea6 = GameObject.Find("Area6");
			UseArea7 = GameObject.Find("Area7");
			GameOverTexture = GameObject.Find("zombie_d(Game_over)");
			All_Enemy_Spawn_Pos = GameObject.Find("Survival_mode_Spawns1");
			All_Health_packs = GameObject.Find("All_health_pack_pos");
			camerasecond = GameObject.Find("CameraSecond").transform;
			maincam = GameObject.Find("Main Camera").transform;
			// Deactivated only after the lookup for the same reason. The cinematics later
			// reactivate it through this stored reference.
			camerasecond.gameObject.SetActive(false);
			survival = GameObject.Find("Survival_Waves").GetComponent<Survival_Waves>();
			gameoverlabel = GameObject.Find("Game_Over_Label");
			gameoverlabel1 = GameObject.Find("Game_Over_Label1");
			gameoverlabel2 = GameObject.Find("Game_Over_Label2");
			gameoverlabel3 = GameObject.Find("Game_Over_Label3");
			gameoverlabel4 = GameObject.Find("Game_Over_Label4");
			gameoverlabel5 = GameObject.Find("Game_Over_Label5");
			gameoverlabel6 = GameObject.Find("Game_Over_Label6");
			// Clears the static stop_time flag that the cinematics and the game-over branches set.
			En_Spawn.stop_time = false;
		}
		// Done in every world, unlike the lookups above.
		enmy_spawnPos = GameObject.Find("E1");
		change_area = false;
		// Needed in every world, although Update reads area_spwn.a only when Ray_cast.world is 3.
		area_spwn = GameObject.Find("Area_Selection").GetComponent<Area_Spawn>();
		if (PlayerPrefs.GetInt("World") == 3)
		{
			// Index k receives the object named E(k+1), so E1 lands at 0 and E35 at 34. The
			// cinematics call GetComponent on fixed slices of this array, so every name must
			// resolve to an active object when Start runs.
			enemy_span_pos = new GameObject[35];
			enemy_span_pos[0] = GameObject.Find("E1");
			enemy_span_pos[1] = GameObject.Find("E2");
			enemy_span_pos[2] = GameObject.Find("E3");
			enemy_span_pos[3] = GameObject.Find("E4");
			enemy_span_pos[4] = GameObject.Find("E5");
			enemy_span_pos[5] = GameObject.Find("E6");
			enemy_span_pos[6] = GameObject.Find("E7");
			enemy_span_pos[7] = GameObject.Find("E8");
			enemy_span_pos[8] = GameObject.Find("E9");
			enemy_span_pos[9] = GameObject.Find("E10");
			enemy_span_pos[10] = GameObject.Find("E11");
			enemy_span_pos[11] = GameObject.Find("E12");
			enemy_span_pos[12] = GameObject.Find("E13");
			enemy_span_pos[13] = GameObject.Find("E14");
			enemy_span_pos[14] = GameObject.Find("E15");
			enemy_span_pos[15] = GameObject.Find("E16");
			enemy_span_pos[16] = GameObject.Find("E17");
			enemy_span_pos[17] = GameObject.Find("E18");
			enemy_span_pos[18] = GameObject.Find("E19");
			enemy_span_pos[19] = GameObject.Find("E20");
			enemy_span_pos[20] = GameObject.Find("E21");
			enemy_span_pos[21] = GameObject.Find("E22");
			enemy_span_pos[22] = GameObject.Find("E23");
			enemy_span_pos[23] = GameObject.Find("E24");
			enemy_span_pos[24] = GameObject.Find("E25");
			enemy_span_pos[25] = GameObject.Find("E26");
			enemy_span_pos[26] = GameObject.Find("E27");
			enemy_span_pos[27] = GameObject.Find("E28");
			enemy_span_pos[28] = GameObject.Find("E29");
			enemy_span_pos[29] = GameObject.Find("E30");
			enemy_span_pos[30] = GameObject.Find("E31");
			enemy_span_pos[31] = GameObject.Find("E32");
			enemy_span_pos[32] = GameObject.Find("E33");
			enemy_span_pos[33] = GameObject.Find("E34");
			enemy_span_pos[34] = GameObject.Find("E35");
		}
	}

	/// <summary>
	/// Runs in a fixed order each frame: the achievement check, the M-key gate test, then in world
	/// 3 the current area's block, and finally the area selection. Because the selection comes
	/// last, a change in area_spwn.a takes effect one frame later.
	/// </summary>
	private void Update()
	{
		// Records a death at wave 5 once the game is saved. The achievement call follows only
		// while the Achievment11 pref is still 0. Both checks repeat every frame until one of the
		// conditions changes.
		if (wavecount == 5 && Ray_cast.dead && gamePlayGui_Script.IsSave)
		{
			PlayerPrefs.SetInt("WaveDieCount", 5);
			if (PlayerPrefs.GetInt("WaveDieCount") == 5 && PlayerPrefs.GetInt("Achievment11") == 0)
			{
				AchievementsScript.Instance.AllAchivCall();
			}
		}
		if (Input.GetKey(KeyCode.M) && !transTest_cam)
		{
			transTest_cam = true;
		}
		// Slerp with a factor of 2 x deltaTime covers a fixed share of the remaining angle each
		// frame, about 3.3% at 60 fps. The gates therefore approach their targets ever more slowly
		// instead of at a constant speed.
		if (transTest_cam)
		{
			wooden_gate21.transform.rotation = Quaternion.Slerp(wooden_gate21.rotation, to21.rotation, Time.deltaTime * 2f);
			camerasecond.transform.position = Vector3.MoveTowards(camerasecond.transform.position, gaterefs4.transform.position, Time.deltaTime * 5f);
			wooden_gate1.transform.rotation = Quaternion.Slerp(wooden_gate1.transform.rotation, to1.transform.rotation, Time.deltaTime * 2f);
			wooden_gate6.transform.rotation = Quaternion.Slerp(wooden_gate6.rotation, to6.rotation, Time.deltaTime * 2f);
			wooden_gate5.transform.rotation = Quaternion.Slerp(wooden_gate5.rotation, to5.rotation, Time.deltaTime * 2f);
			wooden_gate2.transform.rotation = Quaternion.Slerp(wooden_gate2.transform.rotation, to2.transform.rotation, Time.deltaTime * 5f);
			wooden_gate4.transform.rotation = Quaternion.Slerp(wooden_gate4.transform.rotation, to4.transform.rotation, Time.deltaTime * 2f);
		}
		// Every area block below dereferences references filled by Start's world-3 lookups.
		if (Ray_cast.world == 3)
		{
			// The int cast truncates, so 12.9 becomes 12.
			kill_count = (int)survival.Wavekill_count;
			// Area 0 is the only area block with no tidying of an earlier area. Its cinematic
			// starts when wavecount is 3.
			if (isarea0)
			{
				if (wavecount == 3)
				{
					// Raised for the length of the cinematic and lowered in the 13 s step, where
					// control is handed back.
					GamePlayGUI.IsExitForSurvive = true;
					if (GamePlayGUI.IsExitForSurvive)
					{
						// Trigger-frame work: the second camera goes on, the UI and main cameras
						// go off, and spawn points 0 to 2 are disabled. It repeats on every frame
						// wavecount stays 3, and only those frames advance camstoptimer.
						survival.IsheathTime = true;
						En_Spawn.stop_time = true;
						nGUI_Camera.gameObject.GetComponent<Camera>().enabled = false;
						maincam.gameObject.GetComponent<Camera>().enabled = false;
						camerasecond.gameObject.SetActive(true);
						sec_cam = true;
						enemy_span_pos[0].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[1].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[2].GetComponent<En_Spawn>().enabled = false;
						camstoptimer += Time.deltaTime;
					}
				}
				// Pan window, 1 to 5 s. PauseScr.chara_control is zeroed and the animator is
				// forced to idle by clearing each action bool. camerasecond then moves toward
				// gaterefs1 at 10 units/s while aimed at lookatgate1. During the first second
				// after the trigger the camera stays in place.
				if (camstoptimer > 1f && camstoptimer < 5f && iacam1)
				{
					PauseScr.chara_control = 0f;
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					camerasecond.transform.position = Vector3.MoveTowards(camerasecond.transform.position, gaterefs1.transform.position, Time.deltaTime * 10f);
					camerasecond.transform.LookAt(lookatgate1);
					// The flag is armed on the pan's first frame only (the timer was at or below
					// 1 s before this frame's step), and the next block clears it when it plays.
					// The gate sound therefore plays once per pan while sound effects are on
					// (status 0).
					OneTimeGateSound = camstoptimer - Time.deltaTime <= 1f;
				}
				// When sfx_Pressed_Status is not 0 no sound plays, and the next pan frame clears
				// the flag.
				if (OneTimeGateSound && gamePlayGui_Script.instance.sfx_Pressed_Status == 0)
				{
					wooden_gate1.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					OneTimeGateSound = false;
				}
				// Gate 1 opens from 5 s onward. There is no upper bound, so the slerp toward to1
				// continues for as long as area 0 is current.
				if (camstoptimer > 5f && isgate)
				{
					wooden_gate1.transform.rotation = Quaternion.Slerp(wooden_gate1.transform.rotation, to1.transform.rotation, Time.deltaTime * 2f);
				}
				// Return phase from 8 s. The UI camera comes back, and camerasecond eases toward
				// the main camera's position by a factor of 2 x deltaTime per frame.
				if (camstoptimer > 8f)
				{
					nGUI_Camera.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.transform.position = Vector3.Lerp(camerasecond.transform.position, maincam.transform.position, Time.deltaTime * 2f);
					camerasecond.localEulerAngles = new Vector3(maincam.transform.localRotation.x, maincam.transform.localRotation.y, maincam.transform.localRotation.z);
				}
				// Starts at 9 s and continues every frame while area 0 is current; area 1's block
				// deactivates the label.
				if (camstoptimer > 9f)
				{
					CountDownLabel.SetActive(true);
					CountDownLabel.GetComponent<UITexture>().alpha -= 0.006f;
				}
				// At 10 s the main camera takes over and camerasecond is switched off, which gives
				// the return ease about 2 s to run.
				if (camstoptimer > 10f)
				{
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					survival.IsheathTime = false;
				}
				// From 13 s the head arrow points at gate 1, the control and spawn flags are
				// restored, and isonetime starts the countdown. Clearing iacam1 keeps the pan from
				// being re-entered.
				if (camstoptimer > 13f)
				{
					head_arrow.gameObject.SetActive(true);
					head_arrow.transform.LookAt(lookatgate1);
					PauseScr.chara_control = 1f;
					En_Spawn.stop_time = false;
					sec_cam = false;
					GamePlayGUI.IsExitForSurvive = false;
					iacam1 = false;
					isonetime = true;
				}
				// Counts down only while the GUI timer is not stopped, the level is not being
				// exited and the game is not saved, so any of these freezes the number. The label
				// shows whole seconds: 7.6 left displays as 7.
				if (isonetime && !GamePlayGUI.isStopTimer && !GamePlayGUI.ExitLevelPressed && !gamePlayGui_Script.IsSave)
				{
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					gameovertimer -= Time.deltaTime;
					gameoverlabel.GetComponent<UILabel>().enabled = true;
					gameoverlabel.GetComponent<UILabel>().text = string.Empty + (int)gameovertimer;
				}
				// Once the count reaches zero, this step runs every frame. It pins the timer at 0,
				// blanks the label, calls ScoreUpdate again and turns gate 1 toward Rto1. The Lerp
				// factor 50 x deltaTime is about 0.83 at 60 fps, and Quaternion.Lerp clamps it to
				// 1 once deltaTime exceeds 0.02 s, so the gate closes within a frame or two.
				if (gameovertimer <= 0f)
				{
					GamePlayGUI.ScoreUpdate();
					wooden_gate1.transform.rotation = Quaternion.Lerp(wooden_gate1.transform.rotation, Rto1.transform.rotation, Time.deltaTime * 50f);
					gameoverlabel.GetComponent<UILabel>().text = string.Empty;
					gameovertimer = 0f;
					gateCloseTimer += Time.deltaTime;
				}
				// Time-up game over for area 0, once the gate has had 1 s to close and neither a
				// save nor a back action is active. It idles the animator, shows the time-up page
				// and sets the static end-of-run flags on several other scripts.
				if (gateCloseTimer > 1f && !gamePlayGui_Script.IsSave && !gamePlayGui_Script.IsBack)
				{
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					Ray_cast.survival_timeup = true;
					gamePlayGui_Script.instance.oneTimeFB = true;
					gameoverpage.SetActive(true);
					survival.timer0 = 1300f;
					GamePlayGUI.Survival_gameoverpageTitle.text = "TIME UP";
					gameoverpage.GetComponent<UITexture>().mainTexture = TimeUpGameovertexture;
					gameoverpage.GetComponent<UITexture>().depth = 6;
					// Eases the page toward local (0, 60, 0) by a factor of 5 x deltaTime, about
					// 8% of the remaining distance per frame at 60 fps. The page moves only
					// because this branch repeats every frame.
					gameoverpage.transform.localPosition = Vector3.Lerp(gameoverpage.transform.localPosition, new Vector3(0f, 60f, 0f), 5f * Time.deltaTime);
					if (gamePlayGui_Script.instance.oneTimeFB)
					{
						gamePlayGui_Script.instance.FbShare = true;
						gamePlayGui_Script.instance.oneTimeFB = false;
					}
					// IsOneTimBest is static, so the best-score check and the popup flag happen
					// the first time any area's game-over branch runs. This script never clears
					// the flag.
					if (!gamePlayGui_Script.IsOneTimBest)
					{
						Timer_Player.instance.BestSurvivalScore_Check();
						Timer_Player.DullEffectOnpopup = true;
						gamePlayGui_Script.IsOneTimBest = true;
					}
					StarBoy.isfinish = true;
					GamePlayGUI.dullEffectBg.SetActive(true);
					GamePlayGUI.dullBgForMarketPage.GetComponent<UITexture>().depth = 1;
					gamePlayGui_Script.Survival_Over = true;
					gamePlayGui_Script.gameover = true;
					gamePlayGui_Script.enemy_stop = true;
					En_Spawn.stop_time = true;
					PauseScr.chara_control = 0f;
					PauseScr.z_time = 0f;
					// Pinning at the threshold keeps the next frame's increment just above it, so
					// the branch repeats each frame without the timer growing further.
					gateCloseTimer = 1f;
				}
				// While the static enemy_stop is true, the spawn root and the health packs are
				// deactivated every frame that area 0 is current.
				if (gamePlayGui_Script.enemy_stop)
				{
					All_Enemy_Spawn_Pos.gameObject.SetActive(false);
					All_Health_packs.gameObject.SetActive(false);
				}
			}
			// Area 1. The opening statements run on every frame the area is current and tidy area
			// 0. They hide its label, arrow and area object, stop its countdown through isonetime,
			// zero its timer and turn gate 1 shut.
			if (isarea1)
			{
				UseArea5.gameObject.SetActive(false);
				CountDownLabel.SetActive(false);
				GunAvalbleObj.SetActive(true);
				// Fades by 0.006 alpha per frame for as long as area 1 stays current.
				GunAvalbleObj.GetComponent<UITexture>().alpha -= 0.006f;
				head_arrow.gameObject.SetActive(false);
				GateArrowAnim.SetActive(false);
				sec_cam = false;
				isonetime = false;
				wooden_gate1.transform.rotation = Quaternion.Lerp(wooden_gate1.transform.rotation, Rto1.transform.rotation, Time.deltaTime * 50f);
				gameoverlabel.gameObject.SetActive(false);
				gameovertimer = 0f;
				// Triggers at wave 6. This cinematic disables spawn points 3 to 10.
				if (wavecount == 6)
				{
					GamePlayGUI.IsExitForSurvive = true;
					if (GamePlayGUI.IsExitForSurvive)
					{
						survival.IsheathTime = true;
						En_Spawn.stop_time = true;
						nGUI_Camera.gameObject.GetComponent<Camera>().enabled = false;
						maincam.gameObject.GetComponent<Camera>().enabled = false;
						camerasecond.gameObject.SetActive(true);
						sec_cam = true;
						enemy_span_pos[3].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[4].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[5].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[6].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[7].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[8].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[9].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[10].GetComponent<En_Spawn>().enabled = false;
						camstoptimer1 += Time.deltaTime;
					}
				}
				// Pan window 1 to 6 s, at 12 units/s toward gaterefs2. It overlaps the gate
				// opening, which starts at 5 s.
				if (camstoptimer1 > 1f && camstoptimer1 < 6f && iacam2)
				{
					PauseScr.chara_control = 0f;
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					camerasecond.transform.position = Vector3.MoveTowards(camerasecond.transform.position, gaterefs2.transform.position, Time.deltaTime * 12f);
					camerasecond.transform.LookAt(lookatgate2);
					OneTimeGateSound = camstoptimer1 - Time.deltaTime <= 1f;
				}
				if (OneTimeGateSound && gamePlayGui_Script.instance.sfx_Pressed_Status == 0)
				{
					wooden_gate2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					OneTimeGateSound = false;
				}
				// Both leaves open together between 5 and 8 s. Unlike area 0, the opening window
				// ends at 8 s.
				if (camstoptimer1 > 5f && camstoptimer1 < 8f && isgate1)
				{
					wooden_gate2.transform.rotation = Quaternion.Slerp(wooden_gate2.rotation, to2.rotation, Time.deltaTime * 2f);
					wooden_gate21.transform.rotation = Quaternion.Slerp(wooden_gate21.rotation, to21.rotation, Time.deltaTime * 2f);
				}
				// Return phase from 8 s. It keeps running every frame after the timer is pinned at
				// 11.
				if (camstoptimer1 > 8f)
				{
					nGUI_Camera.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.transform.position = Vector3.Lerp(camerasecond.transform.position, maincam.transform.position, Time.deltaTime * 2f);
					camerasecond.localEulerAngles = new Vector3(maincam.transform.localRotation.x, maincam.transform.localRotation.y, maincam.transform.localRotation.z);
				}
				if (camstoptimer1 > 10f)
				{
					survival.IsheathTime = false;
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					sec_cam = false;
				}
				// Pinning at 11 keeps every later check true without letting the timer grow. The >
				// 11 test passes again only on frames where wavecount is still 6.
				if (camstoptimer1 > 11f)
				{
					isonetime1 = true;
					camstoptimer1 = 11f;
				}
				// Unlike area 0, this block also does the end-of-cinematic work: the arrow,
				// control, stop_time and IsExitForSurvive. That work repeats every counting frame
				// and pauses whenever counting is suspended.
				if (isonetime1 && !GamePlayGUI.isStopTimer && !GamePlayGUI.ExitLevelPressed && !gamePlayGui_Script.IsSave)
				{
					head_arrow.gameObject.SetActive(true);
					head_arrow.transform.LookAt(lookatgate2);
					GateArrowAnim1.SetActive(true);
					GateArrowAnim1.GetComponent<Animation>().Play();
					iacam2 = false;
					PauseScr.chara_control = 1f;
					En_Spawn.stop_time = false;
					GamePlayGUI.IsExitForSurvive = false;
					gameoverlabel1.GetComponent<UILabel>().enabled = true;
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					gameovertimer1 -= Time.deltaTime;
					gameoverlabel1.GetComponent<UILabel>().text = string.Empty + (int)gameovertimer1;
				}
				// At zero, both leaves are set straight to a local yaw of 98 degrees instead of
				// being lerped. ScoreUpdate is called on every frame the timer sits at zero.
				if (gameovertimer1 <= 0f)
				{
					gameovertimer1 = 0f;
					gateCloseTimer += Time.deltaTime;
					wooden_gate2.localEulerAngles = new Vector3(0f, 98f, 0f);
					wooden_gate21.localEulerAngles = new Vector3(0f, 98f, 0f);
					gameoverlabel1.GetComponent<UILabel>().text = string.Empty;
					GamePlayGUI.ScoreUpdate();
				}
				// Game over for area 1 once gateCloseTimer passes 2 s. The steps match area 0's
				// branch, but it writes survival.timer1.
				if (gateCloseTimer > 2f && !gamePlayGui_Script.IsSave && !gamePlayGui_Script.IsBack)
				{
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					Ray_cast.survival_timeup = true;
					gamePlayGui_Script.instance.oneTimeFB = true;
					survival.timer1 = 1300f;
					gameoverpage.SetActive(true);
					GamePlayGUI.Survival_gameoverpageTitle.text = "TIME UP";
					gameoverpage.GetComponent<UITexture>().mainTexture = TimeUpGameovertexture;
					gameoverpage.GetComponent<UITexture>().depth = 6;
					gameoverpage.transform.localPosition = Vector3.Lerp(gameoverpage.transform.localPosition, new Vector3(0f, 60f, 0f), 5f * Time.deltaTime);
					if (gamePlayGui_Script.instance.oneTimeFB)
					{
						gamePlayGui_Script.instance.FbShare = true;
						gamePlayGui_Script.instance.oneTimeFB = false;
					}
					if (!gamePlayGui_Script.IsOneTimBest)
					{
						Timer_Player.instance.BestSurvivalScore_Check();
						Timer_Player.DullEffectOnpopup = true;
						gamePlayGui_Script.IsOneTimBest = true;
					}
					StarBoy.isfinish = true;
					GamePlayGUI.dullEffectBg.SetActive(true);
					GamePlayGUI.dullBgForMarketPage.GetComponent<UITexture>().depth = 1;
					gamePlayGui_Script.Survival_Over = true;
					gamePlayGui_Script.gameover = true;
					gamePlayGui_Script.enemy_stop = true;
					PauseScr.chara_control = 0f;
					En_Spawn.stop_time = true;
					PauseScr.z_time = 0f;
					gateCloseTimer = 2f;
				}
				if (gamePlayGui_Script.enemy_stop)
				{
					All_Enemy_Spawn_Pos.gameObject.SetActive(false);
					All_Health_packs.gameObject.SetActive(false);
				}
				// Cleared at the end of each frame, but the selection that follows sets it again
				// while area_spwn.a[1] is false, so the block still runs every frame.
				isarea1 = false;
			}
			// Area 2 tidies area 1: its label, the gun image, arrow 1, isonetime1, and both gate
			// leaves back to 98 degrees. It triggers at wave 8 and disables spawn points 11 to 18.
			if (isarea2)
			{
				// Writes "Area2" to the console on every frame the area is current.
				print("Area2");
				UseArea6.gameObject.SetActive(false);
				gameoverlabel1.SetActive(false);
				GunAvalbleObj.SetActive(false);
				head_arrow.gameObject.SetActive(false);
				GateArrowAnim1.SetActive(false);
				sec_cam = false;
				isonetime1 = false;
				wooden_gate2.localEulerAngles = new Vector3(0f, 98f, 0f);
				wooden_gate21.localEulerAngles = new Vector3(0f, 98f, 0f);
				// Area 1's countdown stops because isonetime1 is cleared above; gameovertimer1
				// keeps its value.
				gameovertimer = 0f;
				if (wavecount == 8)
				{
					GamePlayGUI.IsExitForSurvive = true;
					if (GamePlayGUI.IsExitForSurvive)
					{
						survival.IsheathTime = true;
						En_Spawn.stop_time = true;
						camerasecond.gameObject.SetActive(true);
						sec_cam = true;
						nGUI_Camera.gameObject.GetComponent<Camera>().enabled = false;
						maincam.gameObject.GetComponent<Camera>().enabled = false;
						enemy_span_pos[11].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[12].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[13].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[14].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[15].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[16].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[17].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[18].GetComponent<En_Spawn>().enabled = false;
						camstoptimer2 += Time.deltaTime;
					}
				}
				// Pan from 1 to 5 s toward gaterefs3 at 10 units/s. The gate sound plays on
				// wooden_gate4, the leaf this area opens.
				if (camstoptimer2 > 1f && camstoptimer2 < 5f && iacam3)
				{
					PauseScr.chara_control = 0f;
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					camerasecond.transform.position = Vector3.MoveTowards(camerasecond.transform.position, gaterefs3.transform.position, Time.deltaTime * 10f);
					camerasecond.transform.LookAt(lookatgate3);
					OneTimeGateSound = camstoptimer2 - Time.deltaTime <= 1f;
				}
				if (OneTimeGateSound && gamePlayGui_Script.instance.sfx_Pressed_Status == 0)
				{
					wooden_gate4.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					OneTimeGateSound = false;
				}
				// Gate 4 opens between 5 and 7 s. The return phase follows at 7 s, a second
				// earlier than in areas 0 and 1.
				if (camstoptimer2 > 5f && camstoptimer2 < 7f && isgate2)
				{
					wooden_gate4.transform.rotation = Quaternion.Slerp(wooden_gate4.transform.rotation, to4.transform.rotation, Time.deltaTime * 2f);
				}
				if (camstoptimer2 > 7f)
				{
					nGUI_Camera.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.transform.position = Vector3.Lerp(camerasecond.transform.position, maincam.transform.position, Time.deltaTime * 2f);
					camerasecond.localEulerAngles = new Vector3(maincam.transform.localRotation.x, maincam.transform.localRotation.y, maincam.transform.localRotation.z);
				}
				if (camstoptimer2 > 9f)
				{
					survival.IsheathTime = false;
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					sec_cam = false;
				}
				// Pinned at 10. The countdown starts here, one second after the main camera is
				// restored at 9 s.
				if (camstoptimer2 > 10f)
				{
					isonetime2 = true;
					camstoptimer2 = 10f;
				}
				if (isonetime2 && !GamePlayGUI.isStopTimer && !GamePlayGUI.ExitLevelPressed && !gamePlayGui_Script.IsSave)
				{
					head_arrow.gameObject.SetActive(true);
					head_arrow.transform.LookAt(lookatgate3);
					GateArrowAnim2.SetActive(true);
					GateArrowAnim2.GetComponent<Animation>().Play();
					iacam3 = false;
					PauseScr.chara_control = 1f;
					En_Spawn.stop_time = false;
					GamePlayGUI.IsExitForSurvive = false;
					gameoverlabel2.GetComponent<UILabel>().enabled = true;
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					gameovertimer2 -= Time.deltaTime;
					gameoverlabel2.GetComponent<UILabel>().text = string.Empty + (int)gameovertimer2;
				}
				// Uses a strict < 0, unlike the <= 0 of areas 0 and 1. Once the timer is pinned at
				// 0, the next counting frame subtracts deltaTime and takes it below zero again, so
				// this branch still fires every frame.
				if (gameovertimer2 < 0f)
				{
					gateCloseTimer += Time.deltaTime;
					wooden_gate4.transform.rotation = Quaternion.Lerp(wooden_gate4.transform.rotation, Rto4.transform.rotation, Time.deltaTime * 50f);
					gameoverlabel2.GetComponent<UILabel>().text = string.Empty;
					gameovertimer2 = 0f;
					GamePlayGUI.ScoreUpdate();
				}
				// Game over for area 2 once gateCloseTimer passes 3 s; it writes survival.timer2.
				if (gateCloseTimer > 3f && !gamePlayGui_Script.IsSave && !gamePlayGui_Script.IsBack)
				{
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					Ray_cast.survival_timeup = true;
					gamePlayGui_Script.instance.oneTimeFB = true;
					survival.timer2 = 1300f;
					GamePlayGUI.Survival_gameoverpageTitle.text = "TIME UP";
					gameoverpage.SetActive(true);
					gameoverpage.GetComponent<UITexture>().mainTexture = TimeUpGameovertexture;
					gameoverpage.GetComponent<UITexture>().depth = 6;
					gameoverpage.transform.localPosition = Vector3.Lerp(gameoverpage.transform.localPosition, new Vector3(0f, 60f, 0f), 5f * Time.deltaTime);
					if (gamePlayGui_Script.instance.oneTimeFB)
					{
						gamePlayGui_Script.instance.FbShare = true;
						gamePlayGui_Script.instance.oneTimeFB = false;
					}
					if (!gamePlayGui_Script.IsOneTimBest)
					{
						Timer_Player.instance.BestSurvivalScore_Check();
						Timer_Player.DullEffectOnpopup = true;
						gamePlayGui_Script.IsOneTimBest = true;
					}
					StarBoy.isfinish = true;
					GamePlayGUI.dullEffectBg.SetActive(true);
					GamePlayGUI.dullBgForMarketPage.GetComponent<UITexture>().depth = 1;
					gamePlayGui_Script.Survival_Over = true;
					gamePlayGui_Script.gameover = true;
					gamePlayGui_Script.enemy_stop = true;
					PauseScr.chara_control = 0f;
					En_Spawn.stop_time = true;
					PauseScr.z_time = 0f;
					gateCloseTimer = 3f;
				}
				if (gamePlayGui_Script.enemy_stop)
				{
					All_Enemy_Spawn_Pos.gameObject.SetActive(false);
					All_Health_packs.gameObject.SetActive(false);
				}
			}
			// Area 3 tidies area 2: the label text, arrow 2, isonetime2, gameovertimer2, and gate
			// 4 back toward Rto4. It shows the second gun image. Its cinematic triggers at wave 12
			// and disables spawn points 19 to 26.
			if (isarea3)
			{
				UseArea7.gameObject.SetActive(false);
				gameoverlabel2.GetComponent<UILabel>().text = string.Empty;
				GunAvalbleObj1.SetActive(true);
				GunAvalbleObj1.GetComponent<UITexture>().alpha -= 0.006f;
				head_arrow.gameObject.SetActive(false);
				GateArrowAnim2.SetActive(false);
				sec_cam = false;
				isonetime2 = false;
				gameovertimer2 = 0f;
				wooden_gate4.transform.rotation = Quaternion.Lerp(wooden_gate4.transform.rotation, Rto4.transform.rotation, Time.deltaTime * 50f);
				if (wavecount == 12)
				{
					GamePlayGUI.IsExitForSurvive = true;
					if (GamePlayGUI.IsExitForSurvive)
					{
						survival.IsheathTime = true;
						En_Spawn.stop_time = true;
						camerasecond.gameObject.SetActive(true);
						sec_cam = true;
						maincam.gameObject.GetComponent<Camera>().enabled = false;
						nGUI_Camera.gameObject.GetComponent<Camera>().enabled = false;
						enemy_span_pos[19].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[20].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[21].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[22].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[23].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[24].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[25].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[26].GetComponent<En_Spawn>().enabled = false;
						camstoptimer3 += Time.deltaTime;
					}
				}
				// Pan toward gaterefs4 at 10 units/s. wooden_gate5 opens from 5 to 7 s under
				// isgate3, and the remaining timings match area 2.
				if (camstoptimer3 > 1f && camstoptimer3 < 5f && iacam4)
				{
					PauseScr.chara_control = 0f;
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					camerasecond.transform.position = Vector3.MoveTowards(camerasecond.transform.position, gaterefs4.transform.position, Time.deltaTime * 10f);
					camerasecond.transform.LookAt(lookatgate4);
					OneTimeGateSound = camstoptimer3 - Time.deltaTime <= 1f;
				}
				if (OneTimeGateSound && gamePlayGui_Script.instance.sfx_Pressed_Status == 0)
				{
					wooden_gate5.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					OneTimeGateSound = false;
				}
				if (camstoptimer3 > 5f && camstoptimer3 < 7f && isgate3)
				{
					wooden_gate5.transform.rotation = Quaternion.Slerp(wooden_gate5.rotation, to5.rotation, Time.deltaTime * 2f);
				}
				if (camstoptimer3 > 7f)
				{
					nGUI_Camera.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.transform.position = Vector3.Lerp(camerasecond.transform.position, maincam.transform.position, Time.deltaTime * 2f);
					camerasecond.localEulerAngles = new Vector3(maincam.transform.localRotation.x, maincam.transform.localRotation.y, maincam.transform.localRotation.z);
				}
				if (camstoptimer3 > 9f)
				{
					survival.IsheathTime = false;
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					sec_cam = false;
				}
				if (camstoptimer3 > 10f)
				{
					isonetime3 = true;
					camstoptimer3 = 10f;
				}
				if (isonetime3 && !GamePlayGUI.isStopTimer && !GamePlayGUI.ExitLevelPressed && !gamePlayGui_Script.IsSave)
				{
					head_arrow.gameObject.SetActive(true);
					head_arrow.transform.LookAt(lookatgate4);
					GateArrowAnim3.SetActive(true);
					GateArrowAnim3.GetComponent<Animation>().Play();
					iacam4 = false;
					PauseScr.chara_control = 1f;
					En_Spawn.stop_time = false;
					GamePlayGUI.IsExitForSurvive = false;
					gameoverlabel3.GetComponent<UILabel>().enabled = true;
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					gameovertimer3 -= Time.deltaTime;
					gameoverlabel3.GetComponent<UILabel>().text = string.Empty + (int)gameovertimer3;
				}
				// Close path for area 3. Gate 5 turns toward Rto5, and game over follows once
				// gateCloseTimer passes 4 s.
				if (gameovertimer3 < 0f)
				{
					gateCloseTimer += Time.deltaTime;
					wooden_gate5.transform.rotation = Quaternion.Lerp(wooden_gate5.transform.rotation, Rto5.transform.rotation, Time.deltaTime * 50f);
					gameoverlabel3.GetComponent<UILabel>().text = string.Empty;
					gameovertimer3 = 0f;
					GamePlayGUI.ScoreUpdate();
				}
				if (gateCloseTimer > 4f && !gamePlayGui_Script.IsSave && !gamePlayGui_Script.IsBack)
				{
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					Ray_cast.survival_timeup = true;
					gamePlayGui_Script.instance.oneTimeFB = true;
					survival.timer3 = 1300f;
					GamePlayGUI.Survival_gameoverpageTitle.text = "TIME UP";
					gameoverpage.SetActive(true);
					gameoverpage.GetComponent<UITexture>().mainTexture = TimeUpGameovertexture;
					gameoverpage.GetComponent<UITexture>().depth = 6;
					gameoverpage.transform.localPosition = Vector3.Lerp(gameoverpage.transform.localPosition, new Vector3(0f, 60f, 0f), 5f * Time.deltaTime);
					if (gamePlayGui_Script.instance.oneTimeFB)
					{
						gamePlayGui_Script.instance.FbShare = true;
						gamePlayGui_Script.instance.oneTimeFB = false;
					}
					if (!gamePlayGui_Script.IsOneTimBest)
					{
						Timer_Player.instance.BestSurvivalScore_Check();
						Timer_Player.DullEffectOnpopup = true;
						gamePlayGui_Script.IsOneTimBest = true;
					}
					StarBoy.isfinish = true;
					GamePlayGUI.dullEffectBg.SetActive(true);
					GamePlayGUI.dullBgForMarketPage.GetComponent<UITexture>().depth = 1;
					gamePlayGui_Script.Survival_Over = true;
					gamePlayGui_Script.gameover = true;
					gamePlayGui_Script.enemy_stop = true;
					PauseScr.chara_control = 0f;
					En_Spawn.stop_time = true;
					PauseScr.z_time = 0f;
					gateCloseTimer = 4f;
				}
				if (gamePlayGui_Script.enemy_stop)
				{
					All_Enemy_Spawn_Pos.gameObject.SetActive(false);
					All_Health_packs.gameObject.SetActive(false);
				}
			}
			// Area 4 tidies area 3 and also clears isarea3 directly. It hides UseArea1 and shows
			// UseArea5. It triggers at wave 15 and disables spawn points 27 to 34, the last slice
			// of the array.
			if (isarea4)
			{
				isarea3 = false;
				sec_cam = false;
				isonetime3 = false;
				gameoverlabel3.GetComponent<UILabel>().text = string.Empty;
				GunAvalbleObj2.SetActive(true);
				GunAvalbleObj2.GetComponent<UITexture>().alpha -= 0.006f;
				head_arrow.gameObject.SetActive(false);
				GateArrowAnim3.SetActive(false);
				UseArea1.gameObject.SetActive(false);
				UseArea5.gameObject.SetActive(true);
				wooden_gate5.transform.rotation = Quaternion.Lerp(wooden_gate5.transform.rotation, Rto5.transform.rotation, Time.deltaTime * 50f);
				gameovertimer3 = 0f;
				if (wavecount == 15)
				{
					GamePlayGUI.IsExitForSurvive = true;
					if (GamePlayGUI.IsExitForSurvive)
					{
						survival.IsheathTime = true;
						En_Spawn.stop_time = true;
						camerasecond.gameObject.SetActive(true);
						sec_cam = true;
						maincam.gameObject.GetComponent<Camera>().enabled = false;
						nGUI_Camera.gameObject.GetComponent<Camera>().enabled = false;
						enemy_span_pos[27].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[28].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[29].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[30].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[31].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[32].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[33].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[34].GetComponent<En_Spawn>().enabled = false;
						camstoptimer4 += Time.deltaTime;
					}
				}
				// The slowest pan, 8 units/s toward gaterefs5. Gate 6 opens from 5 to 7 s under
				// isgate4.
				if (camstoptimer4 > 1f && camstoptimer4 < 5f && iacam5)
				{
					PauseScr.chara_control = 0f;
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					camerasecond.transform.position = Vector3.MoveTowards(camerasecond.transform.position, gaterefs5.transform.position, Time.deltaTime * 8f);
					camerasecond.transform.LookAt(lookatgate5);
					OneTimeGateSound = camstoptimer4 - Time.deltaTime <= 1f;
				}
				if (OneTimeGateSound && gamePlayGui_Script.instance.sfx_Pressed_Status == 0)
				{
					wooden_gate6.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					OneTimeGateSound = false;
				}
				if (camstoptimer4 > 5f && camstoptimer4 < 7f && isgate4)
				{
					wooden_gate6.transform.rotation = Quaternion.Slerp(wooden_gate6.rotation, to6.rotation, Time.deltaTime * 2f);
				}
				if (camstoptimer4 > 7f)
				{
					nGUI_Camera.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.transform.position = Vector3.Lerp(camerasecond.transform.position, maincam.transform.position, Time.deltaTime * 2f);
					camerasecond.localEulerAngles = new Vector3(maincam.transform.localRotation.x, maincam.transform.localRotation.y, maincam.transform.localRotation.z);
				}
				if (camstoptimer4 > 9f)
				{
					survival.IsheathTime = false;
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					sec_cam = false;
				}
				if (camstoptimer4 > 10f)
				{
					isonetime4 = true;
					camstoptimer4 = 10f;
				}
				// Area 4's countdown uses gameoverlabel4 and GateArrowAnim4 and aims the head
				// arrow at lookatgate5. Its game over follows once gateCloseTimer passes 5 s.
				if (isonetime4 && !GamePlayGUI.isStopTimer && !GamePlayGUI.ExitLevelPressed && !gamePlayGui_Script.IsSave)
				{
					head_arrow.gameObject.SetActive(true);
					head_arrow.transform.LookAt(lookatgate5);
					GateArrowAnim4.SetActive(true);
					GateArrowAnim4.GetComponent<Animation>().Play();
					iacam5 = false;
					PauseScr.chara_control = 1f;
					En_Spawn.stop_time = false;
					GamePlayGUI.IsExitForSurvive = false;
					gameoverlabel4.GetComponent<UILabel>().enabled = true;
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					gameovertimer4 -= Time.deltaTime;
					gameoverlabel4.GetComponent<UILabel>().text = string.Empty + (int)gameovertimer4;
				}
				if (gameovertimer4 < 0f)
				{
					gateCloseTimer += Time.deltaTime;
					wooden_gate6.transform.rotation = Quaternion.Lerp(wooden_gate6.transform.rotation, Rto6.transform.rotation, Time.deltaTime * 50f);
					gameoverlabel4.GetComponent<UILabel>().text = string.Empty;
					gameovertimer4 = 0f;
					GamePlayGUI.ScoreUpdate();
				}
				if (gateCloseTimer > 5f && !gamePlayGui_Script.IsSave && !gamePlayGui_Script.IsBack)
				{
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					Ray_cast.survival_timeup = true;
					gamePlayGui_Script.instance.oneTimeFB = true;
					survival.timer4 = 1300f;
					GamePlayGUI.Survival_gameoverpageTitle.text = "TIME UP";
					gameoverpage.SetActive(true);
					gameoverpage.GetComponent<UITexture>().mainTexture = TimeUpGameovertexture;
					gameoverpage.GetComponent<UITexture>().depth = 6;
					gameoverpage.transform.localPosition = Vector3.Lerp(gameoverpage.transform.localPosition, new Vector3(0f, 60f, 0f), 5f * Time.deltaTime);
					if (gamePlayGui_Script.instance.oneTimeFB)
					{
						gamePlayGui_Script.instance.FbShare = true;
						gamePlayGui_Script.instance.oneTimeFB = false;
					}
					if (!gamePlayGui_Script.IsOneTimBest)
					{
						Timer_Player.instance.BestSurvivalScore_Check();
						Timer_Player.DullEffectOnpopup = true;
						gamePlayGui_Script.IsOneTimBest = true;
					}
					StarBoy.isfinish = true;
					GamePlayGUI.dullEffectBg.SetActive(true);
					GamePlayGUI.dullBgForMarketPage.GetComponent<UITexture>().depth = 1;
					gamePlayGui_Script.Survival_Over = true;
					gamePlayGui_Script.gameover = true;
					gamePlayGui_Script.enemy_stop = true;
					PauseScr.chara_control = 0f;
					En_Spawn.stop_time = false;
					PauseScr.z_time = 0f;
					gateCloseTimer = 5f;
				}
				if (gamePlayGui_Script.enemy_stop)
				{
					All_Enemy_Spawn_Pos.gameObject.SetActive(false);
					All_Health_packs.gameObject.SetActive(false);
				}
			}
			// Area 5 returns to gate 2. It tidies area 4, hides UseArea2 and shows UseArea6. At
			// wave 18 it reuses area 1's spawn slice 3 to 10, pan target, gate leaves and arrow.
			if (isarea5)
			{
				// UseArea1 is hidden here only when Debug_Waves.Debugg is set; area 4's block
				// already hides it while area 4 is current.
				if (Debug_Waves.Debugg)
				{
					UseArea1.SetActive(false);
				}
				UseArea2.gameObject.SetActive(false);
				UseArea6.gameObject.SetActive(true);
				gameoverlabel4.GetComponent<UILabel>().text = string.Empty;
				isarea4 = false;
				head_arrow.gameObject.SetActive(false);
				GateArrowAnim4.SetActive(false);
				sec_cam = false;
				isonetime4 = false;
				wooden_gate6.transform.rotation = Quaternion.Lerp(wooden_gate6.transform.rotation, Rto6.transform.rotation, Time.deltaTime * 50f);
				if (wavecount == 18)
				{
					GamePlayGUI.IsExitForSurvive = true;
					if (GamePlayGUI.IsExitForSurvive)
					{
						survival.IsheathTime = true;
						En_Spawn.stop_time = true;
						camerasecond.gameObject.SetActive(true);
						sec_cam = true;
						maincam.gameObject.GetComponent<Camera>().enabled = false;
						nGUI_Camera.gameObject.GetComponent<Camera>().enabled = false;
						enemy_span_pos[3].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[4].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[5].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[6].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[7].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[8].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[9].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[10].GetComponent<En_Spawn>().enabled = false;
						camstoptimer5 += Time.deltaTime;
					}
				}
				// Pan 1 to 5 s at 12 units/s. The gate opens from 5 to 8 s, but the return phase
				// waits until 9 s, leaving a second in which the camera does not move.
				if (camstoptimer5 > 1f && camstoptimer5 < 5f && iacam6)
				{
					PauseScr.chara_control = 0f;
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					camerasecond.transform.position = Vector3.MoveTowards(camerasecond.transform.position, gaterefs2.transform.position, Time.deltaTime * 12f);
					camerasecond.transform.LookAt(lookatgate2);
					OneTimeGateSound = camstoptimer5 - Time.deltaTime <= 1f;
				}
				if (OneTimeGateSound && gamePlayGui_Script.instance.sfx_Pressed_Status == 0)
				{
					wooden_gate2.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					OneTimeGateSound = false;
				}
				if (camstoptimer5 > 5f && camstoptimer5 < 8f && isgate5)
				{
					wooden_gate2.transform.rotation = Quaternion.Slerp(wooden_gate2.rotation, to2.rotation, Time.deltaTime * 2f);
					wooden_gate21.transform.rotation = Quaternion.Slerp(wooden_gate21.rotation, to21.rotation, Time.deltaTime * 2f);
				}
				if (camstoptimer5 > 9f)
				{
					nGUI_Camera.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.transform.position = Vector3.Lerp(camerasecond.transform.position, maincam.transform.position, Time.deltaTime * 2f);
					camerasecond.localEulerAngles = new Vector3(maincam.transform.localRotation.x, maincam.transform.localRotation.y, maincam.transform.localRotation.z);
				}
				// The main camera returns at 11 s and the countdown starts at 12 s. Only area 0
				// hands control back later.
				if (camstoptimer5 > 11f)
				{
					survival.IsheathTime = false;
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					sec_cam = false;
				}
				if (camstoptimer5 > 12f)
				{
					isonetime5 = true;
					camstoptimer5 = 12f;
				}
				// Area 5's countdown plays GateArrowAnim1 and points the head arrow at
				// lookatgate2, as area 1's does.
				if (isonetime5 && !GamePlayGUI.isStopTimer && !GamePlayGUI.ExitLevelPressed && !gamePlayGui_Script.IsSave)
				{
					head_arrow.gameObject.SetActive(true);
					head_arrow.transform.LookAt(lookatgate2);
					GateArrowAnim1.SetActive(true);
					GateArrowAnim1.GetComponent<Animation>().Play();
					iacam6 = false;
					PauseScr.chara_control = 1f;
					En_Spawn.stop_time = false;
					GamePlayGUI.IsExitForSurvive = false;
					gameoverlabel5.GetComponent<UILabel>().enabled = true;
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					gameovertimer5 -= Time.deltaTime;
					gameoverlabel5.GetComponent<UILabel>().text = string.Empty + (int)gameovertimer5;
				}
				if (gameovertimer5 < 0f)
				{
					gateCloseTimer += Time.deltaTime;
					// Closes leaves 2 and 21 with the same direct 98-degree yaw as area 1.
					wooden_gate2.localEulerAngles = new Vector3(0f, 98f, 0f);
					wooden_gate21.localEulerAngles = new Vector3(0f, 98f, 0f);
					gameoverlabel5.GetComponent<UILabel>().text = string.Empty;
					gameovertimer5 = 0f;
					GamePlayGUI.ScoreUpdate();
				}
				// Game over for area 5 once gateCloseTimer passes 6 s; it writes survival.timer5.
				if (gateCloseTimer > 6f && !gamePlayGui_Script.IsSave && !gamePlayGui_Script.IsBack)
				{
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					Ray_cast.survival_timeup = true;
					gamePlayGui_Script.instance.oneTimeFB = true;
					survival.timer5 = 1300f;
					GamePlayGUI.Survival_gameoverpageTitle.text = "TIME UP";
					gameoverpage.SetActive(true);
					gameoverpage.GetComponent<UITexture>().mainTexture = TimeUpGameovertexture;
					gameoverpage.GetComponent<UITexture>().depth = 6;
					gameoverpage.transform.localPosition = Vector3.Lerp(gameoverpage.transform.localPosition, new Vector3(0f, 60f, 0f), 5f * Time.deltaTime);
					if (gamePlayGui_Script.instance.oneTimeFB)
					{
						gamePlayGui_Script.instance.FbShare = true;
						gamePlayGui_Script.instance.oneTimeFB = false;
					}
					if (!gamePlayGui_Script.IsOneTimBest)
					{
						Timer_Player.instance.BestSurvivalScore_Check();
						Timer_Player.DullEffectOnpopup = true;
						gamePlayGui_Script.IsOneTimBest = true;
					}
					StarBoy.isfinish = true;
					GamePlayGUI.dullEffectBg.SetActive(true);
					GamePlayGUI.dullBgForMarketPage.GetComponent<UITexture>().depth = 1;
					gamePlayGui_Script.Survival_Over = true;
					gamePlayGui_Script.gameover = true;
					gamePlayGui_Script.enemy_stop = true;
					PauseScr.chara_control = 0f;
					En_Spawn.stop_time = true;
					PauseScr.z_time = 0f;
					gateCloseTimer = 6f;
				}
				if (gamePlayGui_Script.enemy_stop)
				{
					All_Enemy_Spawn_Pos.gameObject.SetActive(false);
					All_Health_packs.gameObject.SetActive(false);
				}
			}
			// Area 6 returns to gate 4. It tidies area 5, hides UseArea3 and shows UseArea7. At
			// wave 20 it reuses area 2's spawn slice 11 to 18, pan target and arrow, but pans at
			// 12 units/s instead of 10.
			if (isarea6)
			{
				UseArea3.gameObject.SetActive(false);
				UseArea7.gameObject.SetActive(true);
				// UseArea2 is hidden here only when Debug_Waves.Debugg is set; area 5's block
				// already hides it while area 5 is current.
				if (Debug_Waves.Debugg)
				{
					UseArea2.SetActive(false);
				}
				gameoverlabel5.GetComponent<UILabel>().text = string.Empty;
				head_arrow.gameObject.SetActive(false);
				GateArrowAnim1.SetActive(false);
				sec_cam = false;
				isonetime5 = false;
				wooden_gate2.localEulerAngles = new Vector3(0f, 98f, 0f);
				wooden_gate21.localEulerAngles = new Vector3(0f, 98f, 0f);
				if (wavecount == 20)
				{
					GamePlayGUI.IsExitForSurvive = true;
					if (GamePlayGUI.IsExitForSurvive)
					{
						survival.IsheathTime = true;
						En_Spawn.stop_time = true;
						camerasecond.gameObject.SetActive(true);
						sec_cam = true;
						maincam.gameObject.GetComponent<Camera>().enabled = false;
						nGUI_Camera.gameObject.GetComponent<Camera>().enabled = false;
						enemy_span_pos[11].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[12].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[13].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[14].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[15].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[16].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[17].GetComponent<En_Spawn>().enabled = false;
						enemy_span_pos[18].GetComponent<En_Spawn>().enabled = false;
						camstoptimer6 += Time.deltaTime;
					}
				}
				if (camstoptimer6 > 1f && camstoptimer6 < 5f && iacam7)
				{
					PauseScr.chara_control = 0f;
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					camerasecond.transform.position = Vector3.MoveTowards(camerasecond.transform.position, gaterefs3.transform.position, Time.deltaTime * 12f);
					camerasecond.transform.LookAt(lookatgate3);
					OneTimeGateSound = camstoptimer6 - Time.deltaTime <= 1f;
				}
				if (OneTimeGateSound && gamePlayGui_Script.instance.sfx_Pressed_Status == 0)
				{
					wooden_gate4.GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
					OneTimeGateSound = false;
				}
				if (camstoptimer6 > 5f && camstoptimer6 < 7f && isgate6)
				{
					wooden_gate4.transform.rotation = Quaternion.Slerp(wooden_gate4.transform.rotation, to4.transform.rotation, Time.deltaTime * 2f);
				}
				// The return starts at 7 s and the main camera comes back at 9 s, as in area 2,
				// but the countdown waits until 12 s. Between 9 and 12 s the main camera is live
				// while PauseScr.chara_control, zeroed during the pan, is still 0.
				if (camstoptimer6 > 7f)
				{
					nGUI_Camera.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.transform.position = Vector3.Lerp(camerasecond.transform.position, maincam.transform.position, Time.deltaTime * 2f);
					camerasecond.localEulerAngles = new Vector3(maincam.transform.localRotation.x, maincam.transform.localRotation.y, maincam.transform.localRotation.z);
				}
				if (camstoptimer6 > 9f)
				{
					survival.IsheathTime = false;
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					sec_cam = false;
				}
				if (camstoptimer6 > 12f)
				{
					isonetime6 = true;
					camstoptimer6 = 12f;
				}
				if (isonetime6 && !GamePlayGUI.isStopTimer && !GamePlayGUI.ExitLevelPressed && !gamePlayGui_Script.IsSave)
				{
					head_arrow.gameObject.SetActive(true);
					head_arrow.transform.LookAt(lookatgate3);
					GateArrowAnim2.SetActive(true);
					GateArrowAnim2.GetComponent<Animation>().Play();
					iacam7 = false;
					PauseScr.chara_control = 1f;
					En_Spawn.stop_time = false;
					gameoverlabel6.GetComponent<UILabel>().enabled = true;
					GamePlayGUI.IsExitForSurvive = false;
					maincam.gameObject.GetComponent<Camera>().enabled = true;
					camerasecond.gameObject.SetActive(false);
					gameovertimer6 -= Time.deltaTime;
					gameoverlabel6.GetComponent<UILabel>().text = string.Empty + (int)gameovertimer6;
				}
				if (gameovertimer6 < 0f)
				{
					gateCloseTimer += Time.deltaTime;
					wooden_gate4.transform.rotation = Quaternion.Lerp(wooden_gate4.transform.rotation, Rto4.transform.rotation, Time.deltaTime * 50f);
					gameoverlabel6.GetComponent<UILabel>().text = string.Empty;
					gameovertimer6 = 0f;
					GamePlayGUI.ScoreUpdate();
				}
				// Game over for area 6 once gateCloseTimer passes 7 s, the highest threshold; it
				// writes survival.timer6.
				if (gateCloseTimer > 7f && !gamePlayGui_Script.IsSave && !gamePlayGui_Script.IsBack)
				{
					zombie_anim.SetBool("ZBShoot", false);
					zombie_anim.SetBool("ZBwalkShoot", false);
					zombie_anim.SetBool("ZDwalk", false);
					zombie_anim.SetBool("ZDwalkShoot", false);
					zombie_anim.SetBool("ZDShoot", false);
					zombie_anim.SetBool("ZHitAttack1", false);
					zombie_anim.SetBool("ZHitAttack2", false);
					zombie_anim.SetBool("ZHitAttack3", false);
					zombie_anim.SetBool("ZDeath", false);
					zombie_anim.SetBool("ZDReloadGun", false);
					zombie_anim.SetBool("ZDReloadWalk", false);
					zombie_anim.SetBool("ZD_Right_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkShoot", false);
					zombie_anim.SetBool("ZD_Left_WalkReload", false);
					zombie_anim.SetBool("ZD_Right_WalkReload", false);
					zombie_anim.SetBool("ZCeleb", false);
					zombie_anim.SetBool("ZDIdle", true);
					Ray_cast.survival_timeup = true;
					gamePlayGui_Script.instance.oneTimeFB = true;
					survival.timer6 = 1300f;
					GamePlayGUI.Survival_gameoverpageTitle.text = "TIME UP";
					gameoverpage.SetActive(true);
					gameoverpage.GetComponent<UITexture>().mainTexture = TimeUpGameovertexture;
					gameoverpage.GetComponent<UITexture>().depth = 6;
					gameoverpage.transform.localPosition = Vector3.Lerp(gameoverpage.transform.localPosition, new Vector3(0f, 60f, 0f), 5f * Time.deltaTime);
					if (gamePlayGui_Script.instance.oneTimeFB)
					{
						gamePlayGui_Script.instance.FbShare = true;
						gamePlayGui_Script.instance.oneTimeFB = false;
					}
					if (!gamePlayGui_Script.IsOneTimBest)
					{
						Timer_Player.instance.BestSurvivalScore_Check();
						Timer_Player.DullEffectOnpopup = true;
						gamePlayGui_Script.IsOneTimBest = true;
					}
					StarBoy.isfinish = true;
					GamePlayGUI.dullEffectBg.SetActive(true);
					GamePlayGUI.dullBgForMarketPage.GetComponent<UITexture>().depth = 1;
					gamePlayGui_Script.Survival_Over = true;
					gamePlayGui_Script.gameover = true;
					gamePlayGui_Script.enemy_stop = true;
					PauseScr.chara_control = 0f;
					En_Spawn.stop_time = true;
					PauseScr.z_time = 0f;
					gateCloseTimer = 7f;
				}
				if (gamePlayGui_Script.enemy_stop)
				{
					All_Enemy_Spawn_Pos.gameObject.SetActive(false);
					All_Health_packs.gameObject.SetActive(false);
				}
			}
			// Area 7 has no cinematic or countdown of its own. On every frame it only tidies area
			// 6: the label, arrow 2, isonetime6, gameovertimer6 and gate 4 back toward Rto4. It
			// also clears isarea3 and isarea6.
			if (isarea7)
			{
				if (Debug_Waves.Debugg)
				{
					UseArea3.SetActive(false);
				}
				isarea3 = false;
				gameoverlabel6.GetComponent<UILabel>().text = string.Empty;
				isarea6 = false;
				head_arrow.gameObject.SetActive(false);
				GateArrowAnim2.SetActive(false);
				sec_cam = false;
				isonetime6 = false;
				wooden_gate4.transform.rotation = Quaternion.Lerp(wooden_gate4.transform.rotation, Rto4.transform.rotation, Time.deltaTime * 50f);
				gameovertimer6 = 0f;
			}
		}
		// Outside world 3 the selection is skipped entirely, so the isarea flags keep whatever
		// values they already hold.
		if (Ray_cast.world != 3)
		{
			return;
		}
		// The selection takes the first false entry of area_spwn.a in index order. For example,
		// with a = {true, true, false, ...} area 2 is chosen whatever the later entries hold.
		if (!area_spwn.a[0])
		{
			isarea0 = true;
			isarea1 = false;
			isarea2 = false;
			isarea3 = false;
			isarea4 = false;
			isarea5 = false;
			isarea6 = false;
			isarea7 = false;
			change_area = false;
		}
		else if (!area_spwn.a[1])
		{
			// The only branch that leaves change_area untouched.
			isarea0 = false;
			isarea1 = true;
			isarea2 = false;
			isarea3 = false;
			isarea4 = false;
			isarea5 = false;
			isarea6 = false;
			isarea7 = false;
		}
		else if (!area_spwn.a[2])
		{
			isarea2 = true;
			isarea0 = false;
			isarea1 = false;
			isarea7 = false;
			isarea6 = false;
			isarea5 = false;
			isarea4 = false;
			isarea3 = false;
			change_area = false;
		}
		else if (!area_spwn.a[3])
		{
			isarea3 = true;
			isarea0 = false;
			isarea1 = false;
			isarea2 = false;
			isarea7 = false;
			isarea6 = false;
			isarea5 = false;
			isarea4 = false;
			change_area = false;
		}
		else if (!area_spwn.a[4])
		{
			isarea4 = true;
			isarea0 = false;
			isarea1 = false;
			isarea2 = false;
			isarea3 = false;
			isarea7 = false;
			isarea6 = false;
			isarea5 = false;
			change_area = false;
		}
		else if (!area_spwn.a[5])
		{
			isarea5 = true;
			isarea0 = false;
			isarea1 = false;
			isarea2 = false;
			isarea3 = false;
			isarea4 = false;
			isarea7 = false;
			isarea6 = false;
			change_area = false;
		}
		else if (!area_spwn.a[6])
		{
			isarea6 = true;
			isarea2 = false;
			isarea1 = false;
			isarea0 = false;
			isarea3 = false;
			isarea4 = false;
			isarea5 = false;
			isarea7 = false;
			change_area = false;
		}
		else if (!area_spwn.a[7])
		{
			// Reached only when a[0] to a[6] are all true. If a[7] is true as well, none of the
			// branches runs.
			isarea7 = true;
			isarea2 = false;
			isarea1 = false;
			isarea0 = false;
			isarea3 = false;
			isarea4 = false;
			isarea5 = false;
			isarea6 = false;
			change_area = false;
		}
	}

	public void resetlookcam(GameObject lookatcam)
	{
	}
}
