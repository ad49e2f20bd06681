/*
 * Tracks 39 indexed achievements, each unlocked when its own condition on values saved in
 * PlayerPrefs holds and then reported to a play service by its index. Awake registers the static
 * Instance and keeps the object across scene loads. Start sizes two flag arrays and fills them
 * from prefs, so no check may run before Start. AllAchivCall reloads the flags and runs every
 * check in index order. A check does nothing when its index's submit flag is set; otherwise an
 * index already unlocked locally is reported again, and a locked one is unlocked and reported once
 * its condition passes.
 */
using UnityEngine;

public class AchievementsScript : MonoBehaviour {
	
	/// <summary>
	/// Set in Awake to whichever instance wakes last.
	/// </summary>
	public static AchievementsScript Instance;

	public LoadAchiements achvmnt_List;

	public UILabel OneTimelable;

	private int Tot_StarCount;

	private int TotAchievements;
	/// <summary>
	/// Unlock flags by index, loaded from the key "Achievment" plus the index; a stored 1 is true,
	/// and any other value is false, including a missing key, which GetInt reads as 0.
	/// </summary>
	public bool[] Achievements;
	/// <summary>
	/// Per-index flags from the key "AchivSubmitStat_" plus the index; when one is true, the check
	/// for that index does nothing at all.
	/// </summary>
	public bool[] AchivmntsSubmit_Status;

	void Awake()
	{
		Instance = this;
		// Kept alive across scene loads so that Instance still points at a live object after a
		// level change.
		DontDestroyOnLoad (gameObject);
		// Must match the number of checks, indices 0 to 38, because both arrays and the load loop
		// use it as their length.
		TotAchievements = 39;
	}

	void Start()
	{
		// The arrays are created here, not in Awake, so AllAchivCall or any single check called
		// before Start indexes a null array and throws.
		Achievements = new bool[TotAchievements];
		AchivmntsSubmit_Status = new bool[TotAchievements];
		UpdateAchivBools_Local ();
	}

	void Update()
	{
	}

	/// <summary>
	/// Overwrites every entry of both arrays from PlayerPrefs, so any change made directly to the
	/// public arrays is replaced on the next load.
	/// </summary>
	void UpdateAchivBools_Local()
	{
		for (int i=0; i<TotAchievements; i++) 
		{
			if (PlayerPrefs.GetInt ("AchivSubmitStat_" + i) == 1) {
				AchivmntsSubmit_Status [i] = true;
			} 
			else {
				AchivmntsSubmit_Status [i] = false;
			}
			if (PlayerPrefs.GetInt ("Achievment"+i)==1) {
				Achievements[i]=true;
			}
			else
			{
				Achievements[i]=false;
			}
		}
	}

	public void AllAchivCall()
	{
		// Reloading first lets the checks see unlock and submit flags that were written since the
		// last load.
		UpdateAchivBools_Local ();
		Achievement0 ();
		Achievement1 ();
		Achievement2 ();
		Achievement3 ();
		Achievement4 ();
		Achievement5 ();
		Achievement6 ();
		Achievement7 ();
		Achievement8 ();
		Achievement9 ();
		Achievement10 ();
		Achievement11 ();
		Achievement12 ();
		Achievement13 ();
		Achievement14 ();
		Achievement15 ();
		Achievement16 ();
		Achievement17 ();
		Achievement18 ();
		Achievement19 ();
		Achievement20 ();
		Achievement21 ();
		Achievement22 ();
		Achievement23 ();
		Achievement24 ();
		Achievement25 ();
		Achievement26 ();
		Achievement27 ();
		Achievement28 ();
		Achievement29 ();
		Achievement30 ();
		Achievement31 ();
		Achievement32 ();
		Achievement33 ();
		Achievement34 ();
		Achievement35 ();
		Achievement36 ();
		Achievement37 ();
		Achievement38 ();
	}

	public void Achievement0()
	{
		if (!AchivmntsSubmit_Status [0]) {
			
			if (!Achievements [0]) {
				// Passes once the stored PreviousLevel exceeds 3: a value of 4 unlocks it, but 3
				// does not.
				if (PlayerPrefs.GetInt ("PreviousLevel") > 3) {
					SubmitAchivment (0);
				}
			} else {
				// Unlocked but not marked submitted, so it is reported again; this repeats on
				// every call until the submit flag for this index reads 1.
				SubmitAchivment (0);
			}
		}
	}

	/// <summary>
	/// The unlock flag is written first, so the unlock stays stored even if the report call that
	/// follows fails. The reload then keeps Achievements in step with prefs for the later checks in
	/// the same AllAchivCall pass. The play service receives the same array index.
	/// </summary>
	void SubmitAchivment(int AchivmntIndex)
	{
		PlayerPrefs.SetInt ("Achievment" + AchivmntIndex, 1);
		UpdateAchivBools_Local ();
		ZombieLittle_PlayService.Instance.reportAchievement (AchivmntIndex);
	}


	public void Achievement1()
	{
		if (!AchivmntsSubmit_Status [1]) {
			if (!Achievements [1]) {

				if (PlayerPrefs.GetInt ("Level5_withLeoCap") == 1) {
					SubmitAchivment (1);
				}
			} else {
				SubmitAchivment (1);
			}
		}
	}

	public void Achievement2()
	{

		if (!AchivmntsSubmit_Status [2]) {
			if (!Achievements [2]) {

				// Only an exact value of 5 passes; a count of 4 or 6 does not.
				if (PlayerPrefs.GetInt ("Achvmnt2_die") == 5) {
					SubmitAchivment (2);
				}
			} else {
				SubmitAchivment (2);
			}
		}
	}

	public void Achievement3()
	{
		if (!AchivmntsSubmit_Status [3]) {
			if (!Achievements [3]) {

				// The target comes from static_Constants.instance and must be matched exactly, not
				// just reached; several later checks follow the same pattern with their own target
				// fields.
				if (PlayerPrefs.GetInt ("MushrromDieCount") == static_Constants.instance.mushroomDieCount) {
					SubmitAchivment (3);
				}
			} else {
				SubmitAchivment (3);
			}
		}
	}

	public void Achievement4()
	{
		if (!AchivmntsSubmit_Status [4]) {
			if (!Achievements [4]) {

				if (PlayerPrefs.GetInt ("SnailstarDieCount") == static_Constants.instance.snailDieCount) {
					SubmitAchivment (4);
				}
			} else {
				SubmitAchivment (4);
			}
		}
	}

	public void Achievement5()
	{

		if (!AchivmntsSubmit_Status [5]) {
			if (!Achievements [5]) {
				// Any stored best of 10 minutes or more passes, e.g. 10:00 or 11:05.
				if (PlayerPrefs.GetInt ("minutes_gameover") >= 10) {
					SubmitAchivment (5);
				}
			} else {
				SubmitAchivment (5);
			}
		}
	}

	public void Achievement6()
	{

		if (!AchivmntsSubmit_Status [6]) {
			if (!Achievements [6]) {

				if (PlayerPrefs.GetInt ("CrazyjalabDieCount") == static_Constants.instance.crazyDieCount) {
					SubmitAchivment (6);
				}
			} else {
				SubmitAchivment (6);
			}
		}
	}

	public void Achievement7()
	{
		if (!AchivmntsSubmit_Status [7]) {
			if (!Achievements [7]) {

				if (PlayerPrefs.GetInt ("Winlevel7_LeosHat") == 1) {
					SubmitAchivment (7);
				}
			} else {
				SubmitAchivment (7);
			}
		}
	}

	public void Achievement8()
	{
		
		if (!AchivmntsSubmit_Status [8]) {
			if (!Achievements [8]) {

				if (PlayerPrefs.GetInt ("DeadlyLevenderDieCount") == static_Constants.instance.dlDieCount) {
					SubmitAchivment (8);
				}
			} else {
				SubmitAchivment (8);
			}
		}
	}

	public void Achievement9()
	{
		if (!AchivmntsSubmit_Status [9]) {
			if (!Achievements [9]) {

				// Needs both the die-count match and upgrade_Equip0 equal to 1; either one alone
				// fails.
				if (PlayerPrefs.GetInt ("PumpkinDieCount") == static_Constants.instance.pumpkinDieCount && PlayerPrefs.GetInt ("upgrade_Equip0") == 1 ) {
					SubmitAchivment (9);
				}
			} else {
				SubmitAchivment (9);
			}
		}
	}

	public void Achievement10()
	{
		if (!AchivmntsSubmit_Status [10]) {
			if (!Achievements [10]) {

				if (PlayerPrefs.GetInt ("FlyCalabsDieCount") == static_Constants.instance.calabsDieCount) {
					SubmitAchivment (10);
				}
			} else {
				SubmitAchivment (10);
			}
		}
	}

	public void Achievement11()
	{
		if (!AchivmntsSubmit_Status [11]) {
			if (!Achievements [11]) {

				// Exact match again: a WaveDieCount of 5 passes, but 6 does not.
				if (PlayerPrefs.GetInt ("WaveDieCount") == 5) {
					SubmitAchivment (11);
				}
			} else {
				SubmitAchivment (11);
			}
		}

	}

	public void Achievement12()
	{
		if (!AchivmntsSubmit_Status [12]) {
			if (!Achievements [12]) {

				if (PlayerPrefs.GetInt ("GobinatorDieCount") == static_Constants.instance.gobiDieCount) {
					SubmitAchivment (12);
				}
			} else {
				SubmitAchivment (12);
			}
		}
	}

	public void Achievement13()
	{
		if (!AchivmntsSubmit_Status [13]) {
			if (!Achievements [13]) {

				if (PlayerPrefs.GetInt ("upgrade_Costoom_Equip6") == 1) {
					SubmitAchivment (13);
				}
			} else {
				SubmitAchivment (13);
			}
		}
	}

	public void Achievement14()
	{
		if (!AchivmntsSubmit_Status [14]) {
			if (!Achievements [14]) {

				// Shares MrOracleDieCount with Achievement37: a stored 3 passes here but not
				// there, and a stored 5 passes there but not here.
				if (PlayerPrefs.GetInt ("MrOracleDieCount") == 3) {
					SubmitAchivment (14);
				}
			} else {
				SubmitAchivment (14);
			}
		}
	}

	public void Achievement15()
	{
		
		if (!AchivmntsSubmit_Status [15]) {
			if (!Achievements [15]) {

				if (PlayerPrefs.GetInt ("CornDieCount") == static_Constants.instance.cornDieCount) {
					SubmitAchivment (15);
				}
			} else {
				SubmitAchivment (15);
			}
		}
	}

	public void Achievement16()
	{
		if (!AchivmntsSubmit_Status [16]) {
			if (!Achievements [16]) {

				// Each of levels 7, 15 and 23 must hold exactly 3; any one of them at 2 blocks the
				// unlock.
				if (PlayerPrefs.GetInt ("levelstar7") == 3 && PlayerPrefs.GetInt ("levelstar15") == 3 && PlayerPrefs.GetInt ("levelstar23") == 3) {
					SubmitAchivment (16);
				}
			} else {
				SubmitAchivment (16);
			}
		}
	}
	public void Achievement17()
	{
		if (!AchivmntsSubmit_Status [17]) {
			if (!Achievements [17]) {

				if (PlayerPrefs.GetInt ("upgrade_Costoom_Equip7") == 1) {
					SubmitAchivment (17);
				}
			} else {
				SubmitAchivment (17);
			}
		}
	}

	public void Achievement18()
	{
		
		if (!AchivmntsSubmit_Status [18]) {
			if (!Achievements [18]) {

				if (PlayerPrefs.GetInt ("WildRootDieCount") == static_Constants.instance.wildrootDieCount) {
					SubmitAchivment (18);
				}
			} else {
				SubmitAchivment (18);
			}
		}
	}

	public void Achievement19()
	{
		if (!AchivmntsSubmit_Status [19]) {
			if (!Achievements [19]) {

				if (PlayerPrefs.GetInt ("weapen_purchased2") == 1) {
					SubmitAchivment (19);
				}
			} else {
				SubmitAchivment (19);
			}
		}
	}
	public void Achievement20()
	{
		
		if (!AchivmntsSubmit_Status [20]) {
			if (!Achievements [20]) {

				// Uses >=, so any count from 30 upward passes, e.g. 30 or 45.
				if (PlayerPrefs.GetInt ("LaserKill_Count") >= 30) {
					SubmitAchivment (20);
				}
			} else {
				SubmitAchivment (20);
			}
		}
	}

	public void Achievement21()
	{
		if (!AchivmntsSubmit_Status [21]) {
			if (!Achievements [21]) {

				if (PlayerPrefs.GetInt ("killedWithMinimushrum") == 1) {
					SubmitAchivment (21);
				}
			} else {
				SubmitAchivment (21);
			}
		}
	}

	public void Achievement22() 
	{
		if (!AchivmntsSubmit_Status [22]) {
			if (!Achievements [22]) {

				if (PlayerPrefs.GetInt ("Crimpson_LeosCap") == 1) {
					SubmitAchivment (22);
				}
			} else {
				SubmitAchivment (22);
			}
		}
	}

	public void Achievement23()
	{

		if (!AchivmntsSubmit_Status [23]) {
			if (!Achievements [23]) {

				if (PlayerPrefs.GetInt ("KillDLCowboySuit") == 1) {
					SubmitAchivment (23);
				}
			} else {
				SubmitAchivment (23);
			}
		}
	}

	public void Achievement24()
	{
		
		if (!AchivmntsSubmit_Status [24]) {
			if (!Achievements [24]) {
				
				if (PlayerPrefs.GetInt ("Level25Blaster") == 1) {
					SubmitAchivment (24);
				}
			} else {
				SubmitAchivment (24);
			}
		}
	}

	public void Achievement25()
	{
		
		if (!AchivmntsSubmit_Status [25]) {
			if (!Achievements [25]) {

				if (PlayerPrefs.GetInt ("Level20Illustic") == 1) {
					SubmitAchivment (25);
				}
			} else {
				SubmitAchivment (25);
			}
		}
	}

	public void Achievement26()
	{
		if (!AchivmntsSubmit_Status [26]) {
			if (!Achievements [26]) {
				
				if (PlayerPrefs.GetInt ("SaveTuzuCarrabian") == 1) {
					SubmitAchivment (26);
				}
			} else {
				SubmitAchivment (26);
			}
		}
	}

	public void Achievement27()
	{
		if (!AchivmntsSubmit_Status [27]) {
			if (!Achievements [27]) {

				// Reads pumpkinKillCount, a different key from the PumpkinDieCount used in
				// Achievement9, though both checks also require upgrade_Equip0 to be 1.
				if (PlayerPrefs.GetInt ("pumpkinKillCount") == static_Constants.instance.pumkinKillCountWithBag && PlayerPrefs.GetInt ("upgrade_Equip0") == 1) {
					SubmitAchivment (27);
				}
			} else {
				SubmitAchivment (27);
			}
		}
	}

	public void Achievement28()
	{

		if (!AchivmntsSubmit_Status [28]) {
			if (!Achievements [28]) {

				if (PlayerPrefs.GetInt ("saveTunzuRayal") == 1) {
					SubmitAchivment (28);
				}
			} else {
				SubmitAchivment (28);
			}
		}
	}

	public void Achievement29()
	{
		if (!AchivmntsSubmit_Status [29]) {
			if (!Achievements [29]) {

				if (PlayerPrefs.GetInt ("EnemyHubMilitary") == 1) {
					SubmitAchivment (29);
				}
			} else {
				SubmitAchivment (29);
			}
		}
	}

	public void Achievement30()
	{
		if (!AchivmntsSubmit_Status [30]) {
			if (!Achievements [30]) {

				// All four keys weapen_purchased0 to weapen_purchased3 must be 1. Achievement19
				// checks weapen_purchased2 alone, so whenever this condition holds, that one's
				// condition holds too.
				if (PlayerPrefs.GetInt ("weapen_purchased0") == 1 && PlayerPrefs.GetInt ("weapen_purchased1") == 1 && PlayerPrefs.GetInt ("weapen_purchased2") == 1 && PlayerPrefs.GetInt ("weapen_purchased3") == 1) {
					SubmitAchivment (30);
				}
			} else {
				SubmitAchivment (30);
			}
		}
	}

	public void Achievement31()
	{
		if (!AchivmntsSubmit_Status [31]) {
			if (!Achievements [31]) {

				if (PlayerPrefs.GetInt ("HeliMocha") == 1) {
					SubmitAchivment (31);
				}
			} else {
				SubmitAchivment (31);
			}
		}
	}

	public void Achievement32()
	{
		
		if (!AchivmntsSubmit_Status [32]) {
			if (!Achievements [32]) {

				// Requires a value of 3 for 27 levels: 1 to 9, 11 to 19 and 21 to 29; levels 10,
				// 20 and 30 are not read.
				if (PlayerPrefs.GetInt ("levelstar1") == 3 && PlayerPrefs.GetInt ("levelstar2") == 3 && PlayerPrefs.GetInt ("levelstar3") == 3 && PlayerPrefs.GetInt ("levelstar4") == 3 && PlayerPrefs.GetInt ("levelstar5") == 3 && PlayerPrefs.GetInt ("levelstar6") == 3 && PlayerPrefs.GetInt ("levelstar7") == 3 && PlayerPrefs.GetInt ("levelstar8") == 3 && PlayerPrefs.GetInt ("levelstar9") == 3 && PlayerPrefs.GetInt ("levelstar11") == 3 && PlayerPrefs.GetInt ("levelstar12") == 3 && PlayerPrefs.GetInt ("levelstar13") == 3 && PlayerPrefs.GetInt ("levelstar14") == 3 && PlayerPrefs.GetInt ("levelstar15") == 3 && PlayerPrefs.GetInt ("levelstar16") == 3 && PlayerPrefs.GetInt ("levelstar17") == 3 && PlayerPrefs.GetInt ("levelstar18") == 3 && PlayerPrefs.GetInt ("levelstar19") == 3 && PlayerPrefs.GetInt ("levelstar21") == 3 && PlayerPrefs.GetInt ("levelstar22") == 3 && PlayerPrefs.GetInt ("levelstar23") == 3 && PlayerPrefs.GetInt ("levelstar24") == 3 && PlayerPrefs.GetInt ("levelstar25") == 3 && PlayerPrefs.GetInt ("levelstar26") == 3 && PlayerPrefs.GetInt ("levelstar27") == 3 && PlayerPrefs.GetInt ("levelstar28") == 3 && PlayerPrefs.GetInt ("levelstar29") == 3) {
					SubmitAchivment (32);
				}
			} else {
				SubmitAchivment (32);
			}
		}
	}

	public void Achievement33()
	{
		if (!AchivmntsSubmit_Status [33]) {
			if (!Achievements [33]) {

				if (PlayerPrefs.GetInt ("wave10Health") == 1) {
					SubmitAchivment (33);
				}
			} else {
				SubmitAchivment (33);
			}
		}
	}

	public void Achievement34() {
		
		if (!AchivmntsSubmit_Status [34]) {
			if (!Achievements [34]) {


				if (PlayerPrefs.GetInt ("KillMrOraclPhoton") == 1) {
					SubmitAchivment (34);
				}
			} else {
				SubmitAchivment (34);
			}
		}
	}

	public void Achievement35()
	{
		
		if (!AchivmntsSubmit_Status [35]) {
			if (!Achievements [35]) {


				if (PlayerPrefs.GetInt ("5minwithCowboy") == 1) {
					SubmitAchivment (35);
				}
			} else {
				SubmitAchivment (35);
			}
		}
	}

	public void Achievement36()
	{
		if (!AchivmntsSubmit_Status [36]) {
			if (!Achievements [36]) {


				if (PlayerPrefs.GetInt ("Level20Modern") == 1) {
					SubmitAchivment (36);
				}
			} else {
				SubmitAchivment (36);
			}
		}

	}

	public void Achievement37()
	{
		if (!AchivmntsSubmit_Status [37]) {
			if (!Achievements [37]) {


				// MrOracleDieCount must be exactly 5 and Weapen_Equip0 must be 1; the key here is
				// Weapen_Equip0, not the upgrade_Equip0 used in Achievements 9 and 27.
				if (PlayerPrefs.GetInt ("MrOracleDieCount") == 5 && PlayerPrefs.GetInt ("Weapen_Equip0") == 1) {
					SubmitAchivment (37);
				}
			} else {
				SubmitAchivment (37);
			}
		}
	}

	public void Achievement38()
	{
		if (!AchivmntsSubmit_Status [38]) {
			if (!Achievements [38]) {


				// Any stored value of 1 or more for level 19 passes, unlike the exact 3 that
				// Achievements 16 and 32 require.
				if (PlayerPrefs.GetInt ("levelstar19") >=1) {
					SubmitAchivment (38);
				}
			} else {
				SubmitAchivment (38);
			}
		}
	}
}
