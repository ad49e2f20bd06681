/*
 * Runs the level clock, shows it on the UI labels and drives the submit-score popup. Start reads
 * the saved "World" and "level" keys: worlds 1, 2 and 4 load a per-level countdown (minutes plus
 * seconds, with the same total in seconds_star), while world 3 zeroes a clock that counts up with
 * hours. Update moves the clock each frame only while flags set by other scripts allow it
 * (Ray_cast.tutorial, st_game, En_Spawn.stop_time, Win_stop_time, PauseScr.z_time). In world 3 it
 * also writes the longest survival time into PlayerPrefs. Most state is static, so other scripts
 * read it without a reference, and instance points at the most recently started copy.
 */
using UnityEngine;

public class Timer_Player : MonoBehaviour 
{

	/// <summary>
	/// Seconds part of the clock: it counts down in worlds 1, 2 and 4 and up in world 3. Because it
	/// is static, its value survives from one run to the next.
	/// </summary>
	public static float seconds;
	public static float init_sec = 0;
	public float start_timer;
	public float final_score;
	public static int minutes;
	public static int Hours;
	public Animator anim;
	public int world;
	public int level;
	public bool No_Timer;
	public bool once;
	public bool onetime_submit;
	public bool once_achieve;

	public UILabel timertext;
	public UILabel timertext2;
	public UILabel timer_gameover_page;
	public UILabel bestTime_gameover_page;
	public GameObject zombiePlayer;
	public static GameObject Submit_scorePages;
	public static bool start_game,st_game;
	public static bool Win_stop_time;
	/// <summary>
	/// Whole countdown in seconds. It is decremented alongside the minute/second pair and truncated
	/// into sec_in_Int.
	/// </summary>
	public static float seconds_star;
	/// <summary>
	/// World 3 elapsed time. It grows every frame until Survival_Over is set, whether or not
	/// st_game is on.
	/// </summary>
	public static float seconds_for_stars;
	public static float PrevTotSeconds;
	/// <summary>
	/// Written by TotSecondsCalculate; holds milliseconds, not seconds.
	/// </summary>
	public static float TotSecOnLvlCmplt;
	public GameObject Game_Timer;
	public GameObject DullEffectOn_popupObj;
	public GameObject submitPage;
	public static bool submit_score;
	public static int sec_in_Int;
	public static bool DullEffectOnpopup;
	public static bool isonetime;
	public Animator SubmitScoreAnim;
	public static Timer_Player instance;
	// Use this for initialization
	void Start () {

		instance = this;
		StarBoy.Level_score =0;
		seconds_for_stars = 0;
		submitPage = GameObject.Find("submit_score");
		once_achieve = false;
		DullEffectOnpopup = false;
		onetime_submit = true;
		submit_score = false;
		Win_stop_time = false;
		// Read before the level values below are assigned, so init_sec holds what seconds was left
		// at by the previous run, or 0 on first load.
		init_sec = seconds;
		once = false;
		zombiePlayer = GameObject.FindGameObjectWithTag("zombiePlayer");

		world = PlayerPrefs.GetInt ("World");
		level = PlayerPrefs.GetInt ("level");

		// In countdown worlds the clock stays frozen until another script sets st_game. A
		// world/level pair with no branch below keeps the static minutes and seconds from the
		// previous run.
		if (PlayerPrefs.GetInt ("World") == 1 || PlayerPrefs.GetInt ("World") == 2 || PlayerPrefs.GetInt ("World") == 4) 
		{
			start_timer = 4.0f;
			start_game = false;
			st_game = false;
			// seconds_star always equals minutes * 60 + seconds. For example, 2 minutes 15 seconds
			// gives 135.
			if (PlayerPrefs.GetInt ("World") == 1) {
				if (PlayerPrefs.GetInt ("level") == 1) {
					minutes = 0;
					seconds = 60.0f;
					seconds_star = 60f;
				}
				if (PlayerPrefs.GetInt ("level") == 2) {
					minutes = 0;
					seconds = 60.0f;
					seconds_star = 60f;
				}
				if (PlayerPrefs.GetInt ("level") == 3) {
					minutes = 1;
					seconds = 30.0f;
					seconds_star = 90f;
				}
				if (PlayerPrefs.GetInt ("level") == 4) {
					minutes = 1;
					seconds = 30.0f;
					seconds_star = 90f;
				}
				if (PlayerPrefs.GetInt ("level") == 5) {
					minutes = 1;
					seconds = 30.0f;
					seconds_star = 90f;
				}
				if (PlayerPrefs.GetInt ("level") == 6) {
					minutes = 1;
					seconds = 30.0f;
					seconds_star = 90f;
				}
				if (PlayerPrefs.GetInt ("level") == 7) {
					minutes = 1;
					seconds = 30.0f;
					seconds_star = 90f;
				}
				if (PlayerPrefs.GetInt ("level") == 8) {
					minutes = 1;
					seconds = 30.0f;
					seconds_star = 90f;
				}
			}
			if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 9) {
				minutes = 1;
				seconds = 30.0f;
				seconds_star = 90f;
			}

			if (PlayerPrefs.GetInt ("World") == 1 && PlayerPrefs.GetInt ("level") == 10) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}

			if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 11) {
				minutes = 1;
				seconds = 30.0f;
				seconds_star = 90f;
			}

			if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 12) {
				minutes = 2;
				seconds = 15.0f;
				seconds_star = 135f;
			}
			if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 13) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}
			if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 14) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}
			if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 15) {
				minutes = 1;
				seconds = 30.0f;
				seconds_star = 90f;
			}

			if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 16) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}
			if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 17) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}

			if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 18) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}

			if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 19) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}
			if (PlayerPrefs.GetInt ("World") == 2 && PlayerPrefs.GetInt ("level") == 20) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}
			if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 21) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}

			if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 22) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}
			if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 23) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}
			if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 24) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}

			if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 25) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}

			if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 26) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}
			if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 27) {
				minutes = 1;
				seconds = 30.0f;
				seconds_star = 90f;
			}

			if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 28) {
				minutes = 2;
				seconds = 0.0f;
				seconds_star = 120f;
			}
			if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 29) {
				minutes = 2;
				seconds = 30.0f;
				seconds_star = 150f;
			}
			if (PlayerPrefs.GetInt ("World") == 4 && PlayerPrefs.GetInt ("level") == 30) {
				minutes = 2;
				seconds = 40.0f;
				seconds_star = 160f;
			}
		}
		// World 3 counts up from 00:00:00, so hours are reset as well; seconds_star is not set on
		// this path.
		if (PlayerPrefs.GetInt ("World") == 3) {
			start_timer = 4.0f;
			start_game = false;
			st_game = false;
			minutes = 0;
			seconds = 0.0f;
			Hours = 0;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{

		// Mirrors the static popup flag onto the dimming object every frame. BestTimeCheck raises
		// the flag, and Submit_Yes and Submit_No clear it.
		if (DullEffectOnpopup) {
			DullEffectOn_popupObj.SetActive (true);
		} else {
			DullEffectOn_popupObj.SetActive (false);
		}



		// Runs on every frame where the clock shows at least 5 minutes and 1 second, the upgrade
		// key is 1 and Achievment35 still reads 0. It keeps firing until that key changes.
		if (minutes >= 5 && seconds >= 1.0f && PlayerPrefs.GetInt("upgrade_Costoom_Equip5") == 1 && PlayerPrefs.GetInt ("Achievment35") == 0) {
				PlayerPrefs.SetInt ("5minwithCowboy", 1);
				AchievementsScript.Instance.AllAchivCall ();
		}

		if (Ray_cast.tutorial == false) {
			if (Ray_cast.world == 3) {
				if(gamePlayGui_Script.Survival_Over == false) {
					seconds_for_stars += Time.deltaTime;
				}
				if (Ray_cast.dead) {
					
					// Together the three branches mean "longer than the stored best" at hour,
					// minute and then second resolution. onetime_submit limits this to once per
					// Start. Float seconds are compared with an int: with a best of 0:03:20, dying
					// at 0:03:20.4 counts as longer.
					if (Hours == PlayerPrefs.GetInt ("Hours_gameover") && minutes == PlayerPrefs.GetInt ("minutes_gameover") && seconds > PlayerPrefs.GetInt ("seconds_gameover") && onetime_submit) {
						submit_score = true;
						onetime_submit = false;
					} else if (Hours == PlayerPrefs.GetInt ("Hours_gameover") && minutes > PlayerPrefs.GetInt ("minutes_gameover") && onetime_submit) {
						submit_score = true;
						onetime_submit = false;
					} else if (Hours > PlayerPrefs.GetInt ("Hours_gameover") && onetime_submit) {
						submit_score = true;
						onetime_submit = false;
					}

				}

				// The eight branches zero-pad each stored field below 10. For example, 0 h, 7 min
				// and 5 s become "00:07:05".
				if (PlayerPrefs.GetInt ("Hours_gameover") < 10 && PlayerPrefs.GetInt ("minutes_gameover") < 10 && PlayerPrefs.GetInt ("seconds_gameover") < 10) {
					bestTime_gameover_page.text = "0" + PlayerPrefs.GetInt ("Hours_gameover") + ":0" + PlayerPrefs.GetInt ("minutes_gameover") + ":0" + PlayerPrefs.GetInt ("seconds_gameover");

				} else if (PlayerPrefs.GetInt ("Hours_gameover") < 10 && PlayerPrefs.GetInt ("minutes_gameover") < 10 && PlayerPrefs.GetInt ("seconds_gameover") >= 10) {
					bestTime_gameover_page.text = "0" + PlayerPrefs.GetInt ("Hours_gameover") + ":0" + PlayerPrefs.GetInt ("minutes_gameover") + ":" + PlayerPrefs.GetInt ("seconds_gameover");

				} else if (PlayerPrefs.GetInt ("Hours_gameover") < 10 && PlayerPrefs.GetInt ("minutes_gameover") >= 10 && PlayerPrefs.GetInt ("seconds_gameover") < 10) {
					bestTime_gameover_page.text = "0" + PlayerPrefs.GetInt ("Hours_gameover") + ":" + PlayerPrefs.GetInt ("minutes_gameover") + ":0" + PlayerPrefs.GetInt ("seconds_gameover");

				} else if (PlayerPrefs.GetInt ("Hours_gameover") < 10 && PlayerPrefs.GetInt ("minutes_gameover") >= 10 && PlayerPrefs.GetInt ("seconds_gameover") >= 10) {
					bestTime_gameover_page.text = "0" + PlayerPrefs.GetInt ("Hours_gameover") + ":" + PlayerPrefs.GetInt ("minutes_gameover") + ":" + PlayerPrefs.GetInt ("seconds_gameover");

				} else if (PlayerPrefs.GetInt ("Hours_gameover") >= 10 && PlayerPrefs.GetInt ("minutes_gameover") < 10 && PlayerPrefs.GetInt ("seconds_gameover") < 10) {
					bestTime_gameover_page.text = PlayerPrefs.GetInt ("Hours_gameover") + ":0" + PlayerPrefs.GetInt ("minutes_gameover") + ":0" + PlayerPrefs.GetInt ("seconds_gameover");

				} else if (PlayerPrefs.GetInt ("Hours_gameover") >= 10 && PlayerPrefs.GetInt ("minutes_gameover") >= 10 && PlayerPrefs.GetInt ("seconds_gameover") < 10) {
					bestTime_gameover_page.text = PlayerPrefs.GetInt ("Hours_gameover") + ":" + PlayerPrefs.GetInt ("minutes_gameover") + ":0" + PlayerPrefs.GetInt ("seconds_gameover");

				} else if (PlayerPrefs.GetInt ("Hours_gameover") >= 10 && PlayerPrefs.GetInt ("minutes_gameover") < 10 && PlayerPrefs.GetInt ("seconds_gameover") >= 10) {
					bestTime_gameover_page.text = PlayerPrefs.GetInt ("Hours_gameover") + ":0" + PlayerPrefs.GetInt ("minutes_gameover") + ":" + PlayerPrefs.GetInt ("seconds_gameover");

				} else if (PlayerPrefs.GetInt ("Hours_gameover") >= 10 && PlayerPrefs.GetInt ("minutes_gameover") >= 10 && PlayerPrefs.GetInt ("seconds_gameover") >= 10) {

					bestTime_gameover_page.text = PlayerPrefs.GetInt ("Hours_gameover") + ":" + PlayerPrefs.GetInt ("minutes_gameover") + ":" + PlayerPrefs.GetInt ("seconds_gameover");

				}

				// Same padding for the live clock, written to both labels, with seconds truncated.
				// For example, 0 h, 12 min and 9.8 s show "00:12:09".
				if (Hours < 10 && minutes < 10 && seconds < 10.0f) {
					Game_Timer.GetComponent<UILabel> ().text = "0" + Hours + ":0" + minutes + ":0" + (int)seconds;
					timer_gameover_page.text = "0" + Hours + ":0" + minutes + ":0" + (int)seconds;
				} else if (Hours < 10 && minutes < 10 && seconds >= 10.0f) {
					Game_Timer.GetComponent<UILabel> ().text = "0" + Hours + ":0" + minutes + ":" + (int)seconds;
					timer_gameover_page.text = "0" + Hours + ":0" + minutes + ":" + (int)seconds;
				} else if (Hours < 10 && minutes >= 10 && seconds < 10.0f) {
					Game_Timer.GetComponent<UILabel> ().text = "0" + Hours + ":" + minutes + ":0" + (int)seconds;
					timer_gameover_page.text = "0" + Hours + ":" + minutes + ":0" + (int)seconds;
				} else if (Hours < 10 && minutes >= 10 && seconds >= 10.0f) {
					Game_Timer.GetComponent<UILabel> ().text = "0" + Hours + ":" + minutes + ":" + (int)seconds;
					timer_gameover_page.text = "0" + Hours + ":" + minutes + ":" + (int)seconds;

				} else if (Hours >= 10 && minutes < 10 && seconds < 10.0f) {
					Game_Timer.GetComponent<UILabel> ().text = Hours + ":0" + minutes + ":0" + (int)seconds;
					timer_gameover_page.text = Hours + ":0" + minutes + ":0" + (int)seconds;
				} else if (Hours >= 10 && minutes >= 10 && seconds < 10.0f) {
					Game_Timer.GetComponent<UILabel> ().text = Hours + ":" + minutes + ":0" + (int)seconds;
					timer_gameover_page.text = Hours + ":" + minutes + ":0" + (int)seconds;
				} else if (Hours >= 10 && minutes < 10 && seconds >= 10.0f) {
					Game_Timer.GetComponent<UILabel> ().text = Hours + ":0" + minutes + ":" + (int)seconds;
					timer_gameover_page.text = Hours + ":0" + minutes + ":" + (int)seconds;
				} else if (Hours >= 10 && minutes >= 10 && seconds >= 10.0f) {
					Game_Timer.GetComponent<UILabel> ().text = Hours + ":" + minutes + ":" + (int)seconds;
					timer_gameover_page.text = Hours + ":" + minutes + ":" + (int)seconds;
				}
				// The clock advances only after play has started, while the spawner's stop flag is
				// off and before a win.
				if (st_game && (En_Spawn.stop_time) == false && Win_stop_time == false) {
					if (minutes < 60) {
						if (seconds < 60.0f) {
							if (gamePlayGui_Script.instance.ExitLevelPressed == false) {
								// Pressing exit freezes the increment, but the stored-best update
								// below still runs that frame.
								seconds += Time.deltaTime;
							}
							// While the run is in the same minute as the stored best, the stored
							// seconds rise to match it. From then on the saved best tracks the
							// live run.
							if (PlayerPrefs.GetInt ("minutes_gameover") == minutes && PlayerPrefs.GetInt ("seconds_gameover") < (int)seconds) {
								PlayerPrefs.SetInt ("seconds_gameover", (int)seconds);
							}
						} else {
							// At 60 seconds the minute rolls over. When the run passes the stored
							// best minute, the stored best seconds are reset to 0 so that tracking
							// of the new minute starts fresh; a longer stored best is kept.
							minutes = minutes + 1;
							seconds = 0.0f;
							if (PlayerPrefs.GetInt ("minutes_gameover") < minutes) {
								PlayerPrefs.SetInt ("seconds_gameover", 0);
								PlayerPrefs.SetInt ("minutes_gameover", minutes);
							}


						}

					} else {
						// At 60 minutes the hour rolls over. The stored minutes and seconds
						// restart at 0, and the stored hours rise only if this run has more.
						Hours = Hours + 1;
						minutes = 0;
						minutes = 0;
						PlayerPrefs.SetInt ("seconds_gameover", 0);
						PlayerPrefs.SetInt ("minutes_gameover", 0);
						if (PlayerPrefs.GetInt ("Hours_gameover") < Hours) {
							PlayerPrefs.SetInt ("Hours_gameover", Hours);
						}

					}


					// once_achieve keeps this call to a single time per Start after the stored
					// best reaches 10 minutes.
					if (PlayerPrefs.GetInt ("minutes_gameover") >= 10 && PlayerPrefs.GetInt ("Achievment5") == 0 && once_achieve == false) {
						AchievementsScript.Instance.AllAchivCall ();
						once_achieve = true;
					}
				}

			} else {
				// The countdown branch draws and ticks only while PauseScr.z_time is 1. Minutes
				// are printed with one leading "0", so for example 1 min 7.6 s shows "01:07".
				if (PauseScr.z_time == 1) {
					if (No_Timer) {
						timertext2.enabled = false;
					}
					if (seconds >= 10) {
						Game_Timer.GetComponent<UILabel> ().text = "0" + minutes + ":" + (int)seconds;
					} else {
						Game_Timer.GetComponent<UILabel> ().text = "0" + minutes + ":0" + (int)seconds;
					}
					// When seconds reaches zero or below, a minute is borrowed and seconds jumps
					// back to 60. For example, at 1:00.02 with a 0.03 s frame, seconds becomes
					// -0.01, and on the next frame the clock is 0 minutes and 60 seconds.
					if (st_game && (En_Spawn.stop_time) == false) {

						seconds_star -= Time.deltaTime;
						sec_in_Int = (int)seconds_star;
						if (seconds > 0f) {
							seconds -= Time.deltaTime;
						} else {
							minutes--;
							seconds = 60.0f;
						}


					}
					// Under one second left, the label is overwritten with ":00" so a fraction or
					// a negative value is not shown.
					if (seconds < 1) {
						Game_Timer.GetComponent<UILabel> ().text = "0" + minutes + ":00";
					}
				}
			}
		}
	}
	/// <summary>
	/// Acts only on levels 10, 20 and 30; any other level does nothing. Time left is compared in
	/// milliseconds, so more time remaining wins. For example, 1 min 12.5 s left gives 72500. An
	/// unset best reads as 0, so the first finish with any time left is saved and opens the popup.
	/// </summary>
	public void BestTimeCheck(){
		Debug.Log ("gamePlayGui_Script.instance.level"+gamePlayGui_Script.instance.level);
		switch (gamePlayGui_Script.instance.level) {
		
		case 10:
		if (TotSecondsCalculate (minutes, seconds) > PlayerPrefs.GetFloat ("Best_10")) {
				PlayerPrefs.SetFloat ("Best_10", TotSecOnLvlCmplt);
				final_score = PlayerPrefs.GetFloat ("Best_10");
				DullEffectOnpopup = true;
				SubmitScoreAnim.SetBool("SubmitScorePage",true);
			}
			break;
		case 20:
			if (TotSecondsCalculate (minutes, seconds) > PlayerPrefs.GetFloat ("Best_20")) {
				PlayerPrefs.SetFloat ("Best_20", TotSecOnLvlCmplt);
				DullEffectOnpopup = true;

				final_score = PlayerPrefs.GetFloat ("Best_20");
				SubmitScoreAnim.SetBool("SubmitScorePage",true);
			}
			break;
		case 30:
			if (TotSecondsCalculate (minutes, seconds) > PlayerPrefs.GetFloat ("Best_30")) {
				PlayerPrefs.SetFloat ("Best_30", TotSecOnLvlCmplt);
				DullEffectOnpopup = true;
				final_score = PlayerPrefs.GetFloat ("Best_30");
				SubmitScoreAnim.SetBool("SubmitScorePage",true);
			}
			break;
		}


	}

	/// <summary>
	/// World 3 submits StarBoy.Level_score. Other worlds submit final_score, which is set only when
	/// BestTimeCheck saved a new best.
	/// </summary>
	public void Submit_Yes(){
		DullEffectOnpopup = false;
		SubmitScoreAnim.SetBool("SubmitScorePage",false);
		Debug.Log ("World" + PlayerPrefs.GetInt ("World"));
		if (PlayerPrefs.GetInt ("World") == 3) {
			Debug.Log ("StarBoy.Level_score ::" + StarBoy.Level_score);
			ZombieLittle_PlayService.Instance.SubmitScore (StarBoy.Level_score);
		} else {
			ZombieLittle_PlayService.Instance.SubmitScore (final_score);
		}
	}

	/// <summary>
	/// Deactivates the popup object found by its name "submit_score", as well as clearing the dim
	/// flag and the animator bool.
	/// </summary>
	public void Submit_No(){
		DullEffectOnpopup = false;
		GameObject.Find ("submit_score").SetActive (false);
		SubmitScoreAnim.SetBool ("SubmitScorePage", false);
	}

	/// <summary>
	/// Only raises the animator bool; it does not dim the screen or compare scores.
	/// </summary>
	public void BestSurvivalScore_Check(){
		SubmitScoreAnim.SetBool("SubmitScorePage",true);
	}


	/// <summary>
	/// Converts minutes and seconds to milliseconds and also stores the result in TotSecOnLvlCmplt.
	/// For example, 2 and 15.25 give 135.25 s, which becomes 135250.
	/// </summary>
	public float TotSecondsCalculate(int Min,float Sec){
		float TotSec = 0;
		TotSec = Min * 60;
		TotSec = TotSec + Sec;
		TotSecOnLvlCmplt = TotSec * 1000;
		Debug.Log ("TotSecOnLvlCmplt" + TotSecOnLvlCmplt);

		return TotSecOnLvlCmplt;
	}
}
