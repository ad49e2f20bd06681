/*
 * Runs the in-game overlay of a Unity shooter for both the numbered levels and the world-3
 * survival mode. Awake and Start read saved settings and progress from PlayerPrefs, find scene
 * objects and fill the per-level texts. Update then polls static flags owned by Ray_cast,
 * PauseScr, En_Spawn, Timer_Player and others each frame, and shows, slides or hides the intro
 * card and the pause, exit, oops, time-up, well-done, revive and game-over panels. Before a level
 * starts, a daily prediction lets the player stake gold or an outfit on winning: RewardOnePredict
 * and RewardTwoPredict refresh its labels and stake sizes, and BonusPopup settles the stake once
 * through the isonetimereduce latch. Button handlers mostly set flags that Update acts on later,
 * and scene changes go through the "Loading" scene or InitiateShader.Fade.
 */
using System.Collections;
using UnityEngine;
using System;
using System.Collections.Generic;

/// <summary>
/// Unity calls Awake, then Start, then Update once per frame, and Awake has to come first because
/// it sets instance, the camera references and area_coll for later code. Most panels are moved with
/// Vector3.Lerp at 5 * Time.deltaTime. Each frame that covers a fixed share of the remaining
/// distance, so panels ease toward their target instead of arriving at a fixed time.
/// </summary>
public class gamePlayGui_Script : MonoBehaviour
{
    /// <summary>
    /// Static handle assigned in Awake. Each newly loaded gameplay scene replaces it with its own
    /// component.
    /// </summary>
    public static gamePlayGui_Script instance;
    [HideInInspector]
    public Transform maincam;
    /// <summary>
    /// Panels, labels and buttons wired in the Inspector. Start overwrites ZombiePlayer with the
    /// object tagged "zombiePlayer", so the value set in the Inspector is not the one used.
    /// </summary>
    public GameObject ZombiePlayer, Pause_panel, pause_butt, oops_panel, TimeUp_Panel, weldone_page, level_coins, AllPlayButtons, star1, star2, star3, gameOver_coins, GameOver_kills, GameOver_Score, GameOver_page, Secondary_Go, dullEffectBg, dullBgForMarketPage, enemy_intro_info, EnemyIntroObj,
        congratsObj, starGrpObj, timeLblbg, Healthlblbg, coinlblbg, Music_mute, fx_mute, ExitLevelPage;
    /// <summary>
    /// Start keeps exactly one of gameTimerHud and RoboHealthBg visible. Levels 18 and 19 outside
    /// world 3 get the health bar, and every other case gets the timer.
    /// </summary>
    public GameObject gameTimerHud, RoboHealthBg, TutorialCongoPage;
    public GameObject weapenSuggesionPage, BuyDurectPopObj;
    /// <summary>
    /// Awake replaces both with GameObject.Find results for "CameraSecond" and "DieCamPos". While
    /// the player is dead in the "World3" scene, SecondCam eases toward DieCamPos; a revive copies
    /// maincam's rotation back onto it and deactivates it.
    /// </summary>
    public GameObject SecondCam, DieCamPos;
    /// <summary>
    /// The UISprite fillAmount on GiveUp is the revive countdown. It drains by 0.2 per second once
    /// the player has been dead for more than one second, so a full bar of 1 needs five more
    /// seconds. When it reads zero, IsSave is set and the game-over page opens.
    /// </summary>
    public GameObject GiveUp, Stars_Camera, Save_Me_Pages;
    /// <summary>
    /// Shown when the start countdown finishes or NoExitLevel resumes play. It requires
    /// weapen_purchased3 to be 1, active_check.laser_used to be false, a mode other than world 3,
    /// and a level other than 10, 20 or 30. Update hides it again whenever the round is blocked.
    /// </summary>
    public GameObject LaserButt;
    public GameObject prediction_Item, BonusCoinLabel, Titles_For_WeldonAndOpps, Title_Prediction, weapenSelPage;
    /// <summary>
    /// Start finds this by name. Most button handlers enable its BoxCollider. While it is enabled,
    /// Update adds frame time to MultiTouchDelay and switches it off after 0.5 seconds, so each tap
    /// opens a window of half a second.
    /// </summary>
    public GameObject FbShareObj, Vedio_Button, Thoused_Butt, Daily_Bonus_new, BoxColliderForMultiTouch;
    /// <summary>
    /// Outfit icons on the prediction page; CoinS marks a gold prize in the win/lose text. Start
    /// hides the outfit icons outside world 3. RewardTwoPredict then shows the one outfit that
    /// matches the current level band, or CoinSym in its place when that outfit is already owned.
    /// </summary>
    public GameObject CoinS, Carribean, Cowboy, LeosCap, Royel_Soldier;
    public GameObject Prediction_OPPs_WeldonPage, prediction_Item_buy, prediction_Item_buyForMarket, predict_Buy_Gold_Butt, HatsWinLabel, WinLooseForItem, One_Label, prediction_GoldButt;
    public GameObject WinLoseLabelBig, laserRay, prediction_BackGrounds, CoinSym, HatsOfLabelObj, oops_Expression;
    /// <summary>
    /// Private counters that go up by one per Update call, not by elapsed time, so their thresholds
    /// depend on the frame rate. For example, weldon_delay above 40 means 41 frames in the
    /// well-done state, about 0.68 seconds at 60 fps.
    /// </summary>
    int weldon_delay, oops_delay, star_delay, submit_score_delay, enemy_info_timer, zombie_reaction_sound_delay, weapenSugn_delay, fbShareCount;
    /// <summary>
    /// The oops picture. Start uses oops_Robo for levels 18 and 19 outside world 3, and oops_zombie
    /// everywhere else.
    /// </summary>
    public Texture oops_zombie, oops_Robo;
    /// <summary>
    /// enemy_intro is 1 while an enemy intro card is pending. predictionPagePermisn becomes 1 once
    /// a level starts with at least 1000 coins. RevivalCount picks the next revive price. MaxGold
    /// and MaxItem are the current stakes and stay 0 until RewardOnePredict or RewardTwoPredict
    /// runs. The two *_Pressed_Status values are 0 for on and 1 for muted. hasPro chooses between
    /// the Loading scene and a direct fade on replay.
    /// </summary>
    [HideInInspector]
    public int enemy_intro, AllCoins, predictionPagePermisn, DelaySceneLoad, level, RevivalCount, MaxGold, MaxItem, sfx_Pressed_Status, Music_Pressed_Status, hasPro;
    [HideInInspector]
    public static int Survival_BestScore = 0, CoinLoss, BackToPopUp;
    [HideInInspector]
    public float tutorial_congo_timer, sametimer, IsSubmitDely, BonuseTimer, MultiTouchDelay, bingo, videoTimer;
    [HideInInspector]
    public static bool Next_butt, Survival_Over, Tutorial, gameover, IsBack, give_up, IsSave, IsRevive, IsCoinCheck, IsMarket, marketpage_game, IsFbShareMsgButPress, StopDeviceBackKey, enemy_stop, IsOneTimBest, game_done, oneTimeAnalytics;
    [HideInInspector]
    public bool pause_pressed, IsExitForSurvive, weldon_congrats, ExitLevelPressed, allObjectsOff, onetime_achv1, Prediction_once, Iswatchvideoonce, HomeButtClicked,
        ReplayButtClicked, coinsLoss, onetimeLaser, start_move, IsnewOnewtime, IsWatchVideoRevive, FbShare, oneTimeFbShare, Isprediction_Gold, Isprediction_Item, IsOppsForDailyBonus, isonetimereduce,
        ReadyToGo, watchVideo_dead, video_die, isonetimeBouns, IsOneTimeMarketPage, isdullforonetime, Isdullforlevels, IsPredictGoldBackGroundButt, Isprediction_BackGround, IspredictBuyItemButt, Isequiped, IsThousand, revivecount_inc, IsOnetimeAD, isStopTimer, WatchVideoPressedInRevivePage, oneTimeFB;
    /// <summary>
    /// Private one-shot latches for sounds, the well-done delay reset, the cloud star save and the
    /// weapon suggestion. DeviceBackPressed stays set after the first back key press until
    /// NoExitLevel clears it.
    /// </summary>
    bool Secondary_Go321, onetime_coundown, onetime_timeup_sound, ontime_weldon_sound, onetime_zombie_die_sound, onetime_DieCount, onetime_weldondelay, isHatsWin, oneTime_CloudSave, weapenSuggesion, OneTimeWepnSugn,
    OneTimeStar1Sound, OneTimeStar2Sound, OneTimeStar3Sound, DeviceBackPressed;
    /// <summary>
    /// Effect sounds play only when sfx_Pressed_Status is 0. The three background tracks are never
    /// stopped in this class; Start and Update only change their mute flags according to the mode
    /// and the music setting.
    /// </summary>
    public AudioSource gameplayLEvel_bgsound, gameplaySURVIval_bgSound, enemy_Hit_sound, Timeup_sound, weldon_new_sound, zombie_die_sound, gameTutoBgSound, Star_1_Sound, Star_2_Sound, Star_3_Sound, deviceBackButtSound;
    public Animator enemy_intro_animation, zombie_anim;
    public UITexture enemy_intro_image, enemy_intro_name;
    public UISprite RoboHealthSprite;
    /// <summary>
    /// UI labels filled in Start and Update. W_star1_lable to W_star3_lable show the thresholds for
    /// one, two and three stars on the well-done page.
    /// </summary>
    public UILabel Survival_gameoverpageTitle, Survival_Revivel, ThousedCoinLabel, Survival_AllCoins, Prediction_1000, LabelForWeldon, LabelForOpps, W_star1_lable, W_star2_lable, W_star3_lable, timeup_label, oops_label, enemy_details_lable, gameover_bestScore,
    pause_level_numeber, kills_Title, kills_count_lable, Waves_CountLable, ScoreLable, WeldonLevelNumber, WinLooseForItem1, WinLooseForItemValue, WinGoldForLabel1, WinGoldForLabel2, HatsWinLabelUI,SecondRewardCoinL;
    /// <summary>
    /// Overwritten at runtime: enemySpawn by name in Start, ray_scr from the object tagged "Player"
    /// in Start, and area_coll in Awake, but only when the saved "World" preference is 3.
    /// </summary>
    public Enemy_spwn_point enemySpawn;
    public Area_coll area_coll;
    public Ray_cast ray_scr;
    /// <summary>
    /// Local position the coin revive button jumps to after a coin revive or a watched rewarded
    /// video.
    /// </summary>
    public Vector3 Thoused_newpos;
    /// <summary>
    /// DailyBonus rebuilds LastBonusTime from the six saved Bonus_* parts. TimeDiffs is the
    /// absolute gap between that time and now.
    /// </summary>
    public static DateTime LastBonusTime;
    public static TimeSpan TimeDiffs;
    /// <summary>
    /// Limits the interstitial ad to at most one request per scene instance, whether the request
    /// comes from the oops, time-up or game-over panel or from Ok_LvlSel.
    /// </summary>
    bool oneTimeAd;


    /// <summary>
    /// Every Awake in a scene runs before any Start, so instance and the camera references exist
    /// before Start or Update of any script uses them. The survival flags are cleared here because
    /// static fields would otherwise carry the previous round's values into this scene.
    /// </summary>
    void Awake()
    {
        // A video watched in an earlier round must not hide this round's revive page. Update
        // slides that page away while androidads_obnoTec.IsWatchedVideo is true.
        androidads_obnoTec.IsWatchedVideo = false;
        watchVideo_dead = false;
        video_die = false;
        instance = this;
        IsFbShareMsgButPress = false;
        SecondCam = GameObject.Find("CameraSecond");
        DieCamPos = GameObject.Find("DieCamPos");
        Survival_Over = false;
        give_up = false;
        IsSave = false;
        IsBack = false;
        IsOnetimeAD = false;
        // The saved "World" preference, not Ray_cast.world, decides whether to look for
        // Area_Decider. GameObject.Find returns null when no active object has that name, and
        // calling GetComponent on the result would then throw.
        if (PlayerPrefs.GetInt("World") == 3)
            area_coll = GameObject.Find("Area_Decider").GetComponent<Area_coll>();
        // Read once per scene. delayForLoadScene goes through the Loading scene when this is 1 and
        // fades straight to the target scene otherwise.
        hasPro = PlayerPrefs.GetInt("hasPro");
    }

    /// <summary>
    /// Resets the round, restores settings and fills the per-level texts. level drives almost every
    /// branch below. Secondary_Go321 decides whether the prediction flow can begin on the first
    /// frame. The audio mutes are applied before the first Update.
    /// </summary>
    void Start()
    {
        IsRevive = false;
        game_done = false;
        bingo = 0f;
        // Cached coin balance. The reward methods reread PlayerPrefs before comparing against the
        // stakes, so this copy can lag behind the saved value.
        AllCoins = PlayerPrefs.GetInt("AllCoins");
        enemy_intro = PlayerPrefs.GetInt("enemy_intro");
        sfx_Pressed_Status = PlayerPrefs.GetInt("sfx_pressed");
        Music_Pressed_Status = PlayerPrefs.GetInt("Music_pressed");
        Isequiped = false;
        CoinSym.SetActive(false);
        isonetimeBouns = false;
        isStopTimer = false;
        // Unlocks the daily prediction the first time a level starts with at least 1000 coins.
        // Nothing in this class sets it back to 0, so a later drop below 1000 keeps the prediction
        // unlocked.
        if (AllCoins >= 1000)
            if (PlayerPrefs.GetInt("predictionPagePermisn") == 0)
                PlayerPrefs.SetInt("predictionPagePermisn", 1);

        predictionPagePermisn = PlayerPrefs.GetInt("predictionPagePermisn");
        Isprediction_BackGround = false;
        Isprediction_Item = false;
        IsOppsForDailyBonus = false;
        isonetimereduce = false;
        MaxGold = 0;
        MaxItem = 0;
        Stars_Camera.SetActive(false);
        OneTimeWepnSugn = true;
        oneTimeFbShare = true;
        IsnewOnewtime = true;
        IsSubmitDely = 0f;
        // Replaces the Inspector reference. Every handler that enables the BoxCollider depends on
        // an object named "ColliderEnabledForMultiTouch" being found here.
        BoxColliderForMultiTouch = GameObject.Find("ColliderEnabledForMultiTouch");
        Isdullforlevels = false;
        isdullforonetime = false;
        // The congrats page is active only in the tutorial. Update slides it in one second after
        // Enemy_HealthCount.tutorial_over becomes true.
        if (Ray_cast.tutorial)
            TutorialCongoPage.SetActive(true);
        else
            TutorialCongoPage.SetActive(false);

        // Turns any saved value other than 0 into 1, so a stored 5 becomes 1. The toggle and mute
        // checks then only ever see 0 (on) or 1 (off).
        if (sfx_Pressed_Status == 0)
            sfx_Pressed_Status = 0;
        else
            sfx_Pressed_Status = 1;

        // With music on, the level track plays outside world 3 unless allObjectsOff is set; then
        // the tutorial track plays, but only in the tutorial. In world 3 only the survival track
        // is unmuted. Update repeats this choice every frame.
        if (Music_Pressed_Status == 0)
        {
            Music_Pressed_Status = 0;
            if (Ray_cast.world != 3)
            {
                if (!allObjectsOff)
                {
                    gameplaySURVIval_bgSound.mute = true;
                    gameplayLEvel_bgsound.mute = false;
                    gameTutoBgSound.mute = true;
                }
                else if (Ray_cast.tutorial)
                {
                    gameplaySURVIval_bgSound.mute = true;
                    gameplayLEvel_bgsound.mute = true;
                    gameTutoBgSound.mute = false;
                }
            }
            else
            {
                gameplaySURVIval_bgSound.mute = false;
                gameplayLEvel_bgsound.mute = true;
                gameTutoBgSound.mute = true;
            }
        }
        else if (Music_Pressed_Status == 1 || allObjectsOff)
        {
            Music_Pressed_Status = 1;
            gameplaySURVIval_bgSound.mute = true;
            gameplayLEvel_bgsound.mute = true;
            gameTutoBgSound.mute = true;
        }

        // Round-scoped statics are cleared here because they would otherwise keep their values
        // from the previous scene.
        IsCoinCheck = false;
        IsOneTimBest = false;
        gameover = false;
        onetime_weldondelay = true;
        // Needs an object tagged "Player" that carries Ray_cast. ScoreUpdate reads Survival_score
        // through this reference.
        ray_scr = GameObject.FindGameObjectWithTag("Player").GetComponent<Ray_cast>();
        // The first survival revive costs 1000, and the label is set to match. Thousend raises
        // CoinLoss for later revives.
        CoinLoss = 1000;
        ThousedCoinLabel.text = "1000";
        revivecount_inc = false;
        onetime_achv1 = true;
        onetime_DieCount = true;
        // Animator of the "zombiePlayer" object. The back key and the death handling force it into
        // ZDIdle by clearing every other boolean parameter.
        zombie_anim = GameObject.FindGameObjectWithTag("zombiePlayer").GetComponent<Animator>();
        // Only survival mode shows the video revive button and stores maincam, which the revive
        // code uses to return SecondCam.
        if (Ray_cast.world == 3)
        {
            Vedio_Button.gameObject.SetActive(true);
            maincam = GameObject.Find("Main Camera").transform;
        }
        // Outside survival, the outfit icons and outcome labels start hidden. The reward methods
        // switch on the ones that apply.
        if (Ray_cast.world != 3)
        {
            Carribean.gameObject.SetActive(false);
            Cowboy.gameObject.SetActive(false);
            LeosCap.gameObject.SetActive(false);
            Royel_Soldier.gameObject.SetActive(false);
            LabelForWeldon.gameObject.SetActive(false);
            LabelForOpps.gameObject.SetActive(false);
        }
        enemy_stop = false;
        // Clears lvlSel for this round. Ok_LvlSel sets it to 1 right before loading the menu.
        PlayerPrefs.SetInt("lvlSel", 0);
        enemySpawn = GameObject.Find("EnemySpawn").GetComponent<Enemy_spwn_point>();
        ontime_weldon_sound = false;
        submit_score_delay = 0;
        onetime_timeup_sound = true;
        weldon_delay = 0;
        ZombiePlayer = GameObject.FindGameObjectWithTag("zombiePlayer");
        onetime_coundown = true;
        // The saved level keys the per-level texts, the HUD layout, the stakes, the analytics view
        // and the scene chosen later by next and delayForLoadScene.
        level = PlayerPrefs.GetInt("level");
        if (Ray_cast.world != 3)
            AndroidGoogleAnalytics.instance.SendView("Level " + level);
        // Seeds the consecutive-wins achievement. When OneTime_previous is 0, the current level
        // becomes PreviousLevel and the streak count restarts at 0. A win on PreviousLevel raises
        // both by one. A loss, a win on another level, or quitting the app clears
        // OneTime_previous, so the next Start seeds it again. For example, starting at level 2 and
        // winning 2, 3 and 4 raises PreviousLevel to 3, 4 and 5.
        if (PlayerPrefs.GetInt("OneTime_previous") == 0)
        {
            PlayerPrefs.SetInt("PreviousLevel", level);
            PlayerPrefs.SetInt("Achvmnt1_levels", 0);
            PlayerPrefs.SetInt("OneTime_previous", 1);
        }
        // Clears end-of-round flags that Ray_cast and PauseScr keep in statics, so the previous
        // round's outcome cannot open its panel in this one.
        pause_pressed = false;
        PauseScr.PausePressed = false;
        Ray_cast.dead = false;
        Ray_cast.Weldone = false;
        Ray_cast.TimeUp = false;
        // Levels 18 and 19 outside world 3 are graded on robot health instead of time, so the HUD
        // element and the oops picture change with them.
        if ((level == 18 || level == 19) && Ray_cast.world != 3)
        {
            gameTimerHud.SetActive(false);
            RoboHealthBg.SetActive(true);
            oops_Expression.GetComponent<UITexture>().mainTexture = oops_Robo;
        }
        else
        {
            gameTimerHud.SetActive(true);
            RoboHealthBg.SetActive(false);
            oops_Expression.GetComponent<UITexture>().mainTexture = oops_zombie;
        }
        // Levels 10, 20 and 30 show a congrats object instead of stars and score labels. Update
        // also skips the star reveal for them through weldon_congrats.
        if (level == 10 || level == 20 || level == 30)
            weldon_congrats = true;
        else
            weldon_congrats = false;

        if (weldon_congrats)
        {
            congratsObj.SetActive(true);
            timeLblbg.SetActive(false);
            Healthlblbg.SetActive(false);
            coinlblbg.SetActive(false);
            starGrpObj.SetActive(false);
        }
        else
        {
            congratsObj.SetActive(false);
            starGrpObj.SetActive(true);
            timeLblbg.SetActive(true);
            Healthlblbg.SetActive(true);
            coinlblbg.SetActive(true);
        }
        // With no intro pending, outside the tutorial and outside world 3, the prediction and
        // countdown flow starts on the first Update. Otherwise Secondary_Go321 is set when the
        // intro card is dismissed.
        if (enemy_intro == 0 && Ray_cast.tutorial == false && Ray_cast.world != 3)
            Secondary_Go321 = true;

        if (Ray_cast.world != 3)
        {
            // Per-level texts for numbered levels. Cases that load no intro textures leave the
            // UITextures as they are, and a level outside 1 to 30 matches no case and keeps the
            // Inspector text. Prediction_1000 shows the gold stake and matches MaxGold in
            // RewardOnePredict for levels 1 to 25, for example "3000" for levels 11 to 15.
            switch (level)
            {
                case 1: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image1") as Texture;
                    enemy_intro_image.SetDimensions(178, 201);
                    enemy_details_lable.text = " \"you can run but     you can't hide\"     ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Mini--Mushroom") as Texture;
                    enemy_intro_name.SetDimensions(338, 121);
                    W_star1_lable.text = "200 pts";
                    W_star2_lable.text = "500 pts";
                    W_star3_lable.text = "800 pts";
                    timeup_label.text = "Time is your friend, treat it with care. ";
                    oops_label.text = "The Mini-Mushrooms have dug your way into the grave.";
                    Prediction_1000.text = "1000";

                    break;
                case 2: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image3") as Texture;
                    enemy_intro_image.SetDimensions(212, 285);
                    enemy_details_lable.text = "\"M gonna make you cry tears of blood\"";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Onion--------Snail") as Texture;
                    enemy_intro_name.SetDimensions(242, 56);
                    W_star1_lable.text = "300 pts";
                    W_star2_lable.text = "600 pts";
                    W_star3_lable.text = "900 pts";
                    timeup_label.text = "The trouble is,you think you have time.";
                    oops_label.text = "The Snailsters have eventually poisoned your poor soul.";
                    Prediction_1000.text = "1000";

                    break;
                // No enemy intro is set up for this level, so only the star thresholds and the two
                // messages change.
                case 3:
                    W_star1_lable.text = "500 pts";
                    W_star2_lable.text = "800 pts";
                    W_star3_lable.text = "1300 pts";
                    timeup_label.text = "Knock Knock!! who's there?? It's Time up!!";
                    oops_label.text = "That was indeed a poor performance, give it a try once more.";
                    Prediction_1000.text = "1000";

                    break;
                case 4:
                    W_star1_lable.text = "600 pts";
                    W_star2_lable.text = "900 pts";
                    W_star3_lable.text = "1500 pts";
                    timeup_label.text = "Time is your friend, treat it with care. ";
                    oops_label.text = "The veggies thirst for your juicy blood shall never end.";
                    Prediction_1000.text = "1000";

                    break;
                case 5: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image5") as Texture;
                    enemy_intro_image.SetDimensions(264, 274);
                    enemy_details_lable.text = "\"Time to blast with  magnitude\"      ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Hallowen-----Pumpkin") as Texture;
                    enemy_intro_name.SetDimensions(289, 115);
                    W_star1_lable.text = "500 pts";
                    W_star2_lable.text = "800 pts";
                    W_star3_lable.text = "1300 pts";
                    timeup_label.text = "The trouble is,you think you have time.";
                    oops_label.text = "Atleast die with dignity!!";
                    Prediction_1000.text = "1000";

                    break;
                case 6:
                    W_star1_lable.text = "700 pts";
                    W_star2_lable.text = "1000 pts";
                    W_star3_lable.text = "1600 pts";
                    timeup_label.text = "Knock Knock!! who's there?? It's Time up!!";
                    oops_label.text = "Wasted!! you are such a disgust.";
                    Prediction_1000.text = "2000";

                    break;
                case 7:
                    W_star1_lable.text = "700 pts";
                    W_star2_lable.text = "1000 pts";
                    W_star3_lable.text = "1700 pts";
                    timeup_label.text = "Time is your friend, treat it with care. ";
                    oops_label.text = "That was indeed a poor performance,try again.";
                    Prediction_1000.text = "2000";

                    break;
                case 8: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image8") as Texture;
                    enemy_intro_image.SetDimensions(220, 301);
                    enemy_details_lable.text = "\"My mind is          exploding with ideas to kill you\"         ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Crazy-------Jalapold") as Texture;
                    enemy_intro_name.SetDimensions(242, 136);
                    W_star1_lable.text = "600 pts";
                    W_star2_lable.text = "900 pts";
                    W_star3_lable.text = "1500 pts";
                    timeup_label.text = "The trouble is, you think you have time.";
                    oops_label.text = "Looks like the Veggies have slit your throat.";
                    Prediction_1000.text = "2000";

                    break;
                case 9: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image4") as Texture;
                    enemy_intro_image.SetDimensions(198, 334);
                    enemy_details_lable.text = "\"Time to poison your soul!!\"             ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Deadly------Lavender") as Texture;
                    enemy_intro_name.SetDimensions(358, 123);
                    W_star1_lable.text = "700 pts";
                    W_star2_lable.text = "1000 pts";
                    W_star3_lable.text = "1600 pts";
                    timeup_label.text = "Knock Knock!! who's there?? It's Time up!!";
                    oops_label.text = "Really??? Are you that bad?? ";
                    Prediction_1000.text = "2000";

                    break;
                // Stars are not shown on levels 10, 20 and 30, so all three threshold labels are
                // emptied.
                case 10:  enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image10") as Texture;
                    enemy_intro_image.SetDimensions(280, 347);
                    enemy_details_lable.text = "\"Immortality is my   essence\"          ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/big_mushroom") as Texture;
                    enemy_intro_name.SetDimensions(265, 56);
                    W_star1_lable.text = string.Empty;
                    W_star2_lable.text = string.Empty;
                    W_star3_lable.text = string.Empty;
                    timeup_label.text = "Time is your friend, treat it with care. ";
                    oops_label.text = "Zombie manchurian,can you smell it?? Well Mr.Muglo is feasting on your dead soul.";
                    Prediction_1000.text = "5000";

                    break;
                case 11:  enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image11") as Texture;
                    enemy_intro_image.SetDimensions(459, 274);
                    enemy_details_lable.text = " \"My eyes are on you always  ....    you creepy little         creature\"          ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Flying-Calab") as Texture;
                    enemy_intro_name.SetDimensions(249, 122);
                    W_star1_lable.text = "500 pts";
                    W_star2_lable.text = "800 pts";
                    W_star3_lable.text = "1300 pts";
                    timeup_label.text = "The trouble is, you think you have time.";
                    oops_label.text = "Better Option was to commit suicide!!";
                    Prediction_1000.text = "3000";

                    break;
                case 12: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image12") as Texture;
                    enemy_intro_image.SetDimensions(335, 174);
                    enemy_details_lable.text = "\"Beware of furious  enemies\"          ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Enemy-Hub") as Texture;
                    enemy_intro_name.SetDimensions(320, 69);
                    // Hub levels 12, 23 and 29 grade by time, shown as minutes:seconds, instead of
                    // points.
                    W_star1_lable.text = "0:50";
                    W_star2_lable.text = "1:10";
                    W_star3_lable.text = "1:30";
                    timeup_label.text = "Knock Knock!! who's there?? It's Time up!!";
                    oops_label.text = "That was indeed a poor performance,give it a try once more.";
                    Prediction_1000.text = "3000";

                    break;
                case 13: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image17") as Texture;
                    enemy_intro_image.SetDimensions(309, 291);
                    enemy_details_lable.text = "\"I thrive on your    filthy blood\"     ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Gobinator") as Texture;
                    enemy_intro_name.SetDimensions(270, 55);
                    W_star1_lable.text = "600 pts";
                    W_star2_lable.text = "900 pts";
                    W_star3_lable.text = "1500 pts";
                    timeup_label.text = "Time is your friend, treat it with care.";
                    oops_label.text = "Can you hear the spooky sound of undead veggies?? No?? then you are dead.";
                    Prediction_1000.text = "3000";

                    break;
                case 14:
                    W_star1_lable.text = "700 pts";
                    W_star2_lable.text = "1000 pts";
                    W_star3_lable.text = "1600 pts";
                    timeup_label.text = "The trouble is, you think you have time.";
                    oops_label.text = "The veggies are currently dancing their ass off.";
                    Prediction_1000.text = "3000";

                    break;
                case 15:
                    W_star1_lable.text = "700 pts";
                    W_star2_lable.text = "1000 pts";
                    W_star3_lable.text = "1700 pts";
                    timeup_label.text = "Knock Knock!! who's there?? It's Time up!!";
                    oops_label.text = "That did not go as expected.";
                    Prediction_1000.text = "3000";

                    break;
                case 16: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image16") as Texture;
                    enemy_intro_image.SetDimensions(152, 373);
                    enemy_details_lable.text = "\"Destroy enemies around....\"";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Nitrous-----Assassination") as Texture;
                    enemy_intro_name.SetDimensions(466, 122);
                    W_star1_lable.text = "700 pts";
                    W_star2_lable.text = "1100 pts";
                    W_star3_lable.text = "1800 pts";
                    timeup_label.text = "Time is your friend, treat it with care.";
                    oops_label.text = "Your bones have been trampled by the enemies, sorry no cure.";
                    Prediction_1000.text = "4000";

                    break;
                case 17: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image21") as Texture;
                    enemy_intro_image.SetDimensions(197, 319);
                    enemy_details_lable.text = "\"Let me pop that    shitty head of yours\"";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Crazy-Corn") as Texture;
                    enemy_intro_name.SetDimensions(223, 122);
                    W_star1_lable.text = "400 pts";
                    W_star2_lable.text = "1100 pts";
                    W_star3_lable.text = "1700 pts";
                    timeup_label.text = "The trouble is, you think you have time.";
                    oops_label.text = "Death is the ultimate reward.";
                    Prediction_1000.text = "4000";

                    break;
                case 18: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image18") as Texture;
                    enemy_intro_image.SetDimensions(309, 287);
                    enemy_details_lable.text = "\"Save me bruv!!\" ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Save-me-bruv!!") as Texture;
                    enemy_intro_name.SetDimensions(433, 64);
                    // Levels 18 and 19 grade by remaining health points, and both use the same
                    // intro art.
                    W_star1_lable.text = "50 hp";
                    W_star2_lable.text = "100 hp";
                    W_star3_lable.text = "150 hp";
                    timeup_label.text = "Knock Knock!! who's there?? It's Time up!!";
                    oops_label.text = "This isn't an illusion of death, this is real.";
                    Prediction_1000.text = "4000";

                    break;
                case 19: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image18") as Texture;
                    enemy_intro_image.SetDimensions(309, 287);
                    enemy_details_lable.text = "\"Save me bruv!!\" ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Save-me-bruv!!") as Texture;
                    enemy_intro_name.SetDimensions(433, 64);
                    W_star1_lable.text = "50 hp";
                    W_star2_lable.text = "100 hp";
                    W_star3_lable.text = "150 hp";
                    timeup_label.text = "Time is your friend, treat it with care.";
                    oops_label.text = "Menu for tonight = Zombie Fries,Zombie Grilled taco and zombie chocolate creme.";
                    Prediction_1000.text = "4000";

                    break;
                case 20:  enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image10") as Texture;
                    enemy_intro_image.SetDimensions(280, 347);
                    enemy_details_lable.text = "\"Immortality is my   essence\"          ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/big_mushroom") as Texture;
                    enemy_intro_name.SetDimensions(265, 56);
                    W_star1_lable.text = string.Empty;
                    W_star2_lable.text = string.Empty;
                    W_star3_lable.text = string.Empty;
                    timeup_label.text = "The trouble is, you think you have time.";
                    oops_label.text = "Really??? Are you that bad??";
                    Prediction_1000.text = "4000";

                    break;
                case 21:  enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image23") as Texture;
                    enemy_intro_image.SetDimensions(274, 272);
                    enemy_details_lable.text = "\"Behold the dust of  pain\"              ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Wild----Root") as Texture;
                    enemy_intro_name.SetDimensions(273, 56);
                    W_star1_lable.text = "400 pts";
                    W_star2_lable.text = "800 pts";
                    W_star3_lable.text = "1400 pts";
                    timeup_label.text = "Knock Knock!! who's there?? It's Time up!!";
                    oops_label.text = "Atleast die with dignity.";
                    Prediction_1000.text = "4000";

                    break;
                case 22:
                    W_star1_lable.text = "500 pts";
                    W_star2_lable.text = "900 pts";
                    W_star3_lable.text = "1500 pts";
                    timeup_label.text = "Time is your friend, treat it with care. ";
                    oops_label.text = "That was indeed a poor performance, try again.";
                    Prediction_1000.text = "4000";

                    break;
                case 23: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image12") as Texture;
                    enemy_intro_image.SetDimensions(335, 174);
                    enemy_details_lable.text = "\"Beware of furious  enemies\"           ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Enemy-Hub") as Texture;
                    enemy_intro_name.SetDimensions(320, 69);
                    W_star1_lable.text = "0:50";
                    W_star2_lable.text = "1:10";
                    W_star3_lable.text = "1:30";
                    timeup_label.text = "The trouble is, you think you have time.";
                    oops_label.text = "The veggies thirst for your juicy blood shall never end.";
                    Prediction_1000.text = "4000";

                    break;
                case 24:
                    W_star1_lable.text = "400 pts";
                    W_star2_lable.text = "800 pts";
                    W_star3_lable.text = "1300 pts";
                    timeup_label.text = "Knock Knock!! who's there?? It's Time up!!";
                    oops_label.text = "Wasted!! you are such a disgust.";
                    Prediction_1000.text = "4000";

                    break;
                case 25:
                    W_star1_lable.text = "300 pts";
                    W_star2_lable.text = "700 pts";
                    W_star3_lable.text = "1200 pts";
                    timeup_label.text = "Time is your friend, treat it with care.";
                    oops_label.text = "your bones have been trampled by the enemies, sorry no cure.";
                    Prediction_1000.text = "4000";

                    break;
                // Levels 26 to 30 leave Prediction_1000 unchanged. Update also skips the daily
                // bonus above level 25.
                case 26:
                    W_star1_lable.text = "400 pts";
                    W_star2_lable.text = "800 pts";
                    W_star3_lable.text = "1500 pts";
                    timeup_label.text = "The trouble is, you think you have time.";
                    oops_label.text = "Better option was to commit suicide!!";

                    break;
                case 27:
                    W_star1_lable.text = "500 pts";
                    W_star2_lable.text = "900 pts";
                    W_star3_lable.text = "1600 pts";
                    timeup_label.text = "Knock Knock!! who's there?? It's Time up!!";
                    oops_label.text = "Let death become peace.";

                    break;
                case 28:
                    W_star1_lable.text = "400 pts";
                    W_star2_lable.text = "800 pts";
                    W_star3_lable.text = "1500 pts";
                    timeup_label.text = "Time is your friend, treat it with care.";
                    oops_label.text = "That did not go as expected.";

                    break;
                case 29: enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image12") as Texture;
                    enemy_intro_image.SetDimensions(335, 174);
                    enemy_details_lable.text = "\"Beware of furious  enemies\"           ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/Enemy-Hub") as Texture;
                    enemy_intro_name.SetDimensions(320, 69);
                    W_star1_lable.text = "0:50";
                    W_star2_lable.text = "1:10";
                    W_star3_lable.text = "1:30";
                    timeup_label.text = "The trouble is, you think you have time.";
                    oops_label.text = "The veggies thirst for your juicy blood shall never end.";
                    break;

                case 30:  enemy_intro_image.mainTexture = Resources.Load("gameplay_mushroom/image10") as Texture;
                    enemy_intro_image.SetDimensions(280, 347);
                    enemy_details_lable.text = "\"Immortality is my   essence\"          ";
                    enemy_intro_name.mainTexture = Resources.Load("gameplay_mushroom/big_mushroom") as Texture;
                    enemy_intro_name.SetDimensions(265, 56);
                    W_star1_lable.text = string.Empty;
                    W_star2_lable.text = string.Empty;
                    W_star3_lable.text = string.Empty;
                    timeup_label.text = "Knock Knock!! who's there?? It's Time up!!";
                    oops_label.text = "Death is the ultimate reward.";

                    break;
            }
        }

        // The kill counter is filled only here, before the first frame. World 3 and levels 18 and
        // 19 show a plain kill count. Levels 10, 20 and 30 show the big-enemy tally. Hub levels
        // show hubs destroyed out of the target, and all other levels show kills out of
        // Spawn_Enemy.Total_en_count.
        if (Ray_cast.world == 3)
        {
            kills_Title.text = "kills";
            kills_count_lable.text = string.Empty + Ray_cast.kills_count;
        }
        else if (level == 10 || level == 20 || level == 30)
        {
            kills_Title.text = "Mr.Muglo";
            kills_count_lable.text = string.Empty + Spawn_Enemy.big_en_count + "/" + Spawn_Enemy.big_en_num;
        }
        else if (level == 12)
        {
            kills_Title.text = "hubs destroyed";
            kills_count_lable.text = string.Empty + Ray_cast.hub_count + "/" + Ray_cast.hub_dest_count;
        }
        else if (level == 18 || level == 19)
        {
            kills_Title.text = "kills";
            kills_count_lable.text = string.Empty + Ray_cast.kills_count;
            // The robot health bar starts from Robo_Walk.robo_health measured against 200.
            RoboHealthSprite.fillAmount = Robo_Walk.robo_health / 200;
        }
        else if (level == 23 || level == 29)
        {
            kills_Title.text = "HUBS DESTROYED";
            kills_count_lable.text = string.Empty + Ray_cast.hub_count + "/" + Ray_cast.hub_dest_count;
        }
        else
        {
            kills_Title.text = "kills";
            kills_count_lable.text = string.Empty + Ray_cast.kills_count + "/" + Spawn_Enemy.Total_en_count;
        }

        PlayerPrefs.SetInt("Stop_Print", 1);

        // Once the saved tutorial flag is 1, Show_Ad is switched on for later code.
        if (PlayerPrefs.GetInt("Tutorial") == 1)
            PlayerPrefs.SetInt("Show_Ad", 1);

    }

    /// <summary>
    /// Runs every frame in a fixed order: input and back-key handling, the Go fade, the prediction
    /// flow, the blocked-round check, then the result panels, revive purchase and game-over timing.
    /// A flag set in one section is often read by a later section in the same frame, so reordering
    /// sections changes behaviour.
    /// </summary>
    void Update()
    {
        // Any round result or an active pause closes the exit confirmation, so it cannot stay on
        // top of the result panels.
        if (ExitLevelPressed)
        {
            if (Ray_cast.dead || Ray_cast.TimeUp || Ray_cast.Weldone || Ray_cast.survival_timeup || PauseScr.PausePressed)
                ExitLevelPressed = false;
        }

        // While watchVideo_dead is set, Ray_cast.IsReviveDead is held at 1 for 1.2 seconds. After
        // that, video_die hands over to the block below, which clears IsReviveDead and resets
        // videoTimer in the same frame.
        if (watchVideo_dead)
        {
            Ray_cast.IsReviveDead = 1;
            if (videoTimer > 1.2f)
            {
                watchVideo_dead = false;
                video_die = true;
            }
            else
                videoTimer += Time.deltaTime;
        }
        if (video_die)
        {
            Ray_cast.IsReviveDead = 0;
            videoTimer = 0f;
            video_die = false;
        }

        // A tap that enabled the collider keeps it on for 0.5 seconds, about 30 frames at 60 fps.
        // It is then disabled and the timer starts again from 0.
        if (BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled)
        {
            MultiTouchDelay += Time.deltaTime;
            if (MultiTouchDelay >= 0.5)
            {
                BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = false;
                MultiTouchDelay = 0f;
            }
        }

        //----------------------------------------------------Enemy Intro Animation and Start Countdown.

        if (Input.GetButton("Fire1") && onetime_coundown && enemy_info_timer > 70 && PlayerPrefs.GetInt("enemy_intro") == 1 || (DeviceBackPressed && onetime_coundown && enemy_intro == 1))
        {
            Secondary_Go321 = true;
            onetime_coundown = false;
            dullEffectBg.SetActive(false);
            enemy_intro_animation.SetBool("Enter", false);
            enemy_intro_info.SetActive(false);
            EnemyIntroObj.SetActive(false);
            PlayerPrefs.SetInt("enemy_intro", 0);
            enemy_intro = PlayerPrefs.GetInt("enemy_intro");
        }

        //--------------------------------------------------------Gameover Music.

        if (Ray_cast.TimeUp && sfx_Pressed_Status == 0 && onetime_timeup_sound)
        {
            Timeup_sound.Play();
            onetime_timeup_sound = false;
        }

        //------------------------------------------------------Enemy Hit Sound.
        if (MoveFast2.Enemey2_hit_sound || enemy_attack.Enemy_hit_sound)
        {
            if (PauseScr.z_time == 1)
            {
                zombie_reaction_sound_delay -= 30;
                if (!enemy_Hit_sound.isPlaying)
                {
                    if (!Ray_cast.dead && !Ray_cast.TimeUp && !Ray_cast.Weldone && sfx_Pressed_Status == 0)
                        enemy_Hit_sound.GetComponent<AudioSource>().Play();
                }
                if (sfx_Pressed_Status == 0)
                {
                    MoveFast2.Enemey2_hit_sound = false;
                    enemy_attack.Enemy_hit_sound = false;
                }
            }
        }

        //---------------------------------------------------Music mute or not.
        if (Music_Pressed_Status == 0)
            Music_mute.SetActive(false);
        else Music_mute.SetActive(true);

        if (sfx_Pressed_Status == 0)
            fx_mute.SetActive(false);
        else fx_mute.SetActive(true);

        //---------------------------------------------------Play and Sfx off function.
        if (Music_Pressed_Status == 0)
        {
            if (Ray_cast.world != 3)
            {
                if (!allObjectsOff)
                {
                    gameplaySURVIval_bgSound.mute = true;
                    gameplayLEvel_bgsound.mute = false;
                    gameTutoBgSound.mute = true;
                }
                else if (Ray_cast.tutorial)
                {
                    gameplaySURVIval_bgSound.mute = true;
                    gameplayLEvel_bgsound.mute = true;
                    gameTutoBgSound.mute = false;
                }
            }
            else
            {
                if (ExitLevelPressed)
                {
                    area_coll.gameoverlabel.GetComponent<UILabel>().text = string.Empty;
                }
                gameplaySURVIval_bgSound.mute = false;
                gameplayLEvel_bgsound.mute = true;
                gameTutoBgSound.mute = true;
            }
        }
        else if (Music_Pressed_Status == 1 || allObjectsOff)
        {
            gameplaySURVIval_bgSound.mute = true;
            gameplayLEvel_bgsound.mute = true;
            gameTutoBgSound.mute = true;
        }

        //-----------------------------------------------------Device Back Key.
        if (Input.GetKeyUp(KeyCode.Escape) && !StopDeviceBackKey)
        {
            if (Ray_cast.world == 3)
            {
                if (ExitLevelPressed)
                {
                    area_coll.gameoverlabel.GetComponent<UILabel>().enabled = false;
                    area_coll.gameoverlabel1.GetComponent<UILabel>().enabled = false;
                    area_coll.gameoverlabel2.GetComponent<UILabel>().enabled = false;
                    area_coll.gameoverlabel3.GetComponent<UILabel>().enabled = false;
                    area_coll.gameoverlabel4.GetComponent<UILabel>().enabled = false;
                    area_coll.gameoverlabel5.GetComponent<UILabel>().enabled = false;
                    area_coll.gameoverlabel6.GetComponent<UILabel>().enabled = false;

                }
                else if (!ExitLevelPressed)
                {
                    area_coll.gameoverlabel.GetComponent<UILabel>().enabled = true;
                    area_coll.gameoverlabel1.GetComponent<UILabel>().enabled = true;
                    area_coll.gameoverlabel2.GetComponent<UILabel>().enabled = true;
                    area_coll.gameoverlabel3.GetComponent<UILabel>().enabled = true;
                    area_coll.gameoverlabel4.GetComponent<UILabel>().enabled = true;
                    area_coll.gameoverlabel5.GetComponent<UILabel>().enabled = true;
                    area_coll.gameoverlabel6.GetComponent<UILabel>().enabled = true;
                }

            }
            // DeviceBackPressed also lets the intro check above close the card on the next frame,
            // and it blocks the automatic pause in OnApplicationFocus. Only NoExitLevel clears it.
            DeviceBackPressed = true;
            if (sfx_Pressed_Status == 0)
                deviceBackButtSound.GetComponent<AudioSource>().Play();
            Debug.Log("Ray_cast.dead" + Ray_cast.dead + "Ray_cast.TimeUp" + Ray_cast.TimeUp + "Secondary_Go321" + Secondary_Go321 + "Ray_cast.last_dead" + Ray_cast.last_dead);
            // The exit page opens only in a round that is actually running. That means no result,
            // no last death and no survival exit; the countdown is over, the world is running, the
            // intro is done, Timer_Player.st_game is set, Robo_Walk.robo_health is above 0 and the
            // tutorial is finished. Opening it freezes the world through z_time and
            // En_Spawn.stop_time and forces the player animator to idle.
            if (!Ray_cast.dead && !Ray_cast.TimeUp && !Ray_cast.Weldone && !Secondary_Go321 && PauseScr.z_time == 1 && !Ray_cast.last_dead && enemy_intro == 0 && !IsExitForSurvive &&
                Timer_Player.st_game && Robo_Walk.robo_health > 0 && PlayerPrefs.GetInt("Tutorial") == 1)
            {
                ExitLevelPressed = true;
                if (!zombie_anim.GetCurrentAnimatorStateInfo(0).IsName("ZIdle"))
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
                }
                PauseScr.z_time = 0f;
                En_Spawn.stop_time = true;

            }
            // The same key press is passed on to whichever popup BackToPopUp names. These checks
            // run whether or not the exit page opened.
            if (BackToPopUp == 1)
            {
                Back_suggestion();
            }
            if (BackToPopUp == 2)
            {
                WeapenSelectionScript.instance.Back();
            }
            if (BackToPopUp == 3)
            {
                Buy_CoinExternalScript.instance.Cancel();
            }
        }
        // The Go label loses 0.009 alpha per frame, so from 1 it reaches 0 after 112 frames, about
        // 1.9 seconds at 60 fps. Only then is the world unfrozen and the timer started.
        // Secondary_Go321 is cleared so the prediction flow stops, and alpha goes back to 1 for
        // the next start or resume.
        if (ReadyToGo)
        {
            Secondary_Go.SetActive(true);
            Secondary_Go.GetComponent<UILabel>().alpha -= 0.009f;
            if (Secondary_Go.GetComponent<UILabel>().alpha <= 0f)
            {
                isStopTimer = false;
                En_Spawn.stop_time = false;
                if (Ray_cast.world == 3)
                {
                    area_coll.gameoverlabel.GetComponent<UILabel>().enabled = true;
                    area_coll.gameoverlabel1.GetComponent<UILabel>().enabled = true;
                    area_coll.gameoverlabel2.GetComponent<UILabel>().enabled = true;
                    area_coll.gameoverlabel3.GetComponent<UILabel>().enabled = true;
                    area_coll.gameoverlabel4.GetComponent<UILabel>().enabled = true;
                    area_coll.gameoverlabel5.GetComponent<UILabel>().enabled = true;
                    area_coll.gameoverlabel6.GetComponent<UILabel>().enabled = true;
                }
                Secondary_Go.SetActive(false);
                Secondary_Go.GetComponent<UILabel>().alpha = 1;
                Secondary_Go321 = false;
                ReadyToGo = false;
                PauseScr.z_time = 1f;
                Timer_Player.st_game = true;
                Timer_Player.start_game = true;
                // Same laser rule as NoExitLevel, except that the mode here comes from
                // Ray_cast.world instead of the saved "World" preference.
                if (Ray_cast.world != 3 && PlayerPrefs.GetInt("weapen_purchased3") == 1 && !active_check.laser_used && PlayerPrefs.GetInt("level") != 10 && PlayerPrefs.GetInt("level") != 20 && PlayerPrefs.GetInt("level") != 30)
                    LaserButt.SetActive(true);

            }
        }

        // Outside world 3, the tutorial starts its timer immediately. Otherwise the prediction
        // flow runs every frame while Secondary_Go321 is set, which lasts from the end of the
        // intro until the Go fade finishes. World 3 skips the prediction and starts the timer at
        // once.
        if (Ray_cast.world != 3)
        {
            if (Ray_cast.tutorial)
            {
                Timer_Player.st_game = true;
                Timer_Player.start_game = true;
            }
            else if (Secondary_Go321)
            {
                // Refreshing the item-stake labels every frame makes a coin purchase show up on
                // the page right away.
                RewardTwoPredict();
                //---------------------------------DailyBonus Call
                if (level <= 25)
                {
                    if (predictionPagePermisn == 1)
                    {
                        if (!isonetimeBouns)
                        {
                            DailyBonus();
                            isonetimeBouns = true;
                        }
                    }
                    else
                    {
                        if (AllCoins < 1000)
                        {
                            pause_pressed = false;
                            ReadyToGo = true;
                        }
                    }
                }
                else
                {
                    pause_pressed = false;
                    ReadyToGo = true;
                }

                // Up to level 5 only the gold reward is offered, so its background sits at x = 30.
                // From level 6 the background moves to x = -185 and the item reward is shown next
                // to it.
                if (level <= 5)
                {
                    prediction_BackGrounds.transform.localPosition = new Vector3(30, -61, 0);
                    prediction_BackGrounds.gameObject.SetActive(true);
                    Title_Prediction.gameObject.SetActive(true);
                    Titles_For_WeldonAndOpps.gameObject.SetActive(false);
                    prediction_Item.gameObject.SetActive(false);
                    BonusCoinLabel.gameObject.SetActive(true);
                }
                else if (level >= 6)
                {
                    prediction_BackGrounds.transform.localPosition = new Vector3(-185, -61, 0);
                    prediction_BackGrounds.gameObject.SetActive(true);
                    Title_Prediction.gameObject.SetActive(true);
                    Titles_For_WeldonAndOpps.gameObject.SetActive(false);
                    prediction_Item.gameObject.SetActive(true);
                    BonusCoinLabel.gameObject.SetActive(true);
                    One_Label.SetActive(true);
                }
                //---------------------------------------
            }
        }
        else
        {
            Timer_Player.st_game = true;
            Timer_Player.start_game = true;
        }
        //------------------------------------------------------Pause Menu.

        if (enemy_intro == 1 || PauseScr.PausePressed || Ray_cast.dead || Ray_cast.TimeUp || Ray_cast.Weldone ||
            !Timer_Player.st_game || ExitLevelPressed || Ray_cast.tutorial || IsBack || Ray_cast.last_dead || IsSave || (Ray_cast.pl_dead && Ray_cast.world != 3))
        {
            game_done = true;
            laserRay.SetActive(false);
            LaserButt.SetActive(false);
            pause_butt.GetComponent<Collider>().enabled = false;
            if (!Ray_cast.tutorial)
            {
                // The backdrop stays off only during the last-death state while weldon_delay is 35
                // or less. For example, with Ray_cast.last_dead set and weldon_delay at 0, neither
                // branch switches it on.
                if (weldon_delay > 35)
                    dullEffectBg.SetActive(true);

                else if (!Ray_cast.last_dead)
                    dullEffectBg.SetActive(true);
            }
            else
            {
                AllPlayButtons.SetActive(false);
                dullEffectBg.SetActive(false);
            }
        }
        else
        {
            game_done = false;
            pause_butt.GetComponent<Collider>().enabled = true;
            dullEffectBg.SetActive(false);
        }

        //-----------------------------------------------------------------Enemy Intro.
        if (enemy_intro == 1 && PlayerPrefs.GetInt("gamePlay_levelInfo") == 0 && Ray_cast.world != 3)
        {
            EnemyIntroObj.SetActive(true);
            enemy_intro_animation.SetBool("Enter", true);
            enemy_info_timer++;
            if (enemy_info_timer > 50 && level != 18 && level != 19)
                enemy_intro_info.SetActive(true);
        }

        //--------------------------------------------------------Pause Scene Layer.
        if (PauseScr.PausePressed && !Ray_cast.tutorial && !(Robo_Walk.home_reached))
        {
            isStopTimer = true;
            if (Ray_cast.world == 3)
            {
                area_coll.gameoverlabel.GetComponent<UILabel>().enabled = false;
                area_coll.gameoverlabel1.GetComponent<UILabel>().enabled = false;
                area_coll.gameoverlabel2.GetComponent<UILabel>().enabled = false;
                area_coll.gameoverlabel3.GetComponent<UILabel>().enabled = false;
                area_coll.gameoverlabel4.GetComponent<UILabel>().enabled = false;
                area_coll.gameoverlabel5.GetComponent<UILabel>().enabled = false;
                area_coll.gameoverlabel6.GetComponent<UILabel>().enabled = false;
            }
            Pause_panel.SetActive(true);
            PauseScr.z_time = 0f;
            En_Spawn.stop_time = true;
            if (Ray_cast.world != 3)
                pause_level_numeber.text = "LEVEL - " + PlayerPrefs.GetInt("level");
            else
                pause_level_numeber.text = "WAVE - " + Survival_Waves.WaveCount;

            Pause_panel.transform.localPosition = Vector3.Lerp(Pause_panel.transform.localPosition, new Vector3(0, 0, 0), 5 * Time.deltaTime);
        }
        else
        {
            // Leaving pause also clears Ray_cast.interrupt, which OnApplicationFocus sets.
            Pause_panel.SetActive(false);
            Ray_cast.interrupt = false;
            Pause_panel.transform.localPosition = Vector3.Lerp(Pause_panel.transform.localPosition, new Vector3(0, 800, 0), 5 * Time.deltaTime);
        }

        //-------------------------------------------------ON PRESS OF BACK BUTTON FOR LEVELSLECECTION
        if (ExitLevelPressed && !Tutorial)
        {
            ExitLevelPage.SetActive(true);
            ExitLevelPage.transform.localPosition = Vector3.Lerp(ExitLevelPage.transform.localPosition, new Vector3(0, 0, 0), 5 * Time.deltaTime);
        }
        else
        {
            ExitLevelPage.SetActive(false);
            ExitLevelPage.transform.localPosition = Vector3.Lerp(ExitLevelPage.transform.localPosition, new Vector3(0, 800, 0), 5 * Time.deltaTime);
        }

        // While the suggestion is up, weapenSelPage is switched on and the suggestion page eases
        // to the centre. Otherwise it eases back to 800 units above.
        if (weapenSuggesion)
        {
            weapenSelPage.SetActive(true);
            weapenSuggesionPage.transform.localPosition = Vector3.Lerp(weapenSuggesionPage.transform.localPosition, new Vector3(0, 0, 0), 5 * Time.deltaTime);
        }
        else
            weapenSuggesionPage.transform.localPosition = Vector3.Lerp(weapenSuggesionPage.transform.localPosition, new Vector3(0, 800, 0), 5 * Time.deltaTime);
        //---------------------------------------------GameOver Pannels.
        if (Ray_cast.dead)
        {
            oops_panel.SetActive(true);
            Survival_Over = true;
            Ray_cast.IsReviveDead = 1;
            PauseScr.PausePressed = false;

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

            sametimer += Time.deltaTime;
            SecondCam.SetActive(true);
            En_Spawn.stop_time = true;
            gameover = true;
            PauseScr.chara_control = 0;
            PauseScr.z_time = 0f;
            // onetime_zombie_die_sound is never set back to false in this class, so the death
            // sound plays at most once per scene load, even across revives.
            if (!zombie_die_sound.isPlaying && !onetime_zombie_die_sound && sfx_Pressed_Status == 0)
            {
                zombie_die_sound.Play();
                onetime_zombie_die_sound = true;
            }
            oops_delay++;
            if (Application.loadedLevelName == "World3")
            {
                // Clearing the watched-video flag keeps the IsWatchedVideo check later in Update
                // from sliding the new revive page away.
                androidads_obnoTec.IsWatchedVideo = false;
                Save_Me_Pages.SetActive(true);
                Survival_Revivel.text = "REVIVE";
                Save_Me_Pages.transform.localPosition = Vector3.Lerp(Save_Me_Pages.transform.localPosition, new Vector3(-125, 0, 0), 5 * Time.deltaTime);

                // The price label is chosen once per death. RevivalCount 0, 1 and 2 show 1000,
                // 2500 and 5000; from 3 on, the label keeps its last text. A coin revive clears
                // revivecount_inc, so the next death sets the label again.
                if (!revivecount_inc)
                {
                    switch (RevivalCount)
                    {
                        case 0: ThousedCoinLabel.text = "1000";
                            break;
                        case 1: ThousedCoinLabel.text = "2500";
                            break;
                        case 2: ThousedCoinLabel.text = "5000";
                            break;
                    }
                    revivecount_inc = true;
                }
                // The second camera eases toward DieCamPos by 2 * deltaTime of the remaining
                // distance each frame.
                SecondCam.transform.position = Vector3.Lerp(SecondCam.transform.position, DieCamPos.transform.position, Time.deltaTime * 2.0f);
                area_coll.gameoverlabel.GetComponent<UILabel>().enabled = false;
                area_coll.gameoverlabel1.GetComponent<UILabel>().enabled = false;
                area_coll.gameoverlabel2.GetComponent<UILabel>().enabled = false;
                area_coll.gameoverlabel3.GetComponent<UILabel>().enabled = false;
                area_coll.gameoverlabel4.GetComponent<UILabel>().enabled = false;
                area_coll.gameoverlabel5.GetComponent<UILabel>().enabled = false;

                // The give-up bar only starts draining after one second of death. It stops while
                // IsWatchVideoRevive is set, which happens when the coin purchase popup opens
                // because the balance is too low.
                if (sametimer > 1 && !IsWatchVideoRevive)
                {
                    GiveUp.GetComponent<UISprite>().fillAmount -= (0.2f) * (Time.deltaTime);
                }
                if (GiveUp.GetComponent<UISprite>().fillAmount == 0)
                {
                    IsSave = true;
                }
            }
            else
            {
                // On death outside survival: an interstitial after one second, one failure
                // analytics event, and any pending prediction settled as lost.
                oops_panel.transform.localPosition = Vector3.Lerp(oops_panel.transform.localPosition, new Vector3(0, 0, 0), 5 * Time.deltaTime);
                if (!oneTimeAd)
                {
                    StartCoroutine(delayad());
                    oneTimeAd = true;
                }
                if (!oneTimeAnalytics)
                {
                    GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GA_Progression.GAProgressionStatus.GAProgressionStatusFail, level.ToString());
                    oneTimeAnalytics = true;
                }
                // This runs every frame, but BonusPopup(2) deducts the stake only once because of
                // isonetimereduce.
                if (Isprediction_BackGround || Isprediction_Item)
                {
                    BonusPopup(2);
                    IsOppsForDailyBonus = true;
                    RewardOnePredict();
                    RewardTwoPredict();
                }
                // The backdrop's depth is 47 while the weapon suggestion is up or the weapon
                // market was opened from it, and -2 otherwise.
                if (!weapenSuggesion && !WeapenSelectionScript.WeapenMarket_pressed)
                    dullEffectBg.GetComponent<UITexture>().depth = -2;
                else
                    dullEffectBg.GetComponent<UITexture>().depth = 47;
                weapenSugn_delay++;
                weapenSuggesionPage.SetActive(true);

                // After 20 frames of the oops state, on level 11 or later, the player is offered a
                // weapon if any of the four weapons is still unbought. This happens once per round
                // and once per level per app session, because OnApplicationQuit clears the keys.
                // BackToPopUp 1 lets the back key close the offer.
                if (weapenSugn_delay > 20 && level >= 11 && OneTimeWepnSugn && PlayerPrefs.GetInt("weapen_suggention" + level) == 0)
                {
                    if (PlayerPrefs.GetInt("weapen_purchased0") == 0 || PlayerPrefs.GetInt("weapen_purchased1") == 0 || PlayerPrefs.GetInt("weapen_purchased2") == 0 || PlayerPrefs.GetInt("weapen_purchased3") == 0)
                    {
                        PlayerPrefs.SetInt("weapen_suggention" + level, 1);
                        weapenSuggesion = true;
                        BackToPopUp = 1;
                        OneTimeWepnSugn = false;
                    }
                }

                // Dying on level 1 while Achievment21 is open stores the killedWithMinimushrum
                // flag and asks AchievementsScript to re-check.
                if (level == 1 && PlayerPrefs.GetInt("Achievment21") == 0)
                {
                    PlayerPrefs.SetInt("killedWithMinimushrum", 1);
                    AchievementsScript.Instance.AllAchivCall();
                }
                // A loss breaks the consecutive-wins streak. With OneTime_previous cleared, the
                // next Start seeds PreviousLevel again.
                if (PlayerPrefs.GetInt("Achievment0") == 0)
                {
                    PlayerPrefs.SetInt("Achvmnt1_levels", 0);
                    PlayerPrefs.SetInt("OneTime_previous", 0);
                }
                // Counts deaths on level 1, at most one per round through onetime_DieCount, up to
                // 5. The fifth death triggers the achievement check.
                if (PlayerPrefs.GetInt("Achievment2") == 0 && level == 1 && onetime_DieCount && PlayerPrefs.GetInt("Achvmnt2_die") < 5)
                {
                    PlayerPrefs.SetInt("Achvmnt2_die", PlayerPrefs.GetInt("Achvmnt2_die") + 1);
                    if (PlayerPrefs.GetInt("Achvmnt2_die") == 5)
                    {
                        AchievementsScript.Instance.AllAchivCall();
                    }
                    onetime_DieCount = false;
                }
            }
        }
        else
        {
            // IsReviveDead is left alone while the video timer is running, so its 1.2-second hold
            // is not cut short.
            if (!watchVideo_dead)
            {
                Ray_cast.IsReviveDead = 0;
                oops_panel.transform.localPosition = Vector3.Lerp(oops_panel.transform.localPosition, new Vector3(0, 800, 0), 5 * Time.deltaTime);

            }
        }

        //---------------------------------------------TimeUp Panal.
        if (Ray_cast.TimeUp)
        {
            TimeUp_Panel.SetActive(true);
            if (PlayerPrefs.GetInt("Achievment0") == 0)
            {
                PlayerPrefs.SetInt("Achvmnt1_levels", 0);
                PlayerPrefs.SetInt("OneTime_previous", 0);
            }
            En_Spawn.stop_time = true;
            TimeUp_Panel.transform.localPosition = Vector3.Lerp(TimeUp_Panel.transform.localPosition, new Vector3(0, 0, 0), 5 * Time.deltaTime);
            if (!oneTimeAd)
            {
                StartCoroutine(delayad());
                oneTimeAd = true;
            }
            if (Isprediction_BackGround || Isprediction_Item)
            {

                BonusPopup(2);
                IsOppsForDailyBonus = true;
                RewardOnePredict();
                RewardTwoPredict();
            }

        }
        else
        {
            TimeUp_Panel.transform.localPosition = Vector3.Lerp(TimeUp_Panel.transform.localPosition, new Vector3(0, 800, 0), 5 * Time.deltaTime);
        }

        // The share panel appears, waits 50 frames, then rises from y -500 to y -340. When FbShare
        // is cleared, it eases back down.
        if (FbShare)
        {
            FbShareObj.SetActive(true);
            fbShareCount++;
            if (fbShareCount > 50)
                FbShareObj.transform.localPosition = Vector3.Lerp(FbShareObj.transform.localPosition, new Vector3(5.49f, -340, 0), 5 * Time.deltaTime);
        }
        else
        {
            FbShareObj.SetActive(false);
            FbShareObj.transform.localPosition = Vector3.Lerp(FbShareObj.transform.localPosition, new Vector3(5.49f, -500, 0), 5 * Time.deltaTime);
        }

        //-----------------------------------------------Level Completed Condition.
        if (Ray_cast.Weldone)
        {
            if (Isprediction_BackGround)
            {
                RewardOnePredict();
            }
            else if (Isprediction_Item)
            {
                RewardTwoPredict();
            }

            weldone_page.SetActive(true);
            Stars_Camera.SetActive(true);
            if (!weldon_new_sound.isPlaying && !ontime_weldon_sound && sfx_Pressed_Status == 0)
            {
                weldon_new_sound.GetComponent<AudioSource>().Play();
                ontime_weldon_sound = true;
            }
            // Levels 18 and 19 start this counter at 40, so the result content appears on the next
            // frame instead of after 41 frames.
            if (onetime_weldondelay)
            {
                if (level == 18 || level == 19)
                {
                    weldon_delay = 40;
                }
                else
                    weldon_delay = 0;
                onetime_weldondelay = false;
            }
            weldon_delay++;
            // Stars, the achievement checks and the page slide all wait until weldon_delay passes
            // 40.
            if (weldon_delay > 40)
            {
                //-----------------------------------------Star display Based on match Result.
                if (!weldon_congrats)
                {
                    // Stars appear in turn by star_delay: the first after 9 frames, the second
                    // after 21, the third after 33. Each star's sound plays once, and only when
                    // effects are on.
                    star_delay++;
                    switch (StarRepresentation.weldon_starCount)
                    {
                        case 0:
                            star1.SetActive(false);
                            star2.SetActive(false);
                            star3.SetActive(false);
                            break;
                        case 1:
                            if (star_delay > 8)
                            {
                                star1.SetActive(true);
                                if (!OneTimeStar1Sound && sfx_Pressed_Status == 0)
                                {
                                    Star_1_Sound.GetComponent<AudioSource>().Play();
                                    OneTimeStar1Sound = true;
                                }
                            }
                            star2.SetActive(false);
                            star3.SetActive(false);
                            break;
                        case 2:
                            if (star_delay > 8)
                            {
                                star1.SetActive(true);
                                if (!OneTimeStar1Sound && sfx_Pressed_Status == 0)
                                {
                                    Star_1_Sound.GetComponent<AudioSource>().Play();
                                    OneTimeStar1Sound = true;
                                }
                                if (star_delay > 20)
                                {
                                    star2.SetActive(true);
                                    if (!OneTimeStar2Sound && sfx_Pressed_Status == 0)
                                    {
                                        Star_2_Sound.GetComponent<AudioSource>().Play();
                                        OneTimeStar2Sound = true;
                                    }
                                }
                            }
                            star3.SetActive(false);
                            break;
                        case 3:
                            if (star_delay > 8)
                            {
                                star1.SetActive(true);
                                if (!OneTimeStar1Sound && sfx_Pressed_Status == 0)
                                {
                                    Star_1_Sound.GetComponent<AudioSource>().Play();
                                    OneTimeStar1Sound = true;
                                }
                                if (star_delay > 20)
                                {
                                    star2.SetActive(true);
                                    if (!OneTimeStar2Sound && sfx_Pressed_Status == 0)
                                    {
                                        Star_2_Sound.GetComponent<AudioSource>().Play();
                                        OneTimeStar2Sound = true;
                                    }
                                    if (star_delay > 32)
                                    {
                                        star3.SetActive(true);
                                        if (!OneTimeStar3Sound && sfx_Pressed_Status == 0)
                                        {
                                            Star_3_Sound.GetComponent<AudioSource>().Play();
                                            OneTimeStar3Sound = true;
                                        }
                                    }
                                }
                            }
                            break;
                    }
                }
                // Advances the consecutive-wins streak at most once per round while Achievment0 is
                // open. A win on any level other than PreviousLevel breaks the streak.
                if (onetime_achv1 && PlayerPrefs.GetInt("Achievment0") == 0)
                {
                    
                    if (level == PlayerPrefs.GetInt("PreviousLevel"))
                    {
                        onetime_achv1 = false;
                        PlayerPrefs.SetInt("PreviousLevel", PlayerPrefs.GetInt("PreviousLevel") + 1);
                        PlayerPrefs.SetInt("Achvmnt1_levels", PlayerPrefs.GetInt("Achvmnt1_levels") + 1);
                        if (PlayerPrefs.GetInt("PreviousLevel") > 3)
                            AchievementsScript.Instance.AllAchivCall();
                    }
                    else
                        PlayerPrefs.SetInt("OneTime_previous", 0);
                }
                // Tells the level-selection screen to reload its star display.
                levelSelection.isUpdataStars = true;
                weldone_page.transform.localPosition = Vector3.Lerp(weldone_page.transform.localPosition, new Vector3(0, 0, 0), 5 * Time.deltaTime);
                if (!oneTimeAnalytics)
                {
                    GameAnalyticsSDK.GameAnalytics.NewProgressionEvent(GameAnalyticsSDK.GA_Progression.GAProgressionStatus.GAProgressionStatusComplete, level.ToString());
                    oneTimeAnalytics = true;
                }
                WeldonLevelNumber.text = "LEVEL : " + PlayerPrefs.GetInt("level");
                // The share panel is offered once per round when at least one star was earned, and
                // always on levels 10, 20 and 30.
                if (oneTimeFbShare)
                {
                    if (StarRepresentation.weldon_starCount > 0 || level == 10 || level == 20 || level == 30)
                    {
                        FbShare = true;
                        oneTimeFbShare = false;
                    }

                }

                // From frame 51, BonusPopup(1) runs every frame. isonetimereduce limits the payout
                // to once, but the result page's spring restarts on every call.
                if (weldon_delay > 50)
                {
                    BonusPopup(1);
                }
                // On levels 10, 20 and 30, the best time is checked once, after 55 frames.
                if (weldon_delay > 55)
                {
                    if (level == 10 || level == 20 || level == 30)
                    {
                        if (!IsOneTimBest)
                        {
                            Timer_Player.instance.BestTimeCheck();
                            IsOneTimBest = true;
                        }
                    }
                }

                //------------------------------------------------Achivment Cond.
                if (level == 9 && PlayerPrefs.GetInt("Level_9Won") == 0)
                {
                    PlayerPrefs.SetInt("Level_9Won", 1);
                }
                if (level == 19 && PlayerPrefs.GetInt("Level_19Won") == 0)
                {
                    PlayerPrefs.SetInt("Level_19Won", 1);
                }
                if (level == 29 && PlayerPrefs.GetInt("Level_29Won") == 0)
                {
                    PlayerPrefs.SetInt("Level_29Won", 1);
                }
                if (level == 5 && PlayerPrefs.GetInt("Achievment1") == 0 && PlayerPrefs.GetInt("upgrade_Equip2") == 1)
                {
                    PlayerPrefs.SetInt("Level5_withLeoCap", 1);
                    AchievementsScript.Instance.AllAchivCall();
                }
                if (level == 7 && PlayerPrefs.GetInt("upgrade_Equip2") == 1 && PlayerPrefs.GetInt("Achievment7") == 0 && PlayerPrefs.GetInt("Winlevel7_LeosHat") == 0)
                {
                    PlayerPrefs.SetInt("Winlevel7_LeosHat", 1);
                    AchievementsScript.Instance.AllAchivCall();
                }
                if (level == 10 && PlayerPrefs.GetInt("Achievment22") == 0 && PlayerPrefs.GetInt("upgrade_Costoom_Equip8") == 1 && PlayerPrefs.GetInt("upgrade_Equip2") == 1)
                {
                    PlayerPrefs.SetInt("Crimpson_LeosCap", 1);
                    AchievementsScript.Instance.AllAchivCall();
                }
                if (level == 9 && PlayerPrefs.GetInt("Achievment23") == 0 && PlayerPrefs.GetInt("upgrade_Costoom_Equip5") == 1)
                {
                    PlayerPrefs.SetInt("KillDLCowboySuit", 1);
                    AchievementsScript.Instance.AllAchivCall();
                }
                if (level == 25 && PlayerPrefs.GetInt("Achievment24") == 0 && PlayerPrefs.GetInt("Weapen_Equip2") == 1)
                {
                    PlayerPrefs.SetInt("Level25Blaster", 1);
                    AchievementsScript.Instance.AllAchivCall();
                }
                if (level == 20 && PlayerPrefs.GetInt("Achievment25") == 0 && PlayerPrefs.GetInt("Weapen_Equip2") == 1 && PlayerPrefs.GetInt("upgrade_Costoom_Equip9") == 1)
                {
                    PlayerPrefs.SetInt("Level20Illustic", 1);
                    AchievementsScript.Instance.AllAchivCall();
                }
                if (level == 18 || level == 19)
                {
                    if (PlayerPrefs.GetInt("Achievment26") == 0 && PlayerPrefs.GetInt("upgrade_Equip3") == 1)
                    {
                        PlayerPrefs.SetInt("SaveTuzuCarrabian", 1);
                        AchievementsScript.Instance.AllAchivCall();
                    }
                }
                if (level == 18 || level == 19)
                {
                    if (PlayerPrefs.GetInt("Achievment28") == 0 && PlayerPrefs.GetInt("upgrade_Costoom_Equip6") == 1)
                    {
                        PlayerPrefs.SetInt("saveTunzuRayal", 1);
                        AchievementsScript.Instance.AllAchivCall();
                    }
                }
                if (level == 12 || level == 23 || level == 29)
                {
                    if (PlayerPrefs.GetInt("Achievment29") == 0 && PlayerPrefs.GetInt("upgrade_Equip1") == 1)
                    {
                        PlayerPrefs.SetInt("EnemyHubMilitary", 1);
                        AchievementsScript.Instance.AllAchivCall();
                    }
                }
                if (level == 20 && PlayerPrefs.GetInt("Achievment36") == 0 && PlayerPrefs.GetInt("upgrade_Costoom_Equip7") == 1)
                {
                    PlayerPrefs.SetInt("Level20Modern", 1);
                    AchievementsScript.Instance.AllAchivCall();
                }
            }
            // The score label is refreshed every frame from Ray_cast.instance.score.
            level_coins.GetComponent<UILabel>().text = string.Empty + Ray_cast.instance.score;
        }
        else
        {
            // When the round is not won, weldon_delay stays at 0, so a later win waits the full
            // delay.
            weldone_page.transform.localPosition = Vector3.Lerp(weldone_page.transform.localPosition, new Vector3(0, 800, 0), 5 * Time.deltaTime);
            weldon_delay = 0;
        }

        // The tutorial congrats page slides in one second after the tutorial is marked over.
        if (Enemy_HealthCount.tutorial_over && Ray_cast.tutorial)
        {
            if (tutorial_congo_timer < 1f)
                tutorial_congo_timer += Time.deltaTime;
            else
                TutorialCongoPage.transform.localPosition = Vector3.Lerp(TutorialCongoPage.transform.localPosition, new Vector3(0, 0, 0), 5 * Time.deltaTime);
        }
        else
            TutorialCongoPage.transform.localPosition = Vector3.Lerp(TutorialCongoPage.transform.localPosition, new Vector3(0, 800, 0), 5 * Time.deltaTime);
        // Runs once after DailyBonus opens the popup. It springs the popup to the centre, raises
        // the panel depths and sets Prediction_once, which blocks the automatic pause in
        // OnApplicationFocus.
        if (isdullforonetime)
        {
            SpringPanel.Begin(Daily_Bonus_new, new Vector3(0, 0, 0), 10f);
            Daily_Bonus_new.GetComponent<UIPanel>().depth = 2;
            dullBgForMarketPage.GetComponent<UITexture>().depth = 6;
            isdullforonetime = false;
            Prediction_once = true;

        }

        // Set by Thousend. It repeats the revive preparation of saveme_zombie, and IsRevive lets
        // the coin check below charge CoinLoss in this same frame.
        if (IsThousand)
        {
            IsWatchVideoRevive = false;
            PauseScr.chara_control = 1f;
            Ray_cast.dead = false;
            IsOneTimeMarketPage = false;
            IsRevive = true;
            IsnewOnewtime = true;
            Ray_cast.revive = true;
            IsThousand = false;

        }
        // The revive page shows the saved balance, reread once per death so that coins added since
        // the previous death appear.
        if (Ray_cast.dead && Ray_cast.world == 3)
        {
            if (IsnewOnewtime)
            {
                AllCoins = PlayerPrefs.GetInt("AllCoins");
                IsnewOnewtime = false;
            }
            Survival_AllCoins.text = string.Empty + AllCoins;
        }

        // Coin revive. With AllCoins at 3000 and RevivalCount at 1, CoinLoss is 2500, which leaves
        // 500 coins and raises RevivalCount to 2. Health returns to 100, the give-up bar refills,
        // SecondCam is sent back and deactivated, and the world resumes.
        if (AllCoins >= CoinLoss && IsRevive)
        {
            Ray_cast.health = 100f;
            Save_Me_Pages.SetActive(false);
            revivecount_inc = false;
            Save_Me_Pages.transform.localPosition = Vector3.Lerp(Save_Me_Pages.transform.localPosition, new Vector3(-125, 800, 0), 5 * Time.deltaTime);
            Vedio_Button.SetActive(false);
            Thoused_Butt.transform.localPosition = new Vector3(Thoused_newpos.x, Thoused_newpos.y, Thoused_newpos.z);
            PlayerPrefs.SetInt("AllCoins", AllCoins - CoinLoss);
            AllCoins = PlayerPrefs.GetInt("AllCoins");
            RevivalCount++;
            Ray_cast.instance.goldtext.text = string.Empty + AllCoins;
            IsCoinCheck = true;
            sametimer = 0;
            GiveUp.GetComponent<UISprite>().fillAmount = 1f;
            SecondCam.transform.position = Vector3.Lerp(SecondCam.transform.position, maincam.transform.position, Time.deltaTime * 10f);
            SecondCam.transform.localEulerAngles = maincam.localEulerAngles;
            SecondCam.SetActive(false);
            PauseScr.z_time = 1f;
            En_Spawn.stop_time = false;
            IsRevive = false;
        }
        else if (AllCoins < CoinLoss && IsRevive)
        {
            if (!IsOneTimeMarketPage)
            {

                IsWatchVideoRevive = true;
                BuyDurectPopObj.SetActive(true);
                Buy_CoinExternalScript.DirectBuy = true;
                dullBgForMarketPage.SetActive(true);
                dullBgForMarketPage.GetComponent<UITexture>().depth = 6;
                IsOneTimeMarketPage = true;
            }
            if (Buy_CoinExternalScript.instance.isriviveRun)
            {
                Ray_cast.dead = true;
                Buy_CoinExternalScript.instance.isriviveRun = false;
            }
            IsRevive = false;

        }
        // After a rewarded video, the revive page slides off and the coin button moves to
        // Thoused_newpos.
        if (androidads_obnoTec.IsWatchedVideo)
        {
            Save_Me_Pages.transform.localPosition = Vector3.Lerp(Save_Me_Pages.transform.localPosition, new Vector3(-125, 800, 0), 10 * Time.deltaTime);
            Thoused_Butt.transform.localPosition = new Vector3(Thoused_newpos.x, Thoused_newpos.y, Thoused_newpos.z);
            Vedio_Button.gameObject.SetActive(false);
        }
        // Survival game over. Every frame the score labels are refreshed, the world stays frozen
        // and the page eases to (0, 60). The interstitial and the share panel are each requested
        // only once.
        if (IsSave)
        {
            area_coll.gameoverlabel.GetComponent<UILabel>().text = string.Empty;
            ScoreUpdate();
            GameOver_page.SetActive(true);
            IsSubmitDely += Time.deltaTime;
            PauseScr.z_time = 0f;
            give_up = true;
            En_Spawn.stop_time = true;
            Save_Me_Pages.SetActive(false);
            submit_score_delay++;
            Survival_gameoverpageTitle.text = "GAME OVER";
            GameOver_page.transform.localPosition = Vector3.Lerp(GameOver_page.transform.localPosition, new Vector3(0, 60, 0), 5 * Time.deltaTime);
            if (!oneTimeAd)
            {
                StartCoroutine(delayad());
                oneTimeAd = true;
            }
            if (!oneTimeFB)
            {
                FbShare = true;
                oneTimeFB = true;
            }


            area_coll.isonetime = true;

        }
        // Two seconds after game over, the best survival score is checked once while
        // StarBoy.IsSubmitPage is set. IsSubmitDely is then held at 2.
        if (IsSubmitDely > 2f)
        {
            if (StarBoy.IsSubmitPage && !IsOneTimBest)
            {
                Timer_Player.instance.BestSurvivalScore_Check();
                Timer_Player.DullEffectOnpopup = true;
                IsOneTimBest = true;
            }
            IsSubmitDely = 2f;
        }
    }

    /// <summary>
    /// Starts a coin revive the same way IsThousand does. The player is marked alive and IsRevive
    /// is set, so the next Update either charges CoinLoss or opens the purchase popup. CoinLoss
    /// keeps whatever price was last set.
    /// </summary>
    public void saveme_zombie()
    {
        IsWatchVideoRevive = false;
        PauseScr.chara_control = 1f;
        Ray_cast.dead = false;
        IsOneTimeMarketPage = false;
        IsRevive = true;
        IsnewOnewtime = true;
        Ray_cast.revive = true;
        IsThousand = false;
    }

    /// <summary>
    /// Waits one second of scaled time, counted from when the result panel starts to slide in,
    /// before asking for the interstitial.
    /// </summary>
    IEnumerator delayad()
    {
        yield return new WaitForSeconds(1);
        androidads_obnoTec.ShowInterstialAd();

    }

    //--------------------------------------------------GameOver Score.
    public void ScoreUpdate()
    {
        gameOver_coins.GetComponent<UILabel>().text = string.Empty + ray_scr.Survival_score;
        GameOver_Score.GetComponent<UILabel>().text = string.Empty + StarBoy.Level_score;
        GameOver_kills.GetComponent<UILabel>().text = string.Empty + Ray_cast.kills_count;
        gameover_bestScore.text = string.Empty + PlayerPrefs.GetInt("GameOver_BestScore1");
        Waves_CountLable.text = string.Empty + Survival_Waves.WaveCount;
        ScoreLable.text = string.Empty + StarBoy.Level_score;
    }

    //---------------------------------------------Music and Fx Button.
    public void Music_gameplay()
    {
        Music_toggle();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }

    //-------------------------------------------Icons for Link ups to Level Reward 2.
    public void RewardTwoPredict()
    {
        AllCoins = PlayerPrefs.GetInt("AllCoins");
        if (level >= 6 && level < 10)
        {
            HatsOfLabelObj.SetActive(true);
            HatsWinLabelUI.text = "Leo's Hat";
            Carribean.gameObject.SetActive(false);
            Cowboy.gameObject.SetActive(false);
            Royel_Soldier.gameObject.SetActive(false);
            MaxItem = 4000;
            // If Leo's Hat is already owned, the prize label becomes 4000 gold with the coin
            // symbol and the hat icon is hidden.
            if (PlayerPrefs.GetInt("Upgrade_purchased2") == 1)
            {
                HatsOfLabelObj.SetActive(true);
                HatsWinLabelUI.text = string.Empty;
                LeosCap.SetActive(false);
                SecondRewardCoinL.text = "4000";
                CoinSym.SetActive(true);
            }
            else
            {
                LeosCap.SetActive(true);
                SecondRewardCoinL.text = string.Empty;
            }

            // After the item option is tapped, a balance below MaxItem swaps the confirm button
            // for the market button. For example, 3500 coins against a 4000 stake shows the market
            // button.
            if (IspredictBuyItemButt)
            {
                SecondRewardCoinL.text = string.Empty;
                CoinSym.SetActive(false);
                if (AllCoins < MaxItem)
                {
                    HatsWinLabel.SetActive(false);
                    WinLooseForItem.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased2") == 1)
                    {
                        WinLooseForItem1.text = "If Win : + 4000";
                        CoinS.SetActive(true);
                        WinLooseForItemValue.text = "If Loose : - 4000";
                    }
                    else
                    {
                        WinLooseForItem1.text = "If Win : Leo's Hat";
                        WinLooseForItemValue.text = "If Loose : - 4000";
                    }
                    prediction_Item_buyForMarket.gameObject.SetActive(true);
                    prediction_Item_buy.gameObject.SetActive(false);
                }
                else if (AllCoins >= MaxItem)
                {
                    HatsWinLabel.SetActive(false);
                    WinLooseForItem.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased2") == 1)
                    {
                        WinLooseForItem1.text = "If Win : + 4000";
                        CoinS.SetActive(true);
                        WinLooseForItemValue.text = "If Loose : - 4000";
                    }
                    else
                    {
                        CoinS.SetActive(false);
                        WinLooseForItem1.text = "If Win : Leo's Hat";
                        WinLooseForItemValue.text = "If Loose : -4000";
                    }
                    prediction_Item_buyForMarket.gameObject.SetActive(false);
                    prediction_Item_buy.gameObject.SetActive(true);
                }

            }

            // Once the item stake is confirmed, the result text follows the round. The gold win
            // message appears only after bingo passes 1.25 seconds, and coinsLoss, set when Reply
            // settles the round, suppresses it.
            if (Isprediction_Item)
            {
                if (Ray_cast.Weldone)
                {
                    if (PlayerPrefs.GetInt("Upgrade_purchased2") == 1)
                    {
                        bingo += Time.deltaTime;
                        if (bingo > 1.25f && !coinsLoss)
                        {
                            LabelForWeldon.text = "Bingo you have earned 4,000 gold.";
                            bingo = 1.25f;
                        }
                    }
                    else
                    {
                        LabelForWeldon.text = "Bingo you have earned Leo's hat.";
                    }
                    LabelForWeldon.gameObject.SetActive(true);
                    LabelForOpps.gameObject.SetActive(false);
                }
                else if (IsOppsForDailyBonus)
                {
                    LabelForWeldon.gameObject.SetActive(false);
                    LabelForOpps.gameObject.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased2") == 1)
                    {
                        LabelForOpps.text = "Sorry you have lost 4,000 gold";
                    }
                    else
                    {
                        LabelForOpps.text = "Sorry you have lost 4,000 gold";
                    }
                }
                // An unowned hat is granted only after a win once Isequiped has been set by
                // Ok_LvlSel or Reply. It is marked owned and equipped, and upgrade_Equip3 is
                // unequipped.
                if (Ray_cast.Weldone && Isequiped && PlayerPrefs.GetInt("Upgrade_purchased2") == 0)
                {
                    PlayerPrefs.SetInt("Upgrade_purchased2", 1);
                    PlayerPrefs.SetInt("upgrade_Equip2", 1);
                    PlayerPrefs.SetInt("upgrade_Equip3", 0);

                }
            }

        }
        else if (level == 10)
        {
            HatsOfLabelObj.SetActive(true);
            HatsWinLabelUI.text = "Cowboy";
            Carribean.gameObject.SetActive(false);
            LeosCap.gameObject.SetActive(false);
            Royel_Soldier.gameObject.SetActive(false);
            MaxItem = 10000;
            if (PlayerPrefs.GetInt("Upgrade_purchased5") == 1)
            {
                HatsOfLabelObj.SetActive(true);
                HatsWinLabelUI.text = string.Empty;
                SecondRewardCoinL.text = "10000";
                CoinSym.SetActive(true);
                Cowboy.SetActive(false);
                PlayerPrefs.SetInt("Upgrade_purchased5", 1);
            }
            else
            {
                Cowboy.SetActive(true);
                SecondRewardCoinL.text = string.Empty;
            }

            if (IspredictBuyItemButt)
            {
                SecondRewardCoinL.text = string.Empty;
                CoinSym.SetActive(false);
                if (AllCoins < MaxItem)
                {
                    HatsWinLabel.SetActive(false);
                    WinLooseForItem.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased5") == 1)
                    {
                        WinLooseForItem1.text = "If Win : + 10000";
                        CoinS.SetActive(true);
                        WinLooseForItemValue.text = "If Loose : - 10000";
                    }
                    else
                    {
                        WinLooseForItem1.text = "If Win : Cowboy";
                        WinLooseForItemValue.text = "If Loose : -10000";
                    }
                    prediction_Item_buyForMarket.gameObject.SetActive(true);
                    prediction_Item_buy.gameObject.SetActive(false);
                }
                else if (AllCoins >= MaxItem)
                {
                    HatsWinLabel.SetActive(false);
                    WinLooseForItem.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased5") == 1)
                    {
                        WinLooseForItem1.text = "If Win : + 10000";
                        CoinS.SetActive(true);
                        WinLooseForItemValue.text = "If Loose : - 10000";
                    }
                    else
                    {
                        WinLooseForItem1.text = "If Win : Cowboy";
                        CoinS.SetActive(false);
                        WinLooseForItemValue.text = "If Loose : - 10000";
                    }
                    prediction_Item_buyForMarket.gameObject.SetActive(false);
                    prediction_Item_buy.gameObject.SetActive(true);
                }
            }
            if (Isprediction_Item)
            {
                if (Ray_cast.Weldone)
                {
                    LabelForWeldon.gameObject.SetActive(true);
                    LabelForOpps.gameObject.SetActive(false);
                    if (PlayerPrefs.GetInt("Upgrade_purchased5") == 1)
                    {
                        bingo += Time.deltaTime;
                        if (bingo > 1.25f && !coinsLoss)
                        {
                            LabelForWeldon.text = "Bingo you have earned 10,000 gold.";
                            bingo = 1.25f;
                        }
                    }
                    else
                    {
                        LabelForWeldon.text = "Bingo you have earned Cowboy Dress.";
                    }
                }
                else if (IsOppsForDailyBonus)
                {
                    LabelForWeldon.gameObject.SetActive(false);
                    LabelForOpps.gameObject.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased5") == 1)
                    {

                        LabelForOpps.text = "Sorry you have lost 10,000 gold.";
                    }
                    else
                    {
                        LabelForOpps.text = "Sorry you have lost 10,000 Gold.";
                    }
                }
                // A won Cowboy outfit is equipped in upgrade_Costoom_Equip5, and
                // upgrade_Costoom_Equip6 is unequipped.
                if (Isequiped && Ray_cast.Weldone && PlayerPrefs.GetInt("Upgrade_purchased5") == 0)
                {
                    PlayerPrefs.SetInt("Upgrade_purchased5", 1);
                    PlayerPrefs.SetInt("upgrade_Costoom_Equip5", 1);
                    PlayerPrefs.SetInt("upgrade_Costoom_Equip6", 0);

                }
            }

        }
        else if (level > 10 && level <= 15)
        {
            HatsOfLabelObj.SetActive(true);
            HatsWinLabelUI.text = "Caribbean Groove";
            Cowboy.gameObject.SetActive(false);
            LeosCap.gameObject.SetActive(false);
            Royel_Soldier.gameObject.SetActive(false);
            MaxItem = 4000;

            if (PlayerPrefs.GetInt("Upgrade_purchased3") == 1)
            {
                HatsOfLabelObj.SetActive(true);
                HatsWinLabelUI.text = string.Empty;
                SecondRewardCoinL.text = "4000";
                CoinSym.SetActive(true);
                Carribean.gameObject.SetActive(false);
                PlayerPrefs.SetInt("Upgrade_purchased3", 1);
            }
            else
            {
                Carribean.gameObject.SetActive(true);
                SecondRewardCoinL.text = string.Empty;
            }

            if (IspredictBuyItemButt)
            {
                SecondRewardCoinL.text = string.Empty;
                CoinSym.SetActive(false);
                if (AllCoins < MaxItem)
                {
                    HatsWinLabel.SetActive(false);
                    WinLooseForItem.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased3") == 1)
                    {
                        WinLooseForItem1.text = "If Win : + 4000";
                        CoinS.SetActive(true);
                        WinLooseForItemValue.text = "If Loose : - 4000";
                    }
                    else
                    {
                        WinLooseForItem1.text = "If Win : Caribbean Groove";
                        WinLooseForItemValue.text = "If Loose : - 4000";
                    }
                    prediction_Item_buyForMarket.gameObject.SetActive(true);
                    prediction_Item_buy.gameObject.SetActive(false);
                }
                else if (AllCoins >= MaxItem)
                {
                    HatsWinLabel.SetActive(false);
                    WinLooseForItem.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased3") == 1)
                    {
                        WinLooseForItem1.text = "If Win : + 4000";
                        CoinS.SetActive(true);
                        WinLooseForItemValue.text = "If Loose : - 4000";
                    }
                    else
                    {
                        WinLooseForItem1.text = "If Win : Caribbean Groove";
                        CoinS.SetActive(false);
                        WinLooseForItemValue.text = "If Loose : - 4000";
                    }
                    prediction_Item_buyForMarket.gameObject.SetActive(false);
                    prediction_Item_buy.gameObject.SetActive(true);
                }
            }
            if (Isprediction_Item)
            {
                if (Ray_cast.Weldone)
                {
                    LabelForWeldon.gameObject.SetActive(true);
                    LabelForOpps.gameObject.SetActive(false);
                    if (PlayerPrefs.GetInt("Upgrade_purchased3") == 1)
                    {
                        bingo += Time.deltaTime;
                        if (bingo > 1.25f && !coinsLoss)
                        {
                            LabelForWeldon.text = "Bingo you have earned 4,000 gold.";
                            bingo = 1.25f;
                        }
                    }
                    else
                    {
                        LabelForWeldon.text = "Bingo you have earned Caribbean Groove.";
                    }
                }
                else if (IsOppsForDailyBonus)
                {
                    LabelForWeldon.gameObject.SetActive(false);
                    LabelForOpps.gameObject.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased3") == 1)
                    {

                        LabelForOpps.text = "Sorry you have lost 4,000 gold.";
                    }
                    else
                    {
                        LabelForOpps.text = "Sorry you have lost 4,000 Gold.";
                    }
                }
                if (Ray_cast.Weldone && Isequiped && PlayerPrefs.GetInt("Upgrade_purchased3") == 0)
                {
                    PlayerPrefs.SetInt("Upgrade_purchased3", 1);
                    PlayerPrefs.SetInt("upgrade_Equip3", 1);
                    PlayerPrefs.SetInt("upgrade_Equip2", 0);
                }
            }

        }
        else if (level >= 16 && level < 20)
        {
            HatsOfLabelObj.SetActive(true);
            HatsWinLabelUI.text = "Cowboy";
            Carribean.gameObject.SetActive(false);
            LeosCap.gameObject.SetActive(false);
            Royel_Soldier.gameObject.SetActive(false);
            MaxItem = 10000;
            if (PlayerPrefs.GetInt("Upgrade_purchased5") == 1)
            {
                HatsOfLabelObj.SetActive(true);
                HatsWinLabelUI.text = string.Empty;
                SecondRewardCoinL.text = "10000";
                CoinSym.SetActive(true);
                Cowboy.SetActive(false);
            }
            else
            {
                Cowboy.SetActive(true);
                SecondRewardCoinL.text = string.Empty;
            }

            if (IspredictBuyItemButt)
            {
                SecondRewardCoinL.text = string.Empty;
                CoinSym.SetActive(false);
                if (AllCoins < MaxItem)
                {
                    HatsWinLabel.SetActive(false);
                    WinLooseForItem.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased5") == 1)
                    {
                        WinLooseForItem1.text = "If Win : + 10000";
                        CoinS.SetActive(true);
                        WinLooseForItemValue.text = "If Loose : - 10000";
                    }
                    else
                    {
                        WinLooseForItem1.text = "If Win : Cowboy";
                        WinLooseForItemValue.text = "If Loose : - 10000";
                    }
                    prediction_Item_buyForMarket.gameObject.SetActive(true);
                    prediction_Item_buy.gameObject.SetActive(false);
                }
                else if (AllCoins >= MaxItem)
                {
                    HatsWinLabel.SetActive(false);
                    WinLooseForItem.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased5") == 1)
                    {
                        WinLooseForItem1.text = "If Win : + 10000";
                        CoinS.SetActive(true);
                        WinLooseForItemValue.text = "If Loose : - 10000";

                        PlayerPrefs.SetInt("Upgrade_purchased5", 1);
                    }
                    else
                    {
                        WinLooseForItem1.text = "If Win : Cowboy";
                        CoinS.SetActive(false);
                        WinLooseForItemValue.text = "If Loose : - 10000";
                    }
                    prediction_Item_buyForMarket.gameObject.SetActive(false);
                    prediction_Item_buy.gameObject.SetActive(true);
                }

            }

            if (Isprediction_Item)
            {
                SecondRewardCoinL.text = string.Empty;
                CoinSym.SetActive(false);

                if (Ray_cast.Weldone)
                {
                    LabelForWeldon.gameObject.SetActive(true);
                    LabelForOpps.gameObject.SetActive(false);
                    if (PlayerPrefs.GetInt("Upgrade_purchased5") == 1)
                    {
                        bingo += Time.deltaTime;
                        if (bingo > 1.25f && !coinsLoss)
                        {
                            LabelForWeldon.text = "Bingo you have earned 10,000 gold.";
                            bingo = 1.25f;
                        }
                    }
                    else
                    {
                        LabelForWeldon.text = "Bingo you have earned Cowboy Dress.";
                    }
                }
                else if (IsOppsForDailyBonus)
                {
                    LabelForWeldon.gameObject.SetActive(false);
                    LabelForOpps.gameObject.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased5") == 1)
                    {

                        LabelForOpps.text = "Sorry you have lost 10,000 gold.";
                    }
                    else
                    {
                        LabelForOpps.text = "Sorry you have lost 10,000 gold.";
                    }
                }
                if (Isequiped && Ray_cast.Weldone && PlayerPrefs.GetInt("Upgrade_purchased5") == 0)
                {
                    PlayerPrefs.SetInt("Upgrade_purchased5", 1);
                    PlayerPrefs.SetInt("upgrade_Costoom_Equip5", 1);
                    PlayerPrefs.SetInt("upgrade_Costoom_Equip6", 0);
                }
            }

        }
        else if (level >= 20 && level <= 25)
        {
            HatsOfLabelObj.SetActive(true);
            HatsWinLabelUI.text = "Royal Solider";
            Carribean.gameObject.SetActive(false);
            Cowboy.gameObject.SetActive(false);
            LeosCap.gameObject.SetActive(false);
            MaxItem = 12000;
            if (PlayerPrefs.GetInt("Upgrade_purchased6") == 1)
            {
                HatsOfLabelObj.SetActive(true);
                HatsWinLabelUI.text = string.Empty;
                SecondRewardCoinL.text = "12000";
                Royel_Soldier.gameObject.SetActive(false);
                CoinSym.SetActive(true);
            }
            else
            {
                Royel_Soldier.gameObject.SetActive(true);
                Royel_Soldier.GetComponent<UITexture>().depth = 2;
                SecondRewardCoinL.text = string.Empty;
            }

            if (IspredictBuyItemButt)
            {
                SecondRewardCoinL.text = string.Empty;
                CoinSym.SetActive(false);
                if (AllCoins < MaxItem)
                {
                    HatsWinLabel.SetActive(false);
                    WinLooseForItem.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased6") == 1)
                    {
                        WinLooseForItem1.text = "If Win : + 12000";
                        CoinS.SetActive(true);
                        WinLooseForItemValue.text = "If Loose : - 12000";
                    }
                    else
                    {
                        WinLooseForItem1.text = "If Win : Royal Solider";
                        WinLooseForItemValue.text = "If Loose : - 12000";
                    }
                    prediction_Item_buyForMarket.gameObject.SetActive(true);
                    prediction_Item_buy.gameObject.SetActive(false);
                }
                else
                {
                    HatsWinLabel.SetActive(false);
                    WinLooseForItem.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased6") == 1 || PlayerPrefs.GetInt("upgrade_Costoom_Equip6") == 1)
                    {
                        WinLooseForItem1.text = "If Win : + 12000";
                        CoinS.SetActive(true);
                        WinLooseForItemValue.text = "If Loose : - 12000";
                    }
                    else
                    {
                        WinLooseForItem1.text = "If Win : Royal Solider";
                        CoinS.SetActive(false);
                        WinLooseForItemValue.text = "If Loose : - 12000";
                    }
                    prediction_Item_buyForMarket.gameObject.SetActive(false);
                    prediction_Item_buy.gameObject.SetActive(true);
                }

            }
            if (Isprediction_Item)
            {
                SecondRewardCoinL.text = string.Empty;
                CoinSym.SetActive(false);

                if (Ray_cast.Weldone)
                {
                    LabelForWeldon.gameObject.SetActive(true);
                    LabelForOpps.gameObject.SetActive(false);
                    if (PlayerPrefs.GetInt("Upgrade_purchased6") == 1)
                    {
                        bingo += Time.deltaTime;
                        if (bingo > 1.25f && !coinsLoss)
                        {
                            LabelForWeldon.text = "Bingo you have earned 12,000 gold.";
                            bingo = 1.25f;
                        }
                    }
                    else
                    {
                        LabelForWeldon.text = "Bingo you have earned Royal Solider Dress.";
                    }
                }
                else if (IsOppsForDailyBonus)
                {
                    LabelForWeldon.gameObject.SetActive(false);
                    LabelForOpps.gameObject.SetActive(true);
                    if (PlayerPrefs.GetInt("Upgrade_purchased6") == 1)
                    {

                        LabelForOpps.text = "Sorry you have lost 12000 gold.";
                    }
                    else
                    {
                        LabelForOpps.text = "Sorry you have lost 12,000 Gold.";
                    }
                }
                if (Ray_cast.Weldone && Isequiped && PlayerPrefs.GetInt("Upgrade_purchased6") == 0)
                {
                    PlayerPrefs.SetInt("Upgrade_purchased6", 1);
                    PlayerPrefs.SetInt("upgrade_Costoom_Equip6", 1);
                    PlayerPrefs.SetInt("upgrade_Costoom_Equip5", 0);
                }
            }

        }
    }

    //-------------------------------------------Icons for Link ups to Level Reward 1.
    public void RewardOnePredict()
    {
        AllCoins = PlayerPrefs.GetInt("AllCoins");

        if (level <= 5)
        {
            MaxGold = 1000;
            // After the gold option is tapped, a balance below the stake shows the buy button
            // instead of the confirm button. For example, 700 coins at level 3 against 1000 shows
            // the buy button.
            if (IsPredictGoldBackGroundButt)
            {
                SecondRewardCoinL.text = string.Empty;
                if (AllCoins < MaxGold)
                {
                    WinLoseLabelBig.gameObject.SetActive(true);
                    WinGoldForLabel1.text = "If Win : +1000";
                    WinGoldForLabel2.text = "If loose : -1000";
                    Prediction_1000.gameObject.SetActive(false);
                    prediction_GoldButt.gameObject.SetActive(true);
                    predict_Buy_Gold_Butt.SetActive(true);
                    prediction_GoldButt.SetActive(false);
                }
                else
                {
                    WinLoseLabelBig.gameObject.SetActive(true);
                    WinGoldForLabel1.text = "If Win : +1000";
                    WinGoldForLabel2.text = "If loose : -1000";
                    Prediction_1000.gameObject.SetActive(false);
                    prediction_GoldButt.gameObject.SetActive(true);
                    predict_Buy_Gold_Butt.SetActive(false);
                    prediction_GoldButt.SetActive(true);
                }
            }
            // Outcome text once the gold stake is chosen: the win message after a won round, the
            // loss message once IsOppsForDailyBonus is set.
            if (Isprediction_BackGround)
            {
                if (Ray_cast.Weldone)
                {
                    LabelForWeldon.gameObject.SetActive(true);
                    LabelForOpps.gameObject.SetActive(false);
                    LabelForWeldon.text = "Bingo you have earned 1,000 gold.";
                }
                else if (IsOppsForDailyBonus)
                {
                    LabelForWeldon.gameObject.SetActive(false);
                    LabelForOpps.gameObject.SetActive(true);
                    LabelForOpps.text = "Sorry you have lost 1,000 gold.";
                }
            }
            //-----------------
        }
        #region level 6...9
        else if (level > 5 && level <= 9)
        {

            MaxGold = 2000;
            if (IsPredictGoldBackGroundButt)
            {

                SecondRewardCoinL.text = string.Empty;
                if (AllCoins < MaxGold)
                {
                    WinLoseLabelBig.gameObject.SetActive(true);
                    WinGoldForLabel1.text = "If Win : + 2000";
                    WinGoldForLabel2.text = "If loose : - 2000";
                    Prediction_1000.gameObject.SetActive(false);
                    prediction_GoldButt.gameObject.SetActive(true);
                    predict_Buy_Gold_Butt.SetActive(true);
                    prediction_GoldButt.SetActive(false);
                }
                else
                {
                    WinLoseLabelBig.gameObject.SetActive(true);
                    WinGoldForLabel1.text = "If Win : + 2000";
                    WinGoldForLabel2.text = "If loose : - 2000";
                    Prediction_1000.gameObject.SetActive(false);
                    prediction_GoldButt.gameObject.SetActive(true);
                    predict_Buy_Gold_Butt.SetActive(false);
                    prediction_GoldButt.SetActive(true);
                }
            }
            if (Isprediction_BackGround)
            {
                if (Ray_cast.Weldone)
                {
                    LabelForWeldon.gameObject.SetActive(true);
                    LabelForOpps.gameObject.SetActive(false);
                    LabelForWeldon.text = "Bingo you have earned 2,000 gold.";
                }
                else if (IsOppsForDailyBonus)
                {
                    LabelForWeldon.gameObject.SetActive(false);
                    LabelForOpps.gameObject.SetActive(true);
                    LabelForOpps.text = "Sorry you have lost 2,000 gold.";
                }
            }
        }
        #endregion
        #region level 10
        else if (level > 9 && level <= 10)
        {
            MaxGold = 5000;
            if (IsPredictGoldBackGroundButt)
            {

                SecondRewardCoinL.text = string.Empty;
                if (AllCoins < MaxGold)
                {
                    WinLoseLabelBig.gameObject.SetActive(true);
                    WinGoldForLabel1.text = "If Win : + 5000";
                    WinGoldForLabel2.text = "If loose : - 5000";
                    Prediction_1000.gameObject.SetActive(false);
                    prediction_GoldButt.gameObject.SetActive(true);
                    predict_Buy_Gold_Butt.SetActive(true);
                    prediction_GoldButt.SetActive(false);
                }
                else
                {

                    WinGoldForLabel1.text = "If Win : + 5000";
                    WinGoldForLabel2.text = "If loose : - 5000";
                    WinLoseLabelBig.gameObject.SetActive(true);
                    Prediction_1000.gameObject.SetActive(false);
                    prediction_GoldButt.gameObject.SetActive(true);
                    predict_Buy_Gold_Butt.SetActive(false);
                    prediction_GoldButt.SetActive(true);
                }
            }
            if (Isprediction_BackGround)
            {
                if (Ray_cast.Weldone)
                {
                    LabelForWeldon.gameObject.SetActive(true);
                    LabelForOpps.gameObject.SetActive(false);
                    LabelForWeldon.text = "Bingo you have earned 5000 gold.";
                }
                else if (IsOppsForDailyBonus)
                {
                    LabelForWeldon.gameObject.SetActive(false);
                    LabelForOpps.gameObject.SetActive(true);
                    LabelForOpps.text = "Sorry you have lost 5000 gold.";
                }
            }
        }
        #endregion
        #region level 11...15
        else if (level > 10 && level <= 15)
        {
            MaxGold = 3000;
            if (IsPredictGoldBackGroundButt)
            {

                SecondRewardCoinL.text = string.Empty;
                if (AllCoins < MaxGold)
                {
                    WinLoseLabelBig.gameObject.SetActive(true);
                    WinGoldForLabel1.text = "If Win : + 3000";
                    WinGoldForLabel2.text = "If loose : - 3000";
                    Prediction_1000.gameObject.SetActive(false);
                    prediction_GoldButt.gameObject.SetActive(true);
                    predict_Buy_Gold_Butt.SetActive(true);
                    prediction_GoldButt.SetActive(false);
                }
                else
                {
                    WinLoseLabelBig.gameObject.SetActive(true);
                    WinGoldForLabel1.text = "If Win : + 3000";
                    WinGoldForLabel2.text = "If loose : - 3000";
                    Prediction_1000.gameObject.SetActive(false);
                    prediction_GoldButt.gameObject.SetActive(true);
                    predict_Buy_Gold_Butt.SetActive(false);
                    prediction_GoldButt.SetActive(true);
                }
            }
            if (Isprediction_BackGround)
            {
                if (Ray_cast.Weldone)
                {
                    LabelForWeldon.gameObject.SetActive(true);
                    LabelForOpps.gameObject.SetActive(false);
                    LabelForWeldon.text = "Bingo you have earned 3,000 gold.";
                }
                else if (IsOppsForDailyBonus)
                {
                    LabelForWeldon.gameObject.SetActive(false);
                    LabelForOpps.gameObject.SetActive(true);
                    LabelForOpps.text = "Sorry you have lost 3,000 gold.";
                }
            }

        }
        #endregion
        #region level 16..20
        else if (level > 15 && level <= 20)
        {
            MaxGold = 4000;
            if (IsPredictGoldBackGroundButt)
            {

                SecondRewardCoinL.text = string.Empty;
                if (AllCoins < MaxGold)
                {
                    WinLoseLabelBig.gameObject.SetActive(true);
                    WinGoldForLabel1.text = "If Win : + 4000";
                    WinGoldForLabel2.text = "If loose : - 4000";
                    Prediction_1000.gameObject.SetActive(false);
                    prediction_GoldButt.gameObject.SetActive(true);
                    predict_Buy_Gold_Butt.SetActive(true);
                    prediction_GoldButt.SetActive(false);
                }
                else
                {
                    WinLoseLabelBig.gameObject.SetActive(true);
                    WinGoldForLabel1.text = "If Win : + 4000";
                    WinGoldForLabel2.text = "If loose : - 4000";
                    Prediction_1000.gameObject.SetActive(false);
                    prediction_GoldButt.gameObject.SetActive(true);
                    predict_Buy_Gold_Butt.SetActive(false);
                    prediction_GoldButt.SetActive(true);
                }

            }
            if (Isprediction_BackGround)
            {
                if (Ray_cast.Weldone)
                {
                    LabelForWeldon.gameObject.SetActive(true);
                    LabelForOpps.gameObject.SetActive(false);
                    LabelForWeldon.text = "Bingo you have earned 4,000 gold.";
                }
                else if (IsOppsForDailyBonus)
                {
                    LabelForWeldon.gameObject.SetActive(false);
                    LabelForOpps.gameObject.SetActive(true);
                    LabelForOpps.text = "Sorry you have lost 4,000 gold.";
                }
            }
        }
        #endregion
        #region level 21...25
        else if (level > 20 && level < 26)
        {
            MaxGold = 4000;
            if (IsPredictGoldBackGroundButt)
            {

                SecondRewardCoinL.text = string.Empty;
                if (AllCoins < MaxGold)
                {
                    WinLoseLabelBig.gameObject.SetActive(true);
                    WinGoldForLabel1.text = "If Win : + 4000";
                    WinGoldForLabel2.text = "If loose : - 4000";
                    Prediction_1000.gameObject.SetActive(false);
                    prediction_GoldButt.gameObject.SetActive(true);
                    predict_Buy_Gold_Butt.SetActive(true);
                    prediction_GoldButt.SetActive(false);
                }
                else
                {
                    WinLoseLabelBig.gameObject.SetActive(true);
                    WinGoldForLabel1.text = "If Win : + 4000";
                    WinGoldForLabel2.text = "If loose : - 4000";
                    Prediction_1000.gameObject.SetActive(false);
                    prediction_GoldButt.gameObject.SetActive(true);
                    predict_Buy_Gold_Butt.SetActive(false);
                    prediction_GoldButt.SetActive(true);
                }

            }
            if (Isprediction_BackGround)
            {
                if (Ray_cast.Weldone)
                {
                    LabelForWeldon.gameObject.SetActive(true);
                    LabelForOpps.gameObject.SetActive(false);
                    LabelForWeldon.text = "Bingo you have earned 4,000 gold.";
                }
                else if (IsOppsForDailyBonus)
                {
                    LabelForWeldon.gameObject.SetActive(false);
                    LabelForOpps.gameObject.SetActive(true);
                    LabelForOpps.text = "Sorry you have lost 4,000 gold.";
                }
            }
        }
        #endregion
    }

    //--------------------------------------------Daily Bonus.
    public void DailyBonus()
    {
        // Built with second precision, so milliseconds are dropped before the comparison.
        DateTime CurrentTime = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.Now.Day, DateTime.Now.Hour, DateTime.Now.Minute, DateTime.Now.Second);

        if (PlayerPrefs.GetInt("FirstBonus") == 0)
        {
            Daily_Bonus_new.SetActive(true);
            isdullforonetime = true;
            PlayerPrefs.SetInt("Bonus_Years", DateTime.Now.Year);
            PlayerPrefs.SetInt("Bonus_Months", DateTime.Now.Month);
            PlayerPrefs.SetInt("Bonus_Days", DateTime.Now.Day);
            PlayerPrefs.SetInt("Bonus_Hours", DateTime.Now.Hour);
            PlayerPrefs.SetInt("Bonus_Minites", DateTime.Now.Minute);
            PlayerPrefs.SetInt("Bonus_Seconds", DateTime.Now.Second);
            PlayerPrefs.SetInt("FirstBonus", 1);
        }
        else
        {
            LastBonusTime = new DateTime(PlayerPrefs.GetInt("Bonus_Years"), PlayerPrefs.GetInt("Bonus_Months"), PlayerPrefs.GetInt("Bonus_Days"), PlayerPrefs.GetInt("Bonus_Hours"), PlayerPrefs.GetInt("Bonus_Minites"), PlayerPrefs.GetInt("Bonus_Seconds"));

            TimeDiffs = CurrentTime.Subtract(LastBonusTime).Duration();

            // Compares calendar dates, not elapsed time. A bonus stored at 23:50 comes back at
            // 00:10 the next day, only 20 minutes later.
            if (CurrentTime.Date > LastBonusTime.Date)
            {
                Daily_Bonus_new.SetActive(true);
                dullBgForMarketPage.GetComponent<UITexture>().depth = 6;
                isdullforonetime = true;

                PlayerPrefs.SetInt("Bonus_Years", DateTime.Now.Year);
                PlayerPrefs.SetInt("Bonus_Months", DateTime.Now.Month);
                PlayerPrefs.SetInt("Bonus_Days", DateTime.Now.Day);
                PlayerPrefs.SetInt("Bonus_Hours", DateTime.Now.Hour);
                PlayerPrefs.SetInt("Bonus_Minites", DateTime.Now.Minute);
                PlayerPrefs.SetInt("Bonus_Seconds", DateTime.Now.Second);
            }
            else
            {
                if (TimeDiffs.Days < 1)
                {
                    pause_pressed = false;
                    ReadyToGo = true;
                    return;
                }
                else
                {
                    pause_pressed = false;
                    ReadyToGo = true;
                }
            }
        }



    }

    //-------------------------------------------Daily Bonus popup.
    public void prediction_GoldMethode()
    {
        Isprediction_Gold = true;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Confirms the gold stake. Isprediction_BackGround marks it for settlement and
    /// RewardOnePredict sets MaxGold before any settlement. The popup then closes and the countdown
    /// starts.
    /// </summary>
    public void prediction_BackGroundMethode()
    {
        Isprediction_BackGround = true;
        RewardOnePredict();
        Prediction_once = false;
        pause_pressed = false;
        ReadyToGo = true;
        Daily_Bonus_new.SetActive(false);
        Prediction_once = false;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;

    }
    /// <summary>
    /// Confirms the item stake. RewardTwoPredict sets MaxItem before BonusPopup can use it, then
    /// the popup closes and the countdown starts.
    /// </summary>
    public void prediction_ItemMethide()
    {
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        Isprediction_Item = true;
        RewardTwoPredict();
        Prediction_once = false;
        pause_pressed = false;
        ReadyToGo = true;
        Daily_Bonus_new.SetActive(false);
    }
    /// <summary>
    /// Opens the direct coin purchase popup from the item stake when the balance is too low.
    /// Isdullforlevels records that it was opened from inside a level.
    /// </summary>
    public void prediction_ItemForMarket()
    {
        Isdullforlevels = true;
        BuyDurectPopObj.SetActive(true);
        Buy_CoinExternalScript.DirectBuy = true;
        dullBgForMarketPage.SetActive(true);
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Same as prediction_ItemForMarket, but for the gold stake.
    /// </summary>
    public void predictFor_GoldMarket()
    {
        Isdullforlevels = true;
        BuyDurectPopObj.SetActive(true);
        Buy_CoinExternalScript.DirectBuy = true;
        dullBgForMarketPage.SetActive(true);
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Shows the gold stake's win and loss amounts and either the confirm or the buy button, then
    /// logs an analytics event.
    /// </summary>
    public void PredictBackGroundButt()
    {
        IsPredictGoldBackGroundButt = true;
        RewardOnePredict();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        AndroidGoogleAnalytics.instance.SendEvent("Monetization", "Daily challenge", " Reward 1 button");
    }
    /// <summary>
    /// Shows the item stake's win and loss text and either the confirm or the buy button, then logs
    /// an analytics event.
    /// </summary>
    public void PredictItemBackGroundButt()
    {
        IspredictBuyItemButt = true;
        RewardTwoPredict();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        AndroidGoogleAnalytics.instance.SendEvent("Monetization", "Daily challenge", " Reward 2 button");
    }
    /// <summary>
    /// Declines the prediction. No stake flag is set, so BonusPopup will not change the coins this
    /// round.
    /// </summary>
    public void dailybouns_cancel()
    {
        Prediction_once = false;
        Prediction_once = false;
        pause_pressed = false;
        ReadyToGo = true;
        Daily_Bonus_new.SetActive(false);
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Finishes a revive after a rewarded video, but only when the short-balance path has set
    /// IsWatchVideoRevive. Unlike a coin revive, no coins are charged and RevivalCount stays the
    /// same.
    /// </summary>
    public void WatchVideoMethode()
    {
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        if (IsWatchVideoRevive)
        {
            PauseScr.chara_control = 1f;
            Ray_cast.dead = false;
            Ray_cast.health = 100f;
            IsnewOnewtime = true;
            Ray_cast.revive = true;
            sametimer = 0;
            GiveUp.GetComponent<UISprite>().fillAmount = 1f;
            SecondCam.transform.position = Vector3.Lerp(SecondCam.transform.position, maincam.transform.position, Time.deltaTime * 10f);
            SecondCam.transform.localEulerAngles = maincam.localEulerAngles;
            SecondCam.SetActive(false);
            PauseScr.z_time = 1f;
            En_Spawn.stop_time = false;
            IsWatchVideoRevive = false;
        }


    }
    /// <summary>
    /// Requests a rewarded video. WatchVideoPressedInRevivePage records that the request came from
    /// the revive page.
    /// </summary>
    public void watchVideo()
    {
        AndroidGoogleAnalytics.instance.SendEvent("Monetization", "watch video button clicked", " Free video in Revive screen");
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        WatchVideoPressedInRevivePage = true;
        androidads_obnoTec.ShowRewardedVideo();

    }
    /// <summary>
    /// Giving up on the revive page sets IsSave, so Update runs the game-over path from the next
    /// frame.
    /// </summary>
    public void SaveMePage()
    {
        IsSave = true;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// In world 3, IsBack makes Update treat the round as blocked. In other modes this only clears
    /// marketpage_game.
    /// </summary>
    public void back()
    {
        if (Ray_cast.world == 3)
        {
            IsBack = true;
        }
        else
        {
            marketpage_game = false;
        }
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;


    }
    /// <summary>
    /// Prices the revive by RevivalCount: 1000, 2500, then 5000. From RevivalCount 3 on no case
    /// matches, so CoinLoss keeps the 5000 set before the previous revive. Update charges it
    /// through IsThousand and IsRevive.
    /// </summary>
    public void Thousend()
    {

        IsThousand = true;
        switch (RevivalCount)
        {
            case 0: CoinLoss = 1000;
                break;
            case 1: CoinLoss = 2500;
                break;
            case 2: CoinLoss = 5000;
                break;
        }
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        AndroidGoogleAnalytics.instance.SendEvent("Monetization", " spending coins to continue game in Survival mode", "Revive Screen on coins button");
    }

    //-------------------------------------Music function.
    void Music_toggle()
    {
        if (Music_Pressed_Status == 0)
        {
            PlayerPrefs.SetInt("Music_pressed", 1);
            Music_Pressed_Status = 1;
        }
        else
        {
            PlayerPrefs.SetInt("Music_pressed", 0);
            Music_Pressed_Status = 0;
        }
    }

    //------------------------------------Fx Function.
    public void fx_gameplay()
    {
        fx_toggle();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Flips the effects setting between 0 and 1 and saves it under "sfx_pressed".
    /// </summary>
    void fx_toggle()
    {
        if (sfx_Pressed_Status == 0)
        {
            PlayerPrefs.SetInt("sfx_pressed", 1);
            sfx_Pressed_Status = 1;
        }
        else
        {
            PlayerPrefs.SetInt("sfx_pressed", 0);
            sfx_Pressed_Status = 0;
        }
    }

    //-----------------------------------GameOver Buttons.
    public void Ok_LvlSel()
    {

        Isequiped = true;
        if (!oneTimeAd)
        {
            androidads_obnoTec.ShowInterstialAd();
            oneTimeAd = true;
        }
        PlayerPrefs.SetInt("lvlSel", 1);
        PlayerPrefs.SetString("Load", "MenuPage");
        Application.LoadLevel("Loading");
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        if(!oneTime_CloudSave && Ray_cast.Weldone)
        {
            StarRepresentation.instance.SaveStar_Cloud();	
            oneTime_CloudSave = true;
        }
    }
    /// <summary>
    /// Marks the story and the tutorial as finished; the exit page and the ad switch both check
    /// Tutorial == 1. Then loads the menu.
    /// </summary>
    public void Ok_tutorial()
    {
        PlayerPrefs.SetInt("Story", 1);
        PlayerPrefs.SetInt("Tutorial", 1);
        PlayerPrefs.SetString("Load", "MenuPage");
        Application.LoadLevel("Loading");
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }

    //------------------------------------Pause Menu Buttons.
    public void Pause()
    {
        pause_pressed = true;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }


    /// <summary>
    /// Loads the menu straight away through the Loading scene. delayForLoadScene also reads
    /// HomeButtClicked.
    /// </summary>
    public void Home()
    {
        HomeButtClicked = true;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        PlayerPrefs.SetString("Load", "MenuPage");
        Application.LoadLevel("Loading");
    }

    /// <summary>
    /// Starts a replay through delayForLoadScene. Setting Isequiped lets a won outfit be granted
    /// during the settlement wait.
    /// </summary>
    public void Reply()
    {
        Isequiped = true;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        ReplayButtClicked = true;
        if (!oneTime_CloudSave && Ray_cast.Weldone)
        {
            oneTime_CloudSave = true;
        }
        StartCoroutine(delayForLoadScene());
    }

    /// <summary>
    /// Settles any pending stake or a lost round as a loss, then loads the next scene. Coins move
    /// at most once per round because of isonetimereduce, so once a win payout has set the latch no
    /// deduction follows. It waits one second so the result text can be seen, then picks the scene
    /// from the level. hasPro 1 goes through the Loading scene; any other value fades directly.
    /// </summary>
    IEnumerator delayForLoadScene()
    {

        if (Isprediction_BackGround || Isprediction_Item || Ray_cast.dead || Ray_cast.TimeUp)
        {
            // coinsLoss stops the delayed gold "Bingo" message from appearing during the
            // one-second wait.
            coinsLoss = true;
            BonusPopup(2);
            IsOppsForDailyBonus = true;
            RewardOnePredict();
            RewardTwoPredict();
            yield return new WaitForSeconds(1);
        }
        if (HomeButtClicked)
        {
            if (Ray_cast.world == 3)
            {
                AndroidGoogleAnalytics.instance.SendEvent("Replayability", "GameOver_Home button Clicked", "Home in Survival mode");
            }
            InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "MenuPage");
            MenuPage_Script.level_selection_pressed = false;
            PlayerPrefs.SetInt("gamePlay_levelInfo", 0);
        }
        if (ReplayButtClicked)
        {
            oops_delay = 0;
            weldon_delay = 0;
            if (Ray_cast.world == 3)
            {
                AndroidGoogleAnalytics.instance.SendEvent("Replayability", " GameOver_Retry button Clicked", "Replay in Survival mode");
                if (hasPro == 1)
                {
                    PlayerPrefs.SetInt("levelinfo", 0);
                    PlayerPrefs.SetString("Load", "World3");
                    Application.LoadLevel("Loading");
                }
                else
                {
                    InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "World3");
                    PlayerPrefs.SetInt("World", 3);
                }
            }
            else
            {
                if (Ray_cast.Weldone)
                {
                    AndroidGoogleAnalytics.instance.SendEvent("Replayability", "Game won _Retry button Clicked", " Replayed level " + level);
                }
                else
                {
                    AndroidGoogleAnalytics.instance.SendEvent("Replayability", " GameOver_Retry button Clicked", " Replayed level " + level);
                }
                PlayerPrefs.SetInt("World", Ray_cast.world);
                PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level"));
                // Levels 9, 11 to 17 and 20 use the second world; 1 to 8 and 10 the first; 18, 19
                // and anything above 20 World3_Levels. For example, level 12 reloads the second
                // world and level 19 reloads World3_Levels.
                if (PlayerPrefs.GetInt("level") == 9 || (PlayerPrefs.GetInt("level") >= 11 && PlayerPrefs.GetInt("level") <= 17 || PlayerPrefs.GetInt("level") == 20))
                {
                    if (hasPro == 1)
                    {
                        PlayerPrefs.SetString("Load", "World2");
                        Application.LoadLevel("Loading");
                    }
                    else
                    {
                        InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "World2_BKP");
                    }
                }
                else
                {
                    if (PlayerPrefs.GetInt("level") == 10 || (PlayerPrefs.GetInt("level") >= 1 && PlayerPrefs.GetInt("level") <= 8))
                    {
                        if (hasPro == 1)
                        {
                            PlayerPrefs.SetString("Load", "World1");
                            Application.LoadLevel("Loading");
                        }
                        else
                        {
                            InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "World1");
                        }
                    }
                    if (PlayerPrefs.GetInt("level") > 20 || PlayerPrefs.GetInt("level") == 18 || PlayerPrefs.GetInt("level") == 19)
                    {
                        if (hasPro == 1)
                        {
                            PlayerPrefs.SetString("Load", "World3_Levels");
                            Application.LoadLevel("Loading");
                        }
                        else
                        {
                            InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "World3_Levels");
                        }
                    }

                }
            }
        }
    }

    /// <summary>
    /// Resumes after a pause. The Go fade plays first, and Update unfreezes the world only when the
    /// fade ends.
    /// </summary>
    public void play()
    {
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        ReadyToGo = true;
        pause_pressed = false;
        PauseScr.PausePressed = false;
    }

    /// <summary>
    /// Settles the prediction: 1 for a win, 2 for a loss. Either way coins move at most once per
    /// round, because of isonetimereduce, and only when the saved balance is at least 1000. If the
    /// balance is lower, the latch stays open and a later call can still settle.
    /// </summary>
    void BonusPopup(int BonusStatus)
    {
        switch (BonusStatus)
        {
            #region BonusStatus 1
            case 1:
                // Win. Outside world 3 the result page springs to (6, 292). A gold stake adds
                // MaxGold, so 2500 coins at level 7 become 4500. An item stake pays MaxItem only
                // if the band's outfit is already owned; an unowned outfit is granted in
                // RewardTwoPredict instead, and the latch closes either way.
                if (Isprediction_BackGround || Isprediction_Item)
                {
                    if (PlayerPrefs.GetInt("World") != 3)
                    {
                        Prediction_OPPs_WeldonPage.SetActive(true);
                        SpringPanel.Begin(Prediction_OPPs_WeldonPage, new Vector3(6, 292, 0), 13f);
                    }
                    BonuseTimer += Time.deltaTime;
                }
                if (Isprediction_BackGround)
                {
                    if (PlayerPrefs.GetInt("AllCoins") >= 1000)
                    {
                        if (!isonetimereduce)
                        {
                            PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") + MaxGold);
                            AllCoins = PlayerPrefs.GetInt("AllCoins");
                            isonetimereduce = true;
                        }
                    }
                }
                if (Isprediction_Item)
                {
                    if (PlayerPrefs.GetInt("AllCoins") >= 1000)
                    {
                        if (!isonetimereduce)
                        {
                            if (level >= 6 && level <= 9)
                            {
                                if (PlayerPrefs.GetInt("Upgrade_purchased2") == 1)
                                {
                                    PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") + MaxItem);
                                }
                            }
                            if (level == 10 || (level >= 16 && level <= 19))
                            {
                                if (PlayerPrefs.GetInt("Upgrade_purchased5") == 1)
                                {
                                    PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") + MaxItem);
                                }
                            }
                            if (level >= 11 && level <= 15)
                            {
                                if (PlayerPrefs.GetInt("Upgrade_purchased3") == 1)
                                {
                                    PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") + MaxItem);
                                }
                            }
                            if (level >= 20 && level <= 25)
                            {
                                if (PlayerPrefs.GetInt("Upgrade_purchased6") == 1)
                                {
                                    PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") + MaxItem);
                                }
                            }
                            isonetimereduce = true;
                            AllCoins = PlayerPrefs.GetInt("AllCoins");
                        }
                    }
                }
                break;
            #endregion
            #region BonusStatus 2
            // Loss. A gold stake at level 12 with 3500 coins leaves 500. With 800 coins nothing is
            // deducted and the latch stays open. IsOppsForDailyBonus switches the reward labels to
            // their loss text.
            case 2:
                IsOppsForDailyBonus = true;
                if (Isprediction_BackGround || Isprediction_Item)
                {
                    Prediction_OPPs_WeldonPage.SetActive(true);
                    SpringPanel.Begin(Prediction_OPPs_WeldonPage, new Vector3(6, 292, 0), 10f);
                }
                if (Isprediction_BackGround)
                {
                    if (PlayerPrefs.GetInt("AllCoins") >= 1000)
                    {
                        if (!isonetimereduce)
                        {
                            PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") - MaxGold);
                            AllCoins = PlayerPrefs.GetInt("AllCoins");
                            isonetimereduce = true;
                        }

                    }
                }
                if (Isprediction_Item)
                {
                    if (PlayerPrefs.GetInt("AllCoins") >= 1000)
                    {
                        if (!isonetimereduce)
                        {
                            PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") - MaxItem);
                            isonetimereduce = true;
                            AllCoins = PlayerPrefs.GetInt("AllCoins");
                        }

                    }
                }

                break;
                #endregion
        }
    }

    /// <summary>
    /// Advances to the next level. It saves level + 1, marks the enemy intro as pending for levels
    /// that introduce an enemy, saves "World" and fades to that world's scene. gamePlay_levelInfo
    /// set to 1 keeps Update's intro-card block from running for as long as it stays 1.
    /// </summary>
    public void next()
    {
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        Next_butt = true;
        PlayerPrefs.SetInt("gamePlay_levelInfo", 1);
        PlayerPrefs.SetInt("level", level + 1);
        level = PlayerPrefs.GetInt("level");
        // Levels 1, 2, 5, 8, 9, 10, 11, 13, 17, 20, 21 and 30 open with an intro. For example,
        // finishing level 7 sets enemy_intro to 1 for level 8.
        if (level == 1 || level == 2 || level == 5 || level == 8 || level == 9 ||
            level == 10 || level == 11 || level == 13 || level == 17 || level == 20 || level == 21 || level == 30)
        {
            PlayerPrefs.SetInt("enemy_intro", 1);
            enemy_intro = PlayerPrefs.GetInt("enemy_intro");
        }
        else
        {
            PlayerPrefs.SetInt("enemy_intro", 0);
            enemy_intro = PlayerPrefs.GetInt("enemy_intro");
        }
        // Levels below 9 and level 10 save World 1. Levels 9, 11 to 17 and 20 save World 2. Levels
        // 18, 19 and above 20 save World 4 and fade to World3_Levels.
        if (PlayerPrefs.GetInt("level") < 9 || PlayerPrefs.GetInt("level") == 10)
        {
            PlayerPrefs.SetInt("World", 1);
            InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "World1");
        }
        else if (((PlayerPrefs.GetInt("level") == 9 || PlayerPrefs.GetInt("level") > 10) && PlayerPrefs.GetInt("level") <= 17) || PlayerPrefs.GetInt("level") == 20)
        {
            PlayerPrefs.SetInt("World", 2);
            InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "World2_BKP");
        }
        else if (PlayerPrefs.GetInt("level") > 20 || PlayerPrefs.GetInt("level") == 18 || PlayerPrefs.GetInt("level") == 19)
        {
            PlayerPrefs.SetInt("World", 4);
            InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "World3_Levels");
        }

    }

    /// <summary>
    /// Unity calls this on both focus loss and focus gain. Every call sets Ray_cast.interrupt, and
    /// a running round gets paused automatically unless a result, the intro, a market page, the
    /// game-over page, the start countdown, the daily popup, the back key or the exit page is in
    /// play. Update clears interrupt on any frame without the pause panel.
    /// </summary>
    void OnApplicationFocus(bool inturpt_pause)
    {
        Ray_cast.interrupt = true;
        if (!Ray_cast.dead && !Ray_cast.TimeUp && !Ray_cast.Weldone && enemy_intro == 0 && PauseScr.z_time == 1 && !IsMarket && !IsSave && !En_Spawn.stop_time && !Prediction_once && !DeviceBackPressed && !ExitLevelPressed)
        {
            PauseScr.PausePressed = true;
        }
    }
    /// <summary>
    /// On quit, the win streak and the weapon-suggestion keys for levels 11 to 30 are cleared, then
    /// PlayerPrefs is written to disk.
    /// </summary>
    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("OneTime_previous", 0);
        PlayerPrefs.SetInt("Achvmnt1_levels", 0);
        for (int i = 11; i <= 30; i++)
        {
            PlayerPrefs.SetInt("weapen_suggention" + i, 0);
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// //////////////////////////////////////////////Exit Level Screen Checking
    /// </summary>
    public void YesExitLevel()
    {
        InitiateShader.Fade(Application.loadedLevelName, Color.black, 1f, "MenuPage");
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Resumes from the exit page. It unfreezes the world, clears the exit and back-key flags and
    /// shows the laser again under the countdown rule, reading the mode from the saved "World".
    /// Clearing Secondary_Go321 keeps the prediction flow from starting again.
    /// </summary>
    public void NoExitLevel()
    {
        PauseScr.PausePressed = false;
        PauseScr.z_time = 1f;
        En_Spawn.stop_time = false;
        ExitLevelPressed = false;
        DeviceBackPressed = false;
        if (PlayerPrefs.GetInt("weapen_purchased3") == 1 && !active_check.laser_used && PlayerPrefs.GetInt("World") != 3 && PlayerPrefs.GetInt("level") != 10 && PlayerPrefs.GetInt("level") != 20 && PlayerPrefs.GetInt("level") != 30)
            LaserButt.SetActive(true);
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        Secondary_Go321 = false;
    }
    /// <summary>
    /// Accepts the weapon suggestion. Weapon data is encrypted for the cloud save before the
    /// weapons are unlocked and equipped. The market flags are then set and the back key is routed
    /// to WeapenSelectionScript.Back.
    /// </summary>
    public void OK_WeapenSuggetion()
    {
        CloudSave.Instance.EncryptWeaponData();
        WeapenSelectionScript.instance.unlock_Weapons();
        WeapenSelectionScript.instance.EquipWeapons();
        weapenSuggesion = false;
        WeapenSelectionScript.WeapenMarket_pressed = true;
        IsMarket = true;
        BackToPopUp = 2;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Closes the suggestion, and Update slides the page back up to 800.
    /// </summary>
    public void Back_suggestion()
    {
        weapenSuggesion = false;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    ////////////////////////////////////////////// The End Exit Level Screen Checking
    /// </summary>

    public void No()
    {
        Timer_Player.submit_score = false;
        submit_score_delay = 0;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }

    //------------------------------------LaserGun in game.
    public void LaserGun_On()
    {
        active_check.laser_start = true;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Hides the share panel. Update then eases it down to y -500.
    /// </summary>
    public void Cancel()
    {
        FbShare = false;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// Adds 500 coins and refreshes both stakes so the buy and confirm buttons follow the new
    /// balance. For example, 700 coins at level 3 become 1200, which is enough for the 1000 gold
    /// stake.
    /// </summary>
    public void Add_Coins()
    {
        PlayerPrefs.SetInt("AllCoins", AllCoins + 500);
        AllCoins = PlayerPrefs.GetInt("AllCoins");
        RewardOnePredict();
        RewardTwoPredict();
    }
    /// <summary>
    /// If FB.IsLoggedIn is true, the share starts at once; otherwise ConnectToFacebook runs first.
    /// An analytics event is logged either way.
    /// </summary>
    public void Fb_ShareMessage()
    {
        IsFbShareMsgButPress = true;
        if (FB.IsLoggedIn)
        {
            Zombie_FacebookShare.instance.ShareOnFacebook();
        }
        else
        {
            Zombie_FacebookShare.instance.ConnectToFacebook();
        }
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        AndroidGoogleAnalytics.instance.SendEvent("Game Economy", "Facebook share Button Clicked", "facebook share in Levels after winning");
    }
}
