/*
 * Tracks one level's result. Start reads the current level and stored coin total, links to the
 * Ray_cast on the Player-tagged object, and loads the three star thresholds for that level through
 * PlayerPrefs. Update copies coins and kills from that Ray_cast every frame. Once the static
 * isfinish flag is true, it works out score and score_sec by level type, records a survival best
 * score in world 3, and adds the level's coins to the saved total a single time.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

public class StarBoy : MonoBehaviour {
	
	public int coin;
	public int kills;
	public int AllCoins;
	public Ray_cast ray_scr;
	public float time;
	public float timeToFinish = 10.00f;
	public int star1value;
	public int star2value;
	public int star3value;
	public int level;
	public int allCoins;


	Animator star1;
	Animator star2;
	Animator star3;
	Animator home;
	Animator nextlevel;
	Animator retry;
	/// <summary>
	/// Static, so one flag is shared by every StarBoy; Start clears it, and Update computes nothing
	/// from the result until it is true.
	/// </summary>
	public static bool isfinish;
	public static bool IsSubmitPage;
	public static bool IsScoreDB;
	public static bool IsScoreEqual;
	public static bool IsScoreLocal;
	public int score;
	public int score_sec;
	public bool one_time;

	public static int Level_score;
	public static int Level_coins;
	public static int weldon_starCount;
	public static int newscore;

	/// <summary>
	/// Static running coin total, loaded from "AllCoins" in Start and added to once per level in
	/// Update.
	/// </summary>
	public static int Allcoins;

	void Start () {

		// Statics outlive a scene, so per-level results are reset here; otherwise values from the
		// previous level would remain.
		IsSubmitPage = false;
		Level_score = 0;
		Level_coins = 0;


	
		level = PlayerPrefs.GetInt ("level");

		Allcoins = PlayerPrefs.GetInt ("AllCoins");

		one_time = false;

	
		Screen.orientation = ScreenOrientation.AutoRotation;


		timeToFinish = Timer_Player.seconds;
		// Needs a GameObject tagged Player that has a Ray_cast; Update reads it every frame.
		ray_scr = GameObject.FindGameObjectWithTag ("Player").GetComponent<Ray_cast> ();

		isfinish = false;


		// Thresholds pass through PlayerPrefs. Levels 10, 20 and 30, and any level not listed,
		// write nothing, so the values read below are whatever was last stored, e.g. 700, 1000 and
		// 1600 after playing level 9, or 0 if never set.
		switch (PlayerPrefs.GetInt ("level")) {

		case 1:
			PlayerPrefs.SetInt ("s1Value", 200);
			PlayerPrefs.SetInt ("s2Value", 500);
			PlayerPrefs.SetInt ("s3Value", 800);
			break;
		case 2:
			PlayerPrefs.SetInt ("s1Value", 300);
			PlayerPrefs.SetInt ("s2Value", 600);
			PlayerPrefs.SetInt ("s3Value", 900);
			break;
		case 3:
			PlayerPrefs.SetInt ("s1Value", 500);
			PlayerPrefs.SetInt ("s2Value", 800);
			PlayerPrefs.SetInt ("s3Value", 1300);
			break;
		case 4:
			PlayerPrefs.SetInt ("s1Value", 600);
			PlayerPrefs.SetInt ("s2Value", 900);
			PlayerPrefs.SetInt ("s3Value", 1500);
			break;
		case 5:
			PlayerPrefs.SetInt ("s1Value", 500);
			PlayerPrefs.SetInt ("s2Value", 800);
			PlayerPrefs.SetInt ("s3Value", 1300);
			break;
		case 6:
			PlayerPrefs.SetInt ("s1Value", 700);
			PlayerPrefs.SetInt ("s2Value", 1000);
			PlayerPrefs.SetInt ("s3Value", 1600);
			break;
		case 7:
			PlayerPrefs.SetInt ("s1Value", 700);
			PlayerPrefs.SetInt ("s2Value", 1000);
			PlayerPrefs.SetInt ("s3Value", 1700);
			break;
		case 8:
			PlayerPrefs.SetInt ("s1Value", 600);
			PlayerPrefs.SetInt ("s2Value", 900);
			PlayerPrefs.SetInt ("s3Value", 1500);
			break;
		case 9:
			PlayerPrefs.SetInt ("s1Value", 700);
			PlayerPrefs.SetInt ("s2Value", 1000);
			PlayerPrefs.SetInt ("s3Value", 1600);
			break;
		case 10:
			break;
		case 11:
			PlayerPrefs.SetInt ("s1Value", 500);
			PlayerPrefs.SetInt ("s2Value", 800);
			PlayerPrefs.SetInt ("s3Value", 1500);
			break;
		case 12:
			PlayerPrefs.SetInt ("s1Value", 50);
			PlayerPrefs.SetInt ("s2Value", 70);
			PlayerPrefs.SetInt ("s3Value", 90);
			break;
		case 13:
			PlayerPrefs.SetInt ("s1Value", 600);
			PlayerPrefs.SetInt ("s2Value", 900);
			PlayerPrefs.SetInt ("s3Value", 1500);
			break;
		case 14:
			PlayerPrefs.SetInt ("s1Value", 700);
			PlayerPrefs.SetInt ("s2Value", 1000);
			PlayerPrefs.SetInt ("s3Value", 1600);
			break;

		case 15:
			PlayerPrefs.SetInt ("s1Value", 700);
			PlayerPrefs.SetInt ("s2Value", 1000);
			PlayerPrefs.SetInt ("s3Value", 1700);
			break;
		case 16:
			PlayerPrefs.SetInt ("s1Value", 700);
			PlayerPrefs.SetInt ("s2Value", 1100);
			PlayerPrefs.SetInt ("s3Value", 1800);
			break;
		case 17:
			PlayerPrefs.SetInt ("s1Value", 700);
			PlayerPrefs.SetInt ("s2Value", 1100);
			PlayerPrefs.SetInt ("s3Value", 1700);
			break;

		case 18:

			PlayerPrefs.SetInt ("s1Value", 50);
			PlayerPrefs.SetInt ("s2Value", 100);
			PlayerPrefs.SetInt ("s3Value", 150);

			break;

		case 19:
			PlayerPrefs.SetInt ("s1Value", 50);
			PlayerPrefs.SetInt ("s2Value", 100);
			PlayerPrefs.SetInt ("s3Value", 150);
			break;

		case 20:
			break;
		case 21:
			PlayerPrefs.SetInt ("s1Value", 400);
			PlayerPrefs.SetInt ("s2Value", 800);
			PlayerPrefs.SetInt ("s3Value", 1400);
			
			break;

		case 22:
			PlayerPrefs.SetInt ("s1Value", 500);
			PlayerPrefs.SetInt ("s2Value", 900);
			PlayerPrefs.SetInt ("s3Value", 1500);
			break;
		case 23:
			PlayerPrefs.SetInt ("s1Value", 50);
			PlayerPrefs.SetInt ("s2Value", 70);
			PlayerPrefs.SetInt ("s3Value", 90);
			break;
		case 24:
			PlayerPrefs.SetInt ("s1Value", 400);
			PlayerPrefs.SetInt ("s2Value", 800);
			PlayerPrefs.SetInt ("s3Value", 1300);
			break;

		case 25:
			PlayerPrefs.SetInt ("s1Value", 300);
			PlayerPrefs.SetInt ("s2Value", 700);
			PlayerPrefs.SetInt ("s3Value", 1200);
			break;

		case 26:
			PlayerPrefs.SetInt ("s1Value", 400);
			PlayerPrefs.SetInt ("s2Value", 800);
			PlayerPrefs.SetInt ("s3Value", 1500);
			break;
		case 27:
			PlayerPrefs.SetInt ("s1Value", 500);
			PlayerPrefs.SetInt ("s2Value", 900);
			PlayerPrefs.SetInt ("s3Value", 1600);
			break;

		case 28:
			PlayerPrefs.SetInt ("s1Value", 400);
			PlayerPrefs.SetInt ("s2Value", 800);
			PlayerPrefs.SetInt ("s3Value", 1500);
			break;

		case 29:
			PlayerPrefs.SetInt ("s1Value", 70);
			PlayerPrefs.SetInt ("s2Value", 95);
			PlayerPrefs.SetInt ("s3Value", 105);
			break;

		case 30:
			break;
		}
		star1value = PlayerPrefs.GetInt ("s1Value");
		star2value = PlayerPrefs.GetInt ("s2Value");
		star3value = PlayerPrefs.GetInt ("s3Value");
	}
	
	// Update is called once per frame
	void Update () {


		// Re-applied every frame so that the AutoRotation set in Start only turns between the two
		// landscape orientations.
		Screen.autorotateToLandscapeLeft = true;
		Screen.autorotateToLandscapeRight = true;
		Screen.autorotateToPortrait = false;
		Screen.autorotateToPortraitUpsideDown = false;
			

		coin = ray_scr.score;
		kills = (int)ray_scr.kills;


		if (isfinish)
		{

			// Outside world 3, score is always the coin count and score_sec picks a level-specific
			// measure: coins for most levels, Timer_Player.seconds_star for 12, 23 and 29, and
			// robot health for 18 and 19.
			if (Ray_cast.world != 3) {

				if (Ray_cast.levell != 12 && Ray_cast.levell != 18 && Ray_cast.levell != 19 && Ray_cast.levell != 23 && Ray_cast.levell != 29) {
					
					score = (int)coin;
					score_sec = (int)coin;
					
				} else if (Ray_cast.levell == 12 || Ray_cast.levell == 23 || Ray_cast.levell == 29) {
					
					score = (int)coin;
					score_sec = (int)(Timer_Player.seconds_star);
					
				} else if (Ray_cast.levell == 18 || Ray_cast.levell == 19) {
					score = (int)coin;
					score_sec = (int)Robo_Walk.robo_health;
				}

			}
			else if (Ray_cast.world == 3) {
				
				// The survival score adds three parts, e.g. 500 survival points + 120 timer
				// seconds + 30 kills = 650. This runs every frame while isfinish holds, but the
				// best score changes only on a strictly higher value.
				score = ray_scr.Survival_score + (int)Timer_Player.seconds_for_stars + Ray_cast.kills_count;

				Level_score = score;
				Level_coins = coin;

				if (Level_score > PlayerPrefs.GetInt ("GameOver_BestScore1")) {

					PlayerPrefs.SetInt ("GameOver_BestScore1", Level_score);
					IsSubmitPage = true;
				}
			}




			// Ensures the coins are added only once per Start, even though Update runs every
			// frame; e.g. a stored 1000 plus 250 coins saves 1250. The save happens only when the
			// new total is larger, so a zero or negative coin count leaves the stored value
			// unchanged.
			if(!one_time){

				one_time = true;
				Allcoins = coin + Allcoins;

				if (Allcoins > PlayerPrefs.GetInt ("AllCoins")) {
					PlayerPrefs.SetInt ("AllCoins", Allcoins);
				}

			}


}
		

	}

}
