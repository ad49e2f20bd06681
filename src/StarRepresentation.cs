/*
 * Scores a finished level into stars and stores the result in PlayerPrefs. Start reads the current
 * level number, writes that level's thresholds into PlayerPrefs keys, then reads the generic
 * health, coin and time thresholds back into fields. Once the static isfinish flag is true, Update
 * runs every frame: it picks one of three scoring schemes by level, fills the three star labels
 * and sprites, sets the static weldon_starCount, raises the stored levelstar values and sums stars
 * per block of ten levels. SaveStar_Cloud packs the stored per-level star data into one string
 * under CloudStr, encrypting each level's piece.
 */
using UnityEngine;

public class StarRepresentation : MonoBehaviour {

	/// <summary>
	/// Generic thresholds, read back from the ZHealth, ZCoins and ZTime keys at the end of Start
	/// and compared with player health, score and Timer_Player.sec_in_Int.
	/// </summary>
	int ZombieHealth;
	int ZombieCoins;
	int ZombieTime;
	Ray_cast raycastScript;
	/// <summary>
	/// Per-run flags for the three generic goals; Update only ever sets them to true, so a goal met
	/// on one frame stays met for the rest of the scene.
	/// </summary>
	bool HealthStar = false;
	bool CoinsStar = false;
	bool TimeStar = false;
	/// <summary>
	/// Update does nothing until this becomes true; Start clears it for each new scene.
	/// </summary>
	public static bool isfinish = false;
	public GameObject Star1;
	public GameObject star2;
	public GameObject star3;

	public UILabel Star1Lable;
	public UILabel Star2Lable;
	public UILabel Star3Lable;

	/// <summary>
	/// Label texts for the generic goals, set only in the switch cases that also write ZHealth,
	/// ZCoins and ZTime.
	/// </summary>
	string  heathDescription;
	string  coinsDescription;
	string  TimeDescription;

	/// <summary>
	/// Stars earned in the current run, rewritten on each frame while isfinish is true.
	/// </summary>
	public static int weldon_starCount;
	int  level ;
	int delayStarParticle;
	public UISprite star1InfoSprite;
	public UISprite star2InfoSprite;
	public UISprite star3InfoSprite;
	public GameObject tunzuStarIconParent;
	/// <summary>
	/// ontime_addStars lets the per-block star totals be summed only once per scene.
	/// </summary>
	bool ontime_addStars,oneTime_CloudSave;
	/// <summary>
	/// Cumulative totals: level20 includes level10's stars and level30 includes level20's.
	/// </summary>
	public static int level10_gainedStars,level20_gainedStars,level30_gainedStars;
	public static StarRepresentation instance;

	// Use this for initialization
		void Start () {

		// Static handle to the latest instance; each Start overwrites it.
		instance = this;

		// Needs an object tagged Player that carries Ray_cast; if none is found, calling
		// GetComponent on the null result throws here.
		raycastScript = GameObject.FindGameObjectWithTag ("Player").GetComponent<Ray_cast> ();
		// A level that was never stored reads as 0, which matches no case, so no threshold keys
		// are written.
		level = PlayerPrefs.GetInt ("level");
		StarRepresentation.isfinish = false;
		ontime_addStars = true;
		level10_gainedStars = 0;
		level20_gainedStars = 0;
		level30_gainedStars = 0;
		oneTime_CloudSave = false;

		// There are four kinds of case. Generic levels write ZHealth, ZCoins and ZTime plus their
		// label texts. Levels 12, 23 and 29 write ZTimeStar1 to 3. Levels 18 and 19 write
		// RHealthStar1 to 3. Levels 10, 20 and 30 write nothing. Cases that skip the Z keys leave
		// whatever an earlier level stored in them.
		switch (level) {
	
		case 1:
			PlayerPrefs.SetInt("ZHealth",50);
			PlayerPrefs.SetInt("ZCoins",500);
			PlayerPrefs.SetInt("ZTime",10);

			heathDescription = "50";
			coinsDescription = "500";
			TimeDescription = "0:10";
			break;
			
		case 2:
			PlayerPrefs.SetInt("ZHealth",50);
			PlayerPrefs.SetInt("ZCoins",600);
			PlayerPrefs.SetInt("ZTime",10);

			heathDescription = "50";
			coinsDescription = "600";
			TimeDescription = "0:10";
			break;
			
		case 3:
			PlayerPrefs.SetInt("ZHealth",50);
			PlayerPrefs.SetInt("ZCoins",800);
			PlayerPrefs.SetInt("ZTime",30);
	
			heathDescription = "50";
			coinsDescription = "800";
			TimeDescription = "0:30";
			break;
			
		case 4:
			PlayerPrefs.SetInt("ZHealth",50);
			PlayerPrefs.SetInt("ZCoins",900);
			PlayerPrefs.SetInt("ZTime",20);

			heathDescription = "50";
			coinsDescription = "900";
			TimeDescription = "0:20";
			break;
		
			
		case 5:
			PlayerPrefs.SetInt("ZHealth",50);
			PlayerPrefs.SetInt("ZCoins",800);
			PlayerPrefs.SetInt("ZTime",30);
			
			heathDescription = "50";
			coinsDescription = "800";
			TimeDescription = "0:30";
			break;
			
		case 6:
			PlayerPrefs.SetInt("ZHealth",50);
			PlayerPrefs.SetInt("ZCoins",1000);
			PlayerPrefs.SetInt("ZTime",20);
			
			heathDescription = "50";
			coinsDescription = "1000";
			TimeDescription = "0:20";
			break;
			
		case 7:
			PlayerPrefs.SetInt("ZHealth",50);
			PlayerPrefs.SetInt("ZCoins",1000);
			PlayerPrefs.SetInt("ZTime",20);
			
			heathDescription = "50";
			coinsDescription = "1000";
			TimeDescription = "0:20";
			break;
		case 8:
			PlayerPrefs.SetInt("ZHealth",50);
			PlayerPrefs.SetInt("ZCoins",900);
			PlayerPrefs.SetInt("ZTime",20);
			
			heathDescription = "50";
			coinsDescription = "900";
			TimeDescription = "0:20";
			break;
		case 9:
			PlayerPrefs.SetInt("ZHealth",50);
			PlayerPrefs.SetInt("ZCoins",1000);
			PlayerPrefs.SetInt("ZTime",25);
			
			heathDescription = "50";
			coinsDescription = "1000";
			TimeDescription = "0:25";
			break;

		case 10:
			
			break;
		case 11:
			PlayerPrefs.SetInt("ZHealth",60);
			PlayerPrefs.SetInt("ZCoins",800);
			PlayerPrefs.SetInt("ZTime",10);
			
			heathDescription = "60";
			coinsDescription = "800";
			TimeDescription = "0:10";
			break;
		case 12:
			PlayerPrefs.SetInt("ZTimeStar1",50);
			PlayerPrefs.SetInt("ZTimeStar2",70);
			PlayerPrefs.SetInt("ZTimeStar3",90);
			
			break;
		case 13:
			PlayerPrefs.SetInt("ZHealth",60);
			PlayerPrefs.SetInt("ZCoins",900);
			PlayerPrefs.SetInt("ZTime",45);
			
			heathDescription = "60";
			coinsDescription = "900";
			TimeDescription = "0:45";
			break;
		case 14:
			PlayerPrefs.SetInt("ZHealth",60);
			PlayerPrefs.SetInt("ZCoins",1000);
			PlayerPrefs.SetInt("ZTime",45);
			
			heathDescription = "60";
			coinsDescription = "1000";
			TimeDescription = "0:45";
			break;
		case 15:
			PlayerPrefs.SetInt("ZHealth",60);
			PlayerPrefs.SetInt("ZCoins",1000);
			PlayerPrefs.SetInt("ZTime",25);
			
			heathDescription = "60";
			coinsDescription = "1000";
			TimeDescription = "0:25";
			break;
		case 16:
			PlayerPrefs.SetInt("ZHealth",60);
			PlayerPrefs.SetInt("ZCoins",1100);
			PlayerPrefs.SetInt("ZTime",45);
			
			heathDescription = "60";
			coinsDescription = "1100";
			TimeDescription = "0:45";
			break;
		case 17:
			PlayerPrefs.SetInt("ZHealth",60);
			PlayerPrefs.SetInt("ZCoins",1100);
			PlayerPrefs.SetInt("ZTime",45);
			
			heathDescription = "60";
			coinsDescription = "1100";
			TimeDescription = "0:45";
			break;
		case 18:
			// Thresholds compared with Robo_Walk.robo_health in Update; 50, 100 and 150 match the
			// label texts Update hard-codes for these levels.
			PlayerPrefs.SetInt("RHealthStar1",50);
			PlayerPrefs.SetInt("RHealthStar2",100);
			PlayerPrefs.SetInt("RHealthStar3",150);
			break;
		case 19:
			PlayerPrefs.SetInt("RHealthStar1",50);
			PlayerPrefs.SetInt("RHealthStar2",100);
			PlayerPrefs.SetInt("RHealthStar3",150);
			break;

		case 20:
			
			break;
		case 21:
			PlayerPrefs.SetInt("ZHealth",70);
			PlayerPrefs.SetInt("ZCoins",1000);
			PlayerPrefs.SetInt("ZTime",55);
			
			heathDescription = "70";
			coinsDescription = "1000";
			TimeDescription = "0:55";
			break;
		case 22:
			PlayerPrefs.SetInt("ZHealth",70);
			PlayerPrefs.SetInt("ZCoins",1200);
			PlayerPrefs.SetInt("ZTime",50);
			
			heathDescription = "70";
			coinsDescription = "1200";
			TimeDescription = "0:50";
			break;
		case 23:
			PlayerPrefs.SetInt("ZTimeStar1",50);
			PlayerPrefs.SetInt("ZTimeStar2",70);
			PlayerPrefs.SetInt("ZTimeStar3",90);
			
			
			break;
		case 24:
			PlayerPrefs.SetInt("ZHealth",70);
			PlayerPrefs.SetInt("ZCoins",2000);
			PlayerPrefs.SetInt("ZTime",60);
			
			heathDescription = "70";
			coinsDescription = "2000";
			TimeDescription = "0:60";
			break;
		case 25:
			PlayerPrefs.SetInt("ZHealth",40);
			PlayerPrefs.SetInt("ZCoins",1200);
			PlayerPrefs.SetInt("ZTime",50);
			
			heathDescription = "40";
			coinsDescription = "1200";
			TimeDescription = "0:50";
			break;
		case 26:
			PlayerPrefs.SetInt("ZHealth",55);
			PlayerPrefs.SetInt("ZCoins",2000);
			PlayerPrefs.SetInt("ZTime",50);
			
			heathDescription = "55";
			coinsDescription = "2000";
			TimeDescription = "0:50";
			break;
		case 27:
			PlayerPrefs.SetInt("ZHealth",50);
			PlayerPrefs.SetInt("ZCoins",2500);
			PlayerPrefs.SetInt("ZTime",45);
			
			heathDescription = "50";
			coinsDescription = "2500";
			TimeDescription = "0:45";
			break;
		case 28:
			PlayerPrefs.SetInt("ZHealth",50);
			PlayerPrefs.SetInt("ZCoins",2500);
			PlayerPrefs.SetInt("ZTime",40);
			
			heathDescription = "50";
			coinsDescription = "2500";
			TimeDescription = "0:40";
			break;
		case 29:
			PlayerPrefs.SetInt("ZTimeStar1",70);
			PlayerPrefs.SetInt("ZTimeStar2",95);
			PlayerPrefs.SetInt("ZTimeStar3",105);
			
			break;
		case 30:
			
			break;
		}
		
		// Read back after the switch so that on generic levels the fields hold this level's
		// values; PlayerPrefs.GetInt returns 0 for a key that was never written.
		ZombieHealth = PlayerPrefs.GetInt ("ZHealth");
		ZombieCoins = PlayerPrefs.GetInt ("ZCoins");
		ZombieTime = PlayerPrefs.GetInt ("ZTime");
			
	}
	

	// Update is called once per frame
	void Update () {

		// Pressing B rebuilds CloudStr at any time, even before the level finishes.
		if(Input.GetKeyDown(KeyCode.B)){

			SaveStar_Cloud();
		}

		if (isfinish) {
			// Health comes from a static on Ray_cast, while coins come from this scene's instance
			// score. Each goal is met at or above its threshold, so health 55 against ZHealth 50
			// earns it.
			if (Ray_cast.health >= ZombieHealth) {
					 HealthStar = true;
				}
			
				if (raycastScript.score >= ZombieCoins) {
					 CoinsStar = true;
				}
			
				if (Timer_Player.sec_in_Int >= ZombieTime) {
					 TimeStar = true;
				}
				
				// The icon group is shown only for the robot-health levels.
				if (level == 18 || level == 19) {
						tunzuStarIconParent.SetActive (true);
				} else {
						tunzuStarIconParent.SetActive (false);
				}
				
				// Levels 10, 20 and 30 show no targets and store 0 stars on every frame, whatever
				// the run.
				if (level == 10 || level == 20 ||  level == 30) {
						Star1Lable.text = string.Empty;
						Star2Lable.text = string.Empty;
						Star3Lable.text = string.Empty;
						PlayerPrefs.SetInt ("levelstar" + level, 0);
						
						
				} else if(level == 18 || level == 19) {
						star1InfoSprite.spriteName = "HealthBg";
						star2InfoSprite.spriteName = "HealthBg";
						star3InfoSprite.spriteName = "HealthBg";
						
						Star1Lable.text = "50";
						Star2Lable.text = "100";
						Star3Lable.text = "150";
						
						// Tiers are checked from the highest down, so the first match is the best
						// tier. The stored levelstar is only ever raised. Example: robo_health 120
						// fails 150 and passes 100, so the run counts 2 stars, and a stored 3
						// stays 3.
						if (Robo_Walk.robo_health >= PlayerPrefs.GetInt ("RHealthStar3")) {


								if (PlayerPrefs.GetInt ("levelstar" + level) < 3) {
										PlayerPrefs.SetInt ("levelstar" + level, 3);
								}
								weldon_starCount = 3;
							
						} else if (Robo_Walk.robo_health >= PlayerPrefs.GetInt ("RHealthStar2")) {


								if (PlayerPrefs.GetInt ("levelstar" + level) < 2) {
										PlayerPrefs.SetInt ("levelstar" + level, 2);
										// Called only when this run raises the stored count to 2.
										AchievementsScript.Instance.AllAchivCall();
								}
								weldon_starCount = 2;
							
						} else if (Robo_Walk.robo_health >= PlayerPrefs.GetInt ("RHealthStar1")) {

								if (PlayerPrefs.GetInt ("levelstar" + level) < 1) {
										PlayerPrefs.SetInt ("levelstar" + level, 1);
								}
								weldon_starCount = 1;
						
						} else if (Robo_Walk.robo_health < PlayerPrefs.GetInt ("RHealthStar3")) {
								weldon_starCount = 0;
						}
				} else if (level == 12 || level == 23 || level == 29) {
						star1InfoSprite.spriteName = "timerbg";
						star2InfoSprite.spriteName = "timerbg";
						star3InfoSprite.spriteName = "timerbg";
						
						if (level == 12 || level == 23) {
								Star1Lable.text = "0:50";
								Star2Lable.text = "1:10";
								Star3Lable.text = "1:30";
						}
						if (level == 29) {
								Star1Lable.text = "1:10";
								Star2Lable.text = "1:35";
								Star3Lable.text = "1:45";
						}

						// Timer_Player.sec_in_Int is compared in seconds, so ZTimeStar3 90 matches
						// the "1:30" label, and level 29's 70/95/105 match 1:10/1:35/1:45.
						if (Timer_Player.sec_in_Int >= PlayerPrefs.GetInt ("ZTimeStar3")) {
								if (PlayerPrefs.GetInt ("levelstar" + level) < 3) {
										PlayerPrefs.SetInt ("levelstar" + level, 3);
								}
								weldon_starCount = 3;
						
						} else if (Timer_Player.sec_in_Int >= PlayerPrefs.GetInt ("ZTimeStar2")) {
								if (PlayerPrefs.GetInt ("levelstar" + level) < 2) {
										PlayerPrefs.SetInt ("levelstar" + level, 2);
								}
								weldon_starCount = 2;
						
						} else if (Timer_Player.sec_in_Int >= PlayerPrefs.GetInt ("ZTimeStar1")) {

								if (PlayerPrefs.GetInt ("levelstar" + level) < 1) {
										PlayerPrefs.SetInt ("levelstar" + level, 1);
								}
								weldon_starCount = 1;
						} else if (Timer_Player.sec_in_Int < PlayerPrefs.GetInt ("ZTimeStar1")) {
								weldon_starCount = 0;
						}
				} else {
					// Generic levels: the run's star count is the number of goals met, and the met
					// goals' labels and sprites move to the first slots. Example: if only time is
					// met, the run gets 1 star and the slots show time, then health, then coins.
					// These eight ifs cover every combination, each exactly once.
					if (HealthStar && CoinsStar && TimeStar) {
							weldon_starCount = 3;
								Star1Lable.text = heathDescription;
								Star2Lable.text = coinsDescription;
								Star3Lable.text = TimeDescription;
								
								star1InfoSprite.spriteName = "HealthBg";
								star2InfoSprite.spriteName = "coinsbg";
								star3InfoSprite.spriteName = "timerbg";
						
				}
			
			  if (HealthStar && CoinsStar && !TimeStar) {
								weldon_starCount = 2;
								Star1Lable.text = heathDescription;
								Star2Lable.text = coinsDescription;
								Star3Lable.text = TimeDescription;

								star1InfoSprite.spriteName = "HealthBg";
								star2InfoSprite.spriteName = "coinsbg";
								star3InfoSprite.spriteName = "timerbg";
			}

			if (HealthStar && !CoinsStar && TimeStar) {
								weldon_starCount = 2;
								Star1Lable.text = heathDescription;
								Star2Lable.text = TimeDescription;
								Star3Lable.text = coinsDescription;

								star1InfoSprite.spriteName = "HealthBg";
								star2InfoSprite.spriteName = "timerbg";
								star3InfoSprite.spriteName = "coinsbg";
			}

			if (HealthStar && !CoinsStar && !TimeStar) {
								weldon_starCount = 1;
								Star1Lable.text = heathDescription;
								Star2Lable.text = coinsDescription;
								Star3Lable.text = TimeDescription;

								star1InfoSprite.spriteName = "HealthBg";
								star2InfoSprite.spriteName = "coinsbg";
								star3InfoSprite.spriteName = "timerbg";
			}

			if (!HealthStar && CoinsStar && TimeStar) {
								weldon_starCount = 2;
								Star1Lable.text = coinsDescription;
								Star2Lable.text = TimeDescription;
								Star3Lable.text = heathDescription;

								star1InfoSprite.spriteName = "coinsbg";
								star2InfoSprite.spriteName = "timerbg";
								star3InfoSprite.spriteName = "HealthBg";
			}

			if (!HealthStar && !CoinsStar && TimeStar) {
								weldon_starCount = 1;
								Star1Lable.text = TimeDescription;
								Star2Lable.text = heathDescription;
								Star3Lable.text = coinsDescription;

								star1InfoSprite.spriteName = "timerbg";
								star2InfoSprite.spriteName = "HealthBg";
								star3InfoSprite.spriteName = "coinsbg";
			}

			if (!HealthStar && CoinsStar && !TimeStar) {
								weldon_starCount = 1;
								Star1Lable.text = coinsDescription;
								Star2Lable.text = heathDescription;
								Star3Lable.text = TimeDescription;

								star1InfoSprite.spriteName = "coinsbg";
								star2InfoSprite.spriteName = "HealthBg";
								star3InfoSprite.spriteName = "timerbg";
			}

			if (!HealthStar && !CoinsStar && !TimeStar) {
								weldon_starCount = 0;
								Star1Lable.text = heathDescription;
								Star2Lable.text = coinsDescription;
								Star3Lable.text = TimeDescription;

								star1InfoSprite.spriteName = "HealthBg";
								star2InfoSprite.spriteName = "coinsbg";
								star3InfoSprite.spriteName = "timerbg";
			}
			
			
					// Per-goal flags are stored once earned and never cleared, so they record the
					// best across all plays, not just this run.
					if (HealthStar && PlayerPrefs.GetInt ("starHealth" + level) == 0) {
						PlayerPrefs.SetInt ("starHealth" + level, 1);
					}
			
			
					if (CoinsStar && PlayerPrefs.GetInt ("starCoin" + level) == 0) {
						PlayerPrefs.SetInt ("starCoin" + level, 1);
					}
			
			
					if (TimeStar && PlayerPrefs.GetInt ("starTime" + level) == 0) {
						PlayerPrefs.SetInt ("starTime" + level, 1);
					}
			
			
					// Recomputes levelstar from the stored flags rather than from this run, so a
					// goal earned in an earlier play still counts. Example: stored health 1, coin
					// 0 and time 1 give 2. The string written with it depends on which flags are
					// set.
					if (PlayerPrefs.GetInt ("starHealth" + level) == 1 && PlayerPrefs.GetInt ("starCoin" + level) == 1 && PlayerPrefs.GetInt ("starTime" + level) == 1) {
						PlayerPrefs.SetString ("level" + level, "hct");
						PlayerPrefs.SetInt ("levelstar" + level, 3);
					}
			
			
					if (PlayerPrefs.GetInt ("starHealth" + level) == 1 && PlayerPrefs.GetInt ("starCoin" + level) == 0 && PlayerPrefs.GetInt ("starTime" + level) == 1) {
						PlayerPrefs.SetString ("level" + level, "htc");
						PlayerPrefs.SetInt ("levelstar" + level, 2);
					}
					
					if (PlayerPrefs.GetInt ("starHealth" + level) == 1 && PlayerPrefs.GetInt ("starCoin" + level) == 0 && PlayerPrefs.GetInt ("starTime" + level) == 0) {
						PlayerPrefs.SetString ("level" + level, "hct");
						PlayerPrefs.SetInt ("levelstar" + level, 1);
					}
					
					if (PlayerPrefs.GetInt ("starHealth" + level) == 0 && PlayerPrefs.GetInt ("starCoin" + level) == 1 && PlayerPrefs.GetInt ("starTime" + level) == 1) {
						PlayerPrefs.SetString ("level" + level, "cth");
						PlayerPrefs.SetInt ("levelstar" + level, 2);
					}
					if (PlayerPrefs.GetInt ("starHealth" + level) == 0 && PlayerPrefs.GetInt ("starCoin" + level) == 1 && PlayerPrefs.GetInt ("starTime" + level) == 0) {
						PlayerPrefs.SetString ("level" + level, "cth");
						PlayerPrefs.SetInt ("levelstar" + level, 1);
					}
					
					if (PlayerPrefs.GetInt ("starHealth" + level) == 0 && PlayerPrefs.GetInt ("starCoin" + level) == 0 && PlayerPrefs.GetInt ("starTime" + level) == 1) {
						PlayerPrefs.SetString ("level" + level, "thc");
						PlayerPrefs.SetInt ("levelstar" + level, 1);
					}
					
					if (PlayerPrefs.GetInt ("starHealth" + level) == 1 && PlayerPrefs.GetInt ("starCoin" + level) == 1 && PlayerPrefs.GetInt ("starTime" + level) == 0) {
						PlayerPrefs.SetString ("level" + level, "hct");
						PlayerPrefs.SetInt ("levelstar" + level, 2);
					}
					if (PlayerPrefs.GetInt ("starHealth" + level) == 0 && PlayerPrefs.GetInt ("starCoin" + level) == 0 && PlayerPrefs.GetInt ("starTime" + level) == 0) {
						PlayerPrefs.SetString ("level" + level, "hct");
						PlayerPrefs.SetInt ("levelstar" + level, 0);
					}
					// Sums levelstar for levels 1-10, 11-20 and 21-30 once per scene, then makes
					// the totals cumulative. Example: block sums 12, 9 and 0 give totals 12, 21
					// and 21. Only the generic branch reaches this.
					if (ontime_addStars) {
						for (int i = 1; i < 11; i++) {
							level10_gainedStars += PlayerPrefs.GetInt ("levelstar" + i);
							
						}
						for (int i = 11; i < 21; i++) {
							level20_gainedStars += PlayerPrefs.GetInt ("levelstar" + i);
							
						}
						for (int i = 21; i < 31; i++) {
							level30_gainedStars += PlayerPrefs.GetInt ("levelstar" + i);
							
						}
						level20_gainedStars += level10_gainedStars;
						
						level30_gainedStars += level20_gainedStars;
						ontime_addStars = false;
				
						PlayerPrefs.SetInt ("level10_gainedStars", level10_gainedStars);
						PlayerPrefs.SetInt ("level20_gainedStars", level20_gainedStars);
						PlayerPrefs.SetInt ("level30_gainedStars", level30_gainedStars);
					}

			
		}
	
				
				// Checked every frame once the level ends; the stored Achievment flags stop
				// repeat calls once AchievementsScript sets them.
				if (PlayerPrefs.GetInt ("levelstar7") == 3 && PlayerPrefs.GetInt ("levelstar15") == 3) {
						if (PlayerPrefs.GetInt ("levelstar7") == 3 && PlayerPrefs.GetInt ("levelstar15") == 3 && PlayerPrefs.GetInt ("levelstar23") == 3 && PlayerPrefs.GetInt ("Achievment16") == 0) {
								AchievementsScript.Instance.AllAchivCall();
								
						}
				}
	// Needs 3 stars on every level that awards stars, so the boss levels 10, 20 and 30 are left out.
	if (PlayerPrefs.GetInt ("Achievment32") == 0 && PlayerPrefs.GetInt ("levelstar1") == 3 && PlayerPrefs.GetInt ("levelstar2") == 3 && PlayerPrefs.GetInt ("levelstar3") == 3 && PlayerPrefs.GetInt ("levelstar4") == 3 && PlayerPrefs.GetInt ("levelstar5") == 3 && PlayerPrefs.GetInt ("levelstar6") == 3 &&
	    PlayerPrefs.GetInt ("levelstar7") == 3 && PlayerPrefs.GetInt ("levelstar8") == 3 && PlayerPrefs.GetInt ("levelstar9") == 3 && PlayerPrefs.GetInt ("levelstar11") == 3 && PlayerPrefs.GetInt ("levelstar12") == 3 &&
	    PlayerPrefs.GetInt ("levelstar13") == 3 && PlayerPrefs.GetInt ("levelstar14") == 3 && PlayerPrefs.GetInt ("levelstar15") == 3 && PlayerPrefs.GetInt ("levelstar16") == 3 && PlayerPrefs.GetInt ("levelstar17") == 3 && PlayerPrefs.GetInt ("levelstar18") == 3 &&
	    PlayerPrefs.GetInt ("levelstar19") == 3 && PlayerPrefs.GetInt ("levelstar21") == 3 && PlayerPrefs.GetInt ("levelstar22") == 3 && PlayerPrefs.GetInt ("levelstar23") == 3 && PlayerPrefs.GetInt ("levelstar24") == 3 &&
	    PlayerPrefs.GetInt ("levelstar25") == 3 && PlayerPrefs.GetInt ("levelstar26") == 3 && PlayerPrefs.GetInt ("levelstar27") == 3 && PlayerPrefs.GetInt ("levelstar28") == 3 && PlayerPrefs.GetInt ("levelstar29") == 3) {

			AchievementsScript.Instance.AllAchivCall ();
		}

	// Checked on each finished frame until Achievment38 becomes nonzero; needs at least one stored
	// star on level 19.
	if (PlayerPrefs.GetInt ("levelstar19") >= 1 && PlayerPrefs.GetInt ("Achievment38") == 0) {
		
		AchievementsScript.Instance.AllAchivCall ();
		
		
	}
}
				
		
	}


/// <summary>
/// Walks levels 1 through the stored levelnumber and builds one piece per level. Each piece is
/// encrypted separately, and the pieces are concatenated in level order without separators. The
/// result is stored as CloudStr. Cloud_Save is set to 1 only when GooglePlayConnection reports a
/// connected state; otherwise it is left as it was.
/// </summary>
public void SaveStar_Cloud()
{
	
	string str1 = string.Empty;
	string checkStr_time = string.Empty;
	string checkStr_health = string.Empty;
	string checkStr_coin = string.Empty;
	string checkStr_Encrypt = string.Empty;
	
	for(int i=1;i<=PlayerPrefs.GetInt("levelnumber");i++)
	{
		// Tiered levels store only a count, so it is turned into a three-character pattern; for
		// example, 2 stars becomes 110.
		if(i==12||i==18||i==19||i==23||i==29)
		{
			switch(PlayerPrefs.GetInt("levelstar"+i))
			{
				
				
			case 1:checkStr_Encrypt="100";
				break;
			case 2:checkStr_Encrypt="110";
				break;
			case 3:checkStr_Encrypt="111";
				break;
			case 0:checkStr_Encrypt="000";
				break;
			}
			checkStr_Encrypt = CloudSave.Instance.Encrypt (checkStr_Encrypt);
			
		}
		else
		{
			
			// All other levels, 10, 20 and 30 included, send their stored goal flags in health,
			// time, coin order. Example: health and coin earned but not time gives 101.
			if(PlayerPrefs.GetInt("starHealth"+i)==0)
			{checkStr_health="0";}
			else
			{checkStr_health="1";}
			if(PlayerPrefs.GetInt("starTime"+i)==0)
			{checkStr_time="0";}
			else
			{checkStr_time="1";}
			if(PlayerPrefs.GetInt("starCoin"+i)==0)
			{checkStr_coin="0";}
			else
			{checkStr_coin="1";}

			checkStr_health = checkStr_health.ToString ();
			checkStr_time = checkStr_time.ToString ();
			checkStr_coin = checkStr_coin.ToString ();
			print("Check="+checkStr_health+checkStr_time+checkStr_coin);
			checkStr_Encrypt=CloudSave.Instance.Encrypt(checkStr_health+checkStr_time+checkStr_coin);
			print("cmpltStr="+checkStr_Encrypt);
		}
		
		str1+=checkStr_Encrypt;
		
	}
	Debug.Log("CloudStr_"+str1.ToString());
	PlayerPrefs.SetString("CloudStr",str1);


	if (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED) {
		PlayerPrefs.SetInt("Cloud_Save",1);
		}

}

			

}
