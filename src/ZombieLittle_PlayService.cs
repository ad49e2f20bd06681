/*
 * Connects the game to Google Play games services and drives its leaderboards, achievements, gift
 * requests and account prompts through the GooglePlayConnection and GooglePlayManager singletons.
 * Start subscribes handlers to the library's static events, fills parallel tables of board and
 * achievement keys, and either marks the player connected or connects after a one-second delay. A
 * static connected flag and two pending-UI flags link the UI requests to the connection result
 * handler, which opens any screen asked for while offline. Scores go to a board chosen from the
 * saved "World" and "level" values, and a successful submit shows the same board. Successful
 * achievement updates are mapped back to a table index and stored in PlayerPrefs. OnDestroy
 * removes the long-lived subscriptions, and one-shot handlers remove themselves.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// A persistent single instance that holds the key tables and answers library callbacks; other
/// scripts reach it through Instance.
/// </summary>
public class ZombieLittle_PlayService : AndroidNativeExampleBase {
    private const string LEADERBOARD_NAME = "leaderboard_zombie_heroes";

    private const string PIE_GIFT_ID = "Pie";

    /// <summary>
    /// The one board key used by the label display in loadLeaderBoards, UpdateBoardInfo and
    /// ResetBoard. It is separate from the Leaderboards_ID table used for showing boards.
    /// </summary>
    private const string LEADERBOARD_ID = "LEADERBOARD_ID_PLACEHOLDER";
    /// <summary>
    /// The one achievement key used by incrementAchievement, ResetAchievement and the detail labels
    /// in OnAchievmnetsLoadedInfoListner.
    /// </summary>
    private const string INCREMENTAL_ACHIEVEMENT_ID = "INCREMENTAL_ACHIEVEMENT_ID_PLACEHOLDER";
    public GameObject avatar;
    private Texture defaulttexture;
    public Texture2D pieIcon;
    public DefaultPreviewButton connectButton;
    public DefaultPreviewButton scoreSubmit;
    public SA_Label playerLabel;
    public DefaultPreviewButton[] ConnectionDependedntButtons;

    #region Achievement &LeaderBoards Member Decleration

    /// <summary>
    /// Start sets this to 39 before sizing the arrays, so any value set in the Inspector is
    /// replaced.
    /// </summary>
    public int No_Achements;

    public int No_LeaderBoards;
    /// <summary>
    /// Filled only from the incremental achievement's details each time achievements finish
    /// loading.
    /// </summary>
    public SA_Label a_id, a_name, a_descr, a_type, a_state, a_steps, a_total;
    /// <summary>
    /// Written by UpdateBoardInfo, which gives b_all_time a fallback text when the board or the
    /// score is missing.
    /// </summary>
    public SA_Label b_id, b_name, b_all_time;

    public static ZombieLittle_PlayService Instance;

    #region Achievement &LeaderBoard Names &IDS.
    /// <summary>
    /// Parallel to Achievement_Name: the same index in both tables refers to one achievement.
    /// GetAchivmentIdIndex searches this table to turn an update result back into that index.
    /// </summary>
    public string[] Achievement_ID;

    public string[] Leaderboards_ID;
    #endregion
    /// <summary>
    /// reportAchievement passes the entry at the caller's index to UnlockAchievement, so callers
    /// address achievements by position in this table.
    /// </summary>
    public string[] Achievement_Name;
    /// <summary>
    /// Index order matches Leaderboards_ID: SubmitScore submits by name from this table and
    /// showLeaderBoard shows by the entry with the same index in the other.
    /// </summary>
    public string[] Leaderboard_Names;
    #endregion

    /// <summary>
    /// Set when the achievements screen is asked for while offline. ActionConnectionResultReceived
    /// opens the screen and clears the flag after a successful connect.
    /// </summary>
    private bool callAchivmntUI;
    private bool callLeaderboardUI;
    /// <summary>
    /// Static, so every copy shares it. It becomes true when Start finds an existing connection or
    /// when a connection succeeds, and false on disconnect or on a failed connection.
    /// </summary>
    private static bool Playerconnected;

    private int score=100;

    void Awake(){
        // Instance points to the first copy, which survives scene loads. A copy that a later load
        // of its scene brings is destroyed, so each event is handled once.
        if(Instance != null && Instance != this) {
            Destroy(gameObject);
            return;
        }
        Instance = this;
        DontDestroyOnLoad(gameObject);
    }
 


    /// <summary>
    /// The order matters here: the counts must be set before the tables are allocated, and the
    /// handlers must be subscribed before the connection attempt so its result reaches
    /// ActionConnectionResultReceived.
    /// </summary>
    void Start() {
		

            // These counts must equal the number of assignments below. A smaller count throws
            // IndexOutOfRangeException at the first index past the end, and a larger one leaves
            // null entries at the end of the tables.
            No_Achements=39;
            No_LeaderBoards=4;
            //Register for connection result listener

            GooglePlayConnection.ActionPlayerConnected            += OnPlayerConnected;
            GooglePlayConnection.ActionPlayerDisconnected         += OnPlayerDisconnected;
            GooglePlayConnection.ActionConnectionResultReceived   += ActionConnectionResultReceived;
            GooglePlayManager.ActionAchievementUpdated            += OnAchievementUpdated;
            GooglePlayManager.ActionScoreSubmited                 += OnScoreSubmited;
            GooglePlayManager.ActionScoresListLoaded              += OnScoreUpdated;
            GooglePlayManager.ActionSendGiftResultReceived += OnGiftResult;
            GooglePlayManager.ActionPendingGameRequestsDetected += OnPendingGiftsDetected;
            GooglePlayManager.ActionGameRequestsAccepted += OnGameRequestAccepted;
            GooglePlayManager.ActionOAuthTokenLoaded += ActionOAuthTokenLoaded;
            GooglePlayManager.ActionAvailableDeviceAccountsLoaded += ActionAvailableDeviceAccountsLoaded;
            // Stays subscribed for the object's lifetime. OnAchievementsLoaded is added only for
            // each loadAchievements call, so after such a call both handlers run on the same load
            // event.
            GooglePlayManager.ActionAchievementsLoaded            += OnAchievmnetsLoadedInfoListner;



            #region LeaderBoard && Achviement Name &ID Setter.


        #region Leaderboard Names.

				// The slots follow SubmitScore's choice of board: 0 for level 10, 1 for level 20,
				// 2 for level 30, and 3 for World 3 at any level.
				Leaderboard_Names = new string[No_LeaderBoards];
		Leaderboard_Names[0] = "leaderboard_zombie_heroes";
		Leaderboard_Names[1] = "leaderboard_zombie_warriors";
		Leaderboard_Names[2] = "leaderboard_legendary_heroes";
		Leaderboard_Names[3] = "leaderboard_ultimate_survivors";
		#endregion

		#region LeaderBoard IDS.
				// Same slot order as Leaderboard_Names, and read by showLeaderBoard.
				Leaderboards_ID = new string[No_LeaderBoards];
				Leaderboards_ID[0] = "LEADERBOARD_ID_PLACEHOLDER_0";
				Leaderboards_ID[1] = "LEADERBOARD_ID_PLACEHOLDER_1";
				Leaderboards_ID[2] = "LEADERBOARD_ID_PLACEHOLDER_2";
				Leaderboards_ID[3] = "LEADERBOARD_ID_PLACEHOLDER_3";
		#endregion


		#region Achievement Names.

				// The position in this table is the index that reportAchievement takes, for
				// example reportAchievement(4) unlocks entry 4.
				Achievement_Name = new string[No_Achements];
				Achievement_Name [0] = "achievement_fast_learner";
				Achievement_Name [1] = "achievement_vegetable_hunter";
				Achievement_Name [2] = "achievement_dead_again";
				Achievement_Name [3] = "achievement_mad_mini_max";
				Achievement_Name [4] = "achievement_snail_snack";
				Achievement_Name [5] = "achievement_ultimate_survivor";
				Achievement_Name [6] = "achievement_jalap_slam";
				Achievement_Name [7] = "achievement_ultimate_vegetable_hunter";
				Achievement_Name [8] = "achievement_flower_hour";
				Achievement_Name [9] = "achievement_kill_that_pumpkin";
				Achievement_Name [10] = "achievement_bring_down_what_flies_up";
				Achievement_Name [11] = "achievement_what_is_death_";
				Achievement_Name [12] = "achievement_gobinator_blitz";
				Achievement_Name [13] = "achievement_zombie_the_rich";
				Achievement_Name [14] = "achievement_ultimate_savage";
				Achievement_Name [15] = "achievement_popping_the_corn";
				Achievement_Name [16] = "achievement_hattrick";
				Achievement_Name [17] = "achievement_stylish_dude";
				Achievement_Name [18] = "achievement_uproot_the_wild";
				Achievement_Name [19] = "achievement_explosive_weapon";
				Achievement_Name [20] = "achievement_go_peow_peow";
				Achievement_Name [21] = "achievement_acceptable_loss";
				Achievement_Name [22] = "achievement_crimpson_mania";
				Achievement_Name [23] = "achievement_bedazzled_cowboy_suit";
				Achievement_Name [24] = "achievement_sudden_blast";
				Achievement_Name [25] = "achievement_tricks_treats";
				Achievement_Name [26] = "achievement_groovy_little"; 
				Achievement_Name [27] = "achievement_bag_the_pumpkin";
				Achievement_Name [28] = "achievement_soldier_of_chronia";
				Achievement_Name [29] = "achievement_cadet_cop";
				Achievement_Name [30] = "achievement_arsenal";
				Achievement_Name [31] = "achievement_mocha_on_fire";
				Achievement_Name [32] = "achievement_star_player";   
				Achievement_Name [33] = "achievement_zero_damage";
				Achievement_Name [34] = "achievement_lightning_attack";
				Achievement_Name [35] = "achievement_longest_survival";
				Achievement_Name [36] = "achievement_mr_cool";
				Achievement_Name [37] = "achievement_5_hit_challenge";
				Achievement_Name [38] = "achievement_star_war";
		#endregion

		#region  Achievement IDS.
				// Each slot pairs with the Achievement_Name slot of the same index, so an entry
				// must never be moved in one table without the other.
				Achievement_ID = new string[No_Achements];
				Achievement_ID [0] = "ACHIEVEMENT_ID_PLACEHOLDER_0";
				Achievement_ID [1] = "ACHIEVEMENT_ID_PLACEHOLDER_1";
				Achievement_ID [2] = "ACHIEVEMENT_ID_PLACEHOLDER_2";
				Achievement_ID [3] = "ACHIEVEMENT_ID_PLACEHOLDER_3";
				Achievement_ID [4] = "ACHIEVEMENT_ID_PLACEHOLDER_4";
				Achievement_ID [5] = "ACHIEVEMENT_ID_PLACEHOLDER_5";
				Achievement_ID [6] = "ACHIEVEMENT_ID_PLACEHOLDER_6";
				Achievement_ID [7] = "ACHIEVEMENT_ID_PLACEHOLDER_7";
				Achievement_ID [8] = "ACHIEVEMENT_ID_PLACEHOLDER_8";
				Achievement_ID [9] = "ACHIEVEMENT_ID_PLACEHOLDER_9";
				Achievement_ID [10] = "ACHIEVEMENT_ID_PLACEHOLDER_10";
				Achievement_ID [11] = "ACHIEVEMENT_ID_PLACEHOLDER_11";
				Achievement_ID [12] = "ACHIEVEMENT_ID_PLACEHOLDER_12";
				Achievement_ID [13] = "ACHIEVEMENT_ID_PLACEHOLDER_13";
				Achievement_ID [14] = "ACHIEVEMENT_ID_PLACEHOLDER_14";
				Achievement_ID [15] = "ACHIEVEMENT_ID_PLACEHOLDER_15";
				Achievement_ID [16] = "ACHIEVEMENT_ID_PLACEHOLDER_16";
				Achievement_ID [17] = "ACHIEVEMENT_ID_PLACEHOLDER_17";
				Achievement_ID [18] = "ACHIEVEMENT_ID_PLACEHOLDER_18";
				Achievement_ID [19] = "ACHIEVEMENT_ID_PLACEHOLDER_19";
				Achievement_ID [20] = "ACHIEVEMENT_ID_PLACEHOLDER_20";
				Achievement_ID [21] = "ACHIEVEMENT_ID_PLACEHOLDER_21";
				Achievement_ID [22] = "ACHIEVEMENT_ID_PLACEHOLDER_22";
				Achievement_ID [23] = "ACHIEVEMENT_ID_PLACEHOLDER_23";
				Achievement_ID [24] = "ACHIEVEMENT_ID_PLACEHOLDER_24";
				Achievement_ID [25] = "ACHIEVEMENT_ID_PLACEHOLDER_25";
				Achievement_ID [26] = "ACHIEVEMENT_ID_PLACEHOLDER_26"; 
				Achievement_ID [27] = "ACHIEVEMENT_ID_PLACEHOLDER_27";
				Achievement_ID [28] = "ACHIEVEMENT_ID_PLACEHOLDER_28";
				Achievement_ID [29] = "ACHIEVEMENT_ID_PLACEHOLDER_29";
				Achievement_ID [30] = "ACHIEVEMENT_ID_PLACEHOLDER_30";
				Achievement_ID [31] = "ACHIEVEMENT_ID_PLACEHOLDER_31";
				Achievement_ID [32] = "ACHIEVEMENT_ID_PLACEHOLDER_32";      
				Achievement_ID [33] = "ACHIEVEMENT_ID_PLACEHOLDER_33";
				Achievement_ID [34] = "ACHIEVEMENT_ID_PLACEHOLDER_34";
				Achievement_ID [35] = "ACHIEVEMENT_ID_PLACEHOLDER_35";
				Achievement_ID [36] = "ACHIEVEMENT_ID_PLACEHOLDER_36";
				Achievement_ID [37] = "ACHIEVEMENT_ID_PLACEHOLDER_37";
				Achievement_ID [38] = "ACHIEVEMENT_ID_PLACEHOLDER_38";
		#endregion
		#endregion
	 
            // When the library already reports a connection, the flag is set directly and no new
            // connect call is made.
            if(GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
                
                   Playerconnected=true;
                   OnPlayerConnected();

            }else{
            //Connects to the srvices
            StartCoroutine("WaitAndconnect");
			}

    }

    /// <summary>
    /// Waits one second and then starts the connection. The outcome arrives through
    /// ActionConnectionResultReceived, not through this coroutine.
    /// </summary>
    IEnumerator WaitAndconnect(){


        yield return new WaitForSeconds (1f);
		
        GooglePlayConnection.instance.connect();
    
    
    }

    /// <summary>
    /// The events are static, so a handler left subscribed would keep this destroyed object
    /// reachable from them. The IsDestroyed checks skip removal when a library singleton is already
    /// gone. The one-shot handlers for leaderboard, achievement and advertising-id loads are not
    /// listed because they remove themselves when they run.
    /// </summary>
    void OnDestroy() {
        if(!GooglePlayConnection.IsDestroyed) {
            GooglePlayConnection.ActionPlayerConnected            -= OnPlayerConnected;
            GooglePlayConnection.ActionPlayerDisconnected         -= OnPlayerDisconnected;
            GooglePlayConnection.ActionConnectionResultReceived   -= ActionConnectionResultReceived;
        }

        if(!GooglePlayManager.IsDestroyed) {
            GooglePlayManager.ActionAchievementUpdated            -= OnAchievementUpdated;
            GooglePlayManager.ActionScoreSubmited                 -= OnScoreSubmited;
            GooglePlayManager.ActionScoresListLoaded              -= OnScoreUpdated;
            GooglePlayManager.ActionSendGiftResultReceived -= OnGiftResult;
            GooglePlayManager.ActionPendingGameRequestsDetected -= OnPendingGiftsDetected;
            GooglePlayManager.ActionGameRequestsAccepted -= OnGameRequestAccepted;
            GooglePlayManager.ActionAvailableDeviceAccountsLoaded -= ActionAvailableDeviceAccountsLoaded;
            GooglePlayManager.ActionOAuthTokenLoaded -= ActionOAuthTokenLoaded;
            GooglePlayManager.ActionAchievementsLoaded            -= OnAchievmnetsLoadedInfoListner;




        }
    }



    /// <summary>
    /// Toggles the connection: it disconnects when connected and connects in any other state,
    /// including while a connection is still in progress.
    /// </summary>
    private void ConncetButtonPress() {

        Debug.Log("GooglePlayManager State  -> " + GooglePlayConnection.State.ToString());
        if(GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
            SA_Singleton<GooglePlayConnection>.Instance.Disconnect();
        } else {
            SA_Singleton<GooglePlayConnection>.Instance.Connect();
        }
    }

    /// <summary>
    /// The result arrives through ActionAvailableDeviceAccountsLoaded, which offers to sign in with
    /// the first account.
    /// </summary>
    private void GetAccs() {
        GooglePlayManager.instance.RetrieveDeviceGoogleAccounts();
    }

    /// <summary>
    /// The result arrives through the ActionOAuthTokenLoaded handler.
    /// </summary>
    private void RetrieveToken() {
        GooglePlayManager.instance.LoadToken();
    }

    #region Core Services
    /// <summary>
    /// Shows Leader Borad UI
    /// </summary>
    public void showLeaderBoardsUI() {
        // While offline, the request is remembered and a connection is started. The board screen
        // then opens in ActionConnectionResultReceived. After a failed connection the flag stays
        // set, so a later successful connection still opens it.
        if(Playerconnected) {
            GooglePlayManager.instance.ShowLeaderBoardsUI();
        } else {
            callLeaderboardUI = true;
            GooglePlayConnection.instance.connect();
        }
    }

    /// <summary>
    /// Loads LeaderBord .
    /// </summary>
    private void loadLeaderBoards() {
        // The boards are loaded only when no board or no current-player friends score is cached.
        // Otherwise the labels update from the cache.
        if(GooglePlayManager.instance.GetLeaderBoard(LEADERBOARD_ID) == null || GooglePlayManager.instance.GetLeaderBoard(LEADERBOARD_ID).GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.FRIENDS)==null) {
            // Subscribed just before the load request. OnLeaderBoardsLoaded removes itself, so it
            // runs once per load.
            GooglePlayManager.ActionLeaderboardsLoaded += OnLeaderBoardsLoaded;
            GooglePlayManager.instance.LoadLeaderBoards();
        } else {
            UpdateBoardInfo();
        }
    }

    /// <summary>
    /// Shows Leader Board .
    /// </summary>
    private void showLeaderBoard() {
			// PlayerPrefs.GetInt returns 0 for a missing key. For World 1 and level 20, entry 1 is
			// shown. For World 3, entry 3 is shown at any level. For any other level, such as 0 or
			// 15, no board is shown.
			if(PlayerPrefs.GetInt ("World") != 3 ){
			if (PlayerPrefs.GetInt("level") == 10) {
				GooglePlayManager.instance.ShowLeaderBoardById(Leaderboards_ID[0]);
			} else if (PlayerPrefs.GetInt("level") ==  20) {
				GooglePlayManager.instance.ShowLeaderBoardById(Leaderboards_ID[1]);

			} else if (PlayerPrefs.GetInt("level") == 30) {
				GooglePlayManager.instance.ShowLeaderBoardById(Leaderboards_ID[2]);

					}
			}

			else{
				GooglePlayManager.instance.ShowLeaderBoardById(Leaderboards_ID[3]);

			}

    }

    /// <summary>
    /// Submits current score to server
    /// </summary>
    public void SubmitScore(float Score) {
			// Uses the same World and level selection as showLeaderBoard, so a successful submit
			// followed by OnScoreSubmited shows the matching board only if those prefs are
			// unchanged in between. The (long) cast drops the fraction, so 1234.9 is submitted as
			// 1234.
			Debug.Log ("PlayerPrefs_level_" + PlayerPrefs.GetInt ("level"));
			if (PlayerPrefs.GetInt ("World") != 3) {
				if (PlayerPrefs.GetInt ("level") == 10) {

					GooglePlayManager.instance.SubmitScore (Leaderboard_Names[0], (long)Score);
				} else if (PlayerPrefs.GetInt ("level") == 20) {

					GooglePlayManager.instance.SubmitScore (Leaderboard_Names[1], (long)Score);

				} else if (PlayerPrefs.GetInt ("level") == 30) {

					GooglePlayManager.instance.SubmitScore (Leaderboard_Names[2], (long)Score);

				}
			} else {
				GooglePlayManager.instance.SubmitScore (Leaderboard_Names[3], (long)Score);

			}
    }




    /// <summary>
    /// increments Incremental Achievement;
    /// </summary>
    private void incrementAchievement() {
        // Adds one step. Completion is decided by the service from the achievement's total steps.
        GooglePlayManager.instance.IncrementAchievementById(INCREMENTAL_ACHIEVEMENT_ID, 1);
    }


    /// <summary>
    /// Revials reveal Achievemet by id.
    /// </summary>
    private void revealAchievement() {
        GooglePlayManager.instance.RevealAchievement("achievement_hidden_achievement_example");
    }

    /// <summary>
    /// Resets incremental Achiement.
    /// </summary>
    private void ResetAchievement() {
        GooglePlayManager.instance.ResetAchievement(INCREMENTAL_ACHIEVEMENT_ID);
    }
    

   /// <summary>
   /// Resets All Achideements.
   /// </summary>
    public void ResetAllAchievements() {
        GooglePlayManager.instance.ResetAllAchievements();
    }
    #endregion

    #region Services Example
    /// <summary>
    /// Sends the gift request.
    /// </summary>
    private void SendGiftRequest() {
        // Sends a gift-type game request carrying pieIcon, the message text and PIE_GIFT_ID. The
        // outcome is reported to OnGiftResult.
        GooglePlayManager.Instance.SendGiftRequest(GPGameRequestType.TYPE_GIFT, 1, pieIcon, "Here is some pie", PIE_GIFT_ID);
    }

    private void OpenInbox() {
        // Opens the dialog where the player accepts incoming requests. Accepted requests are
        // passed to OnGameRequestAccepted.
        GooglePlayManager.instance.ShowRequestsAccepDialog();
    }
    #endregion

    public void clearDefaultAccount() {
        GooglePlusAPI.instance.ClearDefaultAccount();
    }

    private void FixedUpdate() {
        #region Player and Avatar Updater
        if(GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
            if(GooglePlayManager.instance.player.icon != null) {
            }
        }
        #endregion 

        if(GooglePlayConnection.State == GPConnectionState.STATE_CONNECTED) {
            foreach(DefaultPreviewButton b in ConnectionDependedntButtons) {
            }
        } else   {
            foreach(DefaultPreviewButton b in ConnectionDependedntButtons) {
            }
        }
    }

    private void ActionAdvertisingIdLoaded(GP_AdvertisingIdLoadResult res) {
        // Removes itself, so each RequestAdvertisingId call gets one callback.
        GooglePlayUtils.ActionAdvertisingIdLoaded -= ActionAdvertisingIdLoaded;
    }

    #region RequestAdvertisingIdMethod
    /// <summary>
    /// Requests the advertising identifier.
    /// </summary>
    public void RequestAdvertisingId() {
        // Subscribes before requesting, so the result cannot arrive with no handler attached.
        GooglePlayUtils.ActionAdvertisingIdLoaded += ActionAdvertisingIdLoaded;
        GooglePlayUtils.Instance.GetAdvertisingId();
    }
    #endregion
		/// <summary>
		/// A linear search over Achievement_ID that stops at the first match. A match marks that
		/// slot in AchievementsScript.Instance.AchivmntsSubmit_Status and saves it under the key
		/// "AchivSubmitStat_" plus the index, so an ID at slot 5 is stored as "AchivSubmitStat_5" =
		/// 1 and survives restarts. When nothing matches, nothing changes. AchivmntsSubmit_Status
		/// must have at least as many slots as this table.
		/// </summary>
		private void GetAchivmentIdIndex(string AchivId){
			for (int Temp=0;Temp < Achievement_ID.Length; Temp++) {
				if (Achievement_ID [Temp] == AchivId) {
					AchievementsScript.Instance.AchivmntsSubmit_Status [Temp] = true;
					PlayerPrefs.SetInt ("AchivSubmitStat_" + Temp, 1);
					break;
				}

			}


		}

		// Details Loading  achiements
		private void OnAchievmnetsLoadedInfoListner (GooglePlayResult res) {

			// GetAchievement gives null when the incremental achievement is not among the loaded
			// ones. In that case the labels keep their previous text.
			GPAchievement a= GooglePlayManager.Instance.GetAchievement(INCREMENTAL_ACHIEVEMENT_ID);
			if(a!=null){

				a_id.text = "Id: " + a.Id;
				a_name.text = "Name: " + a.Name;
				a_descr.text = "Description: " + a.Description;
				a_type.text = "Type: " + a.Type.ToString();
				a_state.text = "State: " + a.State.ToString();
				a_steps.text = "CurrentSteps: " + a.CurrentSteps.ToString();
				a_total.text = "TotalSteps: " + a.TotalSteps.ToString();
			}


		}

    #region AchivementMethods
    private void OnAchievementsLoaded(GooglePlayResult result) {
        // Removes itself, matching the single subscription made in loadAchievements.
        GooglePlayManager.ActionAchievementsLoaded -= OnAchievementsLoaded;

        if(result.isSuccess) {

            foreach(GPAchievement a in GooglePlayManager.Instance.Achievements) {
                Debug.Log(a.Id);
                Debug.Log(a.Name);
                Debug.Log(a.Description);
                Debug.Log(a.Type);
                Debug.Log(a.State);
                Debug.Log(a.CurrentSteps);
                Debug.Log(a.TotalSteps);
            }

        }
    }

    /// <summary>
    /// Only a successful update is recorded. The slot is marked only when result.achievementId
    /// equals an entry in Achievement_ID, even though reportAchievement unlocks by the
    /// Achievement_Name entry.
    /// </summary>
    private void OnAchievementUpdated(GP_AchievementResult result) {
        if(result.isSuccess) {
            GetAchivmentIdIndex(result.achievementId);
        }
    }
    #endregion

    #region LeaderBoadMethods
    /// <summary>
    /// After a successful load with no such board, the labels are left as they are. A failed load
    /// still calls UpdateBoardInfo, which then writes "-1" because no board is cached.
    /// </summary>
    private void OnLeaderBoardsLoaded(GooglePlayResult result) {
        GooglePlayManager.ActionLeaderboardsLoaded -= OnLeaderBoardsLoaded;

        if(result.isSuccess) {
            if(GooglePlayManager.instance.GetLeaderBoard(LEADERBOARD_ID) == null) {
                return;
            }
        }

        UpdateBoardInfo();
    }

    /// <summary>
    /// Updates the LeaderBoard's  Info.
    /// </summary>
    private void UpdateBoardInfo() {
        // There are three outcomes: no board gives "-1", a board without a friends all-time score
        // for the current player gives "EMPTY", and otherwise the score's LongScore is shown.
        GPLeaderBoard leaderBoard =   GooglePlayManager.instance.GetLeaderBoard(LEADERBOARD_ID);
        if(leaderBoard!= null) {
            b_id.text = "Id: " + leaderBoard.Id;
            b_name.text = "Name: " + leaderBoard.Name;
            GPScore score =  leaderBoard.GetCurrentPlayerScore(GPBoardTimeSpan.ALL_TIME, GPCollectionType.FRIENDS);
            if(score != null) {
                b_all_time.text = "All Time Score: " + score.LongScore;
            } else {
                b_all_time.text = "All Time Score: EMPTY";
            }

        } else {
            b_all_time.text = "All Time Score:  -1";
        }
    }

    /// <summary>
    /// Resets  LeaderBoard Info.
    /// </summary>
    public void ResetBoard() {
    
        // The labels are refreshed at once from whatever the manager holds after the reset call.
        GooglePlayManager.instance.ResetLeaderBoard(LEADERBOARD_ID);
        UpdateBoardInfo();
    }

    #endregion

    /// <summary>
    /// Works like showLeaderBoardsUI: while offline it sets a pending flag and connects, and the
    /// screen opens after a successful connection.
    /// </summary>
    public void showAchievementsUI() {
        if(Playerconnected) {
            GooglePlayManager.instance.ShowAchievementsUI();
        } else {
            callAchivmntUI = true;
            GooglePlayConnection.instance.connect();
        }
    }

    public void loadAchievements() {
        // A one-shot subscription: OnAchievementsLoaded removes itself after the load completes.
        GooglePlayManager.ActionAchievementsLoaded += OnAchievementsLoaded;
        GooglePlayManager.instance.LoadAchievements();
    }

    public void reportAchievement(int AchivmntIndex) {

        // Checks the library's connection state, not Playerconnected. AchivmntIndex must lie
        // within 0 to No_Achements - 1, or the table lookup throws.
        if(GooglePlayConnection.state== GPConnectionState.STATE_CONNECTED) {
			GooglePlayManager.instance.UnlockAchievement(Achievement_Name[AchivmntIndex]);
		} else {

			Debug.Log("Not Connected to Google");
        }
    }

    #region ScoreMethod

    private void OnScoreSubmited(GP_LeaderboardResult result) {

        // A successful submit leads straight to showLeaderBoard, which uses the current World and
        // level prefs.
        if(result.isSuccess) {
            showLeaderBoard();
        }
    }

    /// <summary>
    /// Runs whenever a score list finishes loading and refreshes the board labels from the cache.
    /// </summary>
    private void OnScoreUpdated(GooglePlayResult res) {
        UpdateBoardInfo();
    }
    #endregion

    #region GoogleConnectionResultEvents
    private void OnPlayerDisconnected() {
        Playerconnected = false;
    }

    private void OnPlayerConnected() {

    }

    /// <summary>
    /// On success, any screen asked for while offline is opened and its flag cleared before the
    /// connected flag is set. On failure the pending flags are left unchanged.
    /// </summary>
    private void ActionConnectionResultReceived(GooglePlayConnectionResult result) {
        if(result.IsSuccess) {
            if(callAchivmntUI) {
                GooglePlayManager.instance.ShowAchievementsUI();
                callAchivmntUI = false;
            }

            if(callLeaderboardUI) {
                GooglePlayManager.instance.ShowLeaderBoardsUI();
                callLeaderboardUI = false;
            }

            Playerconnected = true;
            Debug.Log("Connected!");
        } else {
            Debug.Log("Cnnection failed with code: " + result.code.ToString());
            Playerconnected = false;
        }
    }
    #endregion

    #region User Generadet Gift Requests
    private void OnGiftResult(GooglePlayGiftRequestResult result) {

    }

    private void OnPendingGiftsDetected(List<GPGameRequest> gifts) {
        // The dialog's buttons are handled by OnPromtGiftDialogClose.
        AndroidDialog dialog = AndroidDialog.Create("Pending Gifts Detected", "You got few gifts from your friends, do you whant to take a look?");
        dialog.ActionComplete += OnPromtGiftDialogClose;
    }

    private void OnPromtGiftDialogClose(AndroidDialogResult res) {
        // Only YES opens the request dialog; any other result does nothing.
        switch(res) {
        case AndroidDialogResult.YES:
            GooglePlayManager.instance.ShowRequestsAccepDialog();
            break;
        }
    }

    private void OnGameRequestAccepted(List<GPGameRequest> gifts) {
        foreach(GPGameRequest request in gifts) {
        }
    }
    #endregion

    #region AccountPations
    private void ActionAvailableDeviceAccountsLoaded(List<string> accounts) {
        // Builds the message from GooglePlayManager.instance.deviceGoogleAccountList rather than
        // from the accounts argument. With two accounts the text is the header line followed by
        // each account on its own line.
        string accaountList = "Device contains following google accounts:\n";

        foreach(string acc in GooglePlayManager.instance.deviceGoogleAccountList) {
            accaountList = accaountList + acc + "\n";
        }

        AndroidDialog dialog = AndroidDialog.Create("Accounts Loaded", accaountList, "Sign With Fitst one", "Do Nothing");
        dialog.ActionComplete += SighDialogComplete;
    }

    private void SighDialogComplete(AndroidDialogResult res) {
        switch(res) {
        case AndroidDialogResult.YES:
            // Signs in with the first listed account, which requires deviceGoogleAccountList to
            // have at least one entry.
            GooglePlayConnection.instance.Connect(GooglePlayManager.instance.deviceGoogleAccountList[0]);
            break;
        }
    }

    private void ActionOAuthTokenLoaded(string token) {

    }
    #endregion
}
