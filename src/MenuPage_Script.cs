/*
 * Runs the main menu: it restores audio preferences, starts analytics and cloud sync, then each
 * frame eases menu panels toward positions chosen by a set of boolean flags. UI handlers are
 * public methods that mostly flip those flags, write PlayerPrefs or call store, social and game
 * service singletons. Nearly all of them enable a shared box collider, which Update turns off
 * again after half a second to swallow rapid extra touches. The static BackToHome code records
 * which panel or popup is open, and the Escape handler in Update dispatches on it to the matching
 * close method.
 */
using UnityEngine;
using System;
using System.Collections;

public class MenuPage_Script : MonoBehaviour
{
    public GameObject AboutInfoPanel;
    public GameObject dullbg_forPopup;
    public GameObject Music_mute;
    public GameObject fx_mute;
    public GameObject setting_options;
    public GameObject GameTitle, GroupIcon, fiestSrvlButs, MarketIconObj;
    public GameObject ResetGoogleButt;
    public GameObject Fb;
    public GameObject DullEffectOnVideoOrAd;
    public GameObject BoxColliderForMultiTouch;
    public Vector3[] PosMatrix;
    public Vector3[] PosMatrix_other;

    private bool copyRightPressed;
    private bool App_quiting = false;
    private bool LeaderBoardPressed;
    /// <summary>
    /// True while the settings fan is open; Update then spreads its seven children out using
    /// PosMatrix, otherwise it gathers them to one corner.
    /// </summary>
    private bool setting_pressed;
    private bool setting_other_pressed;
    public bool lvl_sel_pressed;
    public bool level_sel_pressed;
    public static bool IsFbShareMsgButPress_Menupage;
    public static bool MultiButonPressed;
    public static bool Single_stick = false;
    /// <summary>
    /// While true, Escape is ignored and DullEffectOnVideoOrAd is shown.
    /// </summary>
    public static bool StopBackKeyPress;
    public static bool level_selection_pressed, inapp_pressed;
    public static bool stop_load;
    public static bool Survial_butt_clicked;
    public static bool market_pressed;
    /// <summary>
    /// Chooses what Escape does in Update: 0 opens the exit page, -1 cancels it, 1 to 9 each call
    /// one close or back method, and any other value does nothing.
    /// </summary>
    public static int BackToHome;
    /// <summary>
    /// Mirrors of Music_pressed and sfx_pressed, where 1 means muted; the fx icon follows
    /// sfx_pressed_status, but the music icon reads PlayerPrefs directly.
    /// </summary>
    public int musicPressedStatus;
    public int sfx_pressed_status;



    /// <summary>
    /// Seconds the multi-touch guard collider has stayed enabled; reset to 0 once it reaches 0.5.
    /// </summary>
    private float MultiTouchDelay;


    // Scripts
    public levelSelection LvlSelection;
    public levelInfo_script LvlInfo;
    public market_page_script UpgradeMarket;
    public WeapenSelectionScript WeapenMarket;
    public XmlTest exitpageScript;
    public static MenuPage_Script instance;
   
    public Animator AboutPageAnim;
    public Animator ResetAchieve_Panel;
    public AudioSource Menubg_sound;
    public AudioSource deviceBackButtSound;
    public float ad_timer;
    public static bool Dual_Stick = true;

    public UILabel show_ad;

    //Leaderboards
    private String[] Leaderboards_ID = new String[4];


    /// <summary>
    /// Reads audio preferences before Start runs; GetInt returns 0 for a missing key, so a fresh
    /// install starts with music and effects on.
    /// </summary>
    private void Awake()
    {
        stop_load = false;
        Leaderboards_ID[0] = "LEADERBOARD_ID_1";
        Leaderboards_ID[1] = "LEADERBOARD_ID_2";
        Leaderboards_ID[2] = "LEADERBOARD_ID_3";
        Leaderboards_ID[3] = "LEADERBOARD_ID_4";

        // Written on every menu load, so this flag is 1 whenever the menu has been shown.
        PlayerPrefs.SetInt("Tutorial", 1);

        if (PlayerPrefs.GetInt("Music_pressed") == 1)
        {
           Menubg_sound.mute = true;
            musicPressedStatus = 1;
        }
        else
        {
            Menubg_sound.mute = false;
            musicPressedStatus = 0;
        }

        if (PlayerPrefs.GetInt("sfx_pressed") == 1)
        {
            
            sfx_pressed_status = 1;
        }
        else
        {
            sfx_pressed_status = 0;
        }
    }

    /// <summary>
    /// Resets achievements through the play service and records the one-time flag, which hides the
    /// reset button at once through GoogleBut_StatChange.
    /// </summary>
    public void ResetGoogle()
    {
        Debug.Log("Reset Only Achiv");
        ZombieLittle_PlayService.Instance.ResetAllAchievements();
        PlayerPrefs.SetInt("OneTimGoogleReset", 1);
        GoogleBut_StatChange();
    }
    void GoogleBut_StatChange()
    {
        // A missing OneTimGoogleReset key reads as 0, so the button shows until ResetGoogle has
        // run once and stays hidden on later loads.
        if (PlayerPrefs.GetInt("OneTimGoogleReset") == 0)
        {
            ResetGoogleButt.SetActive(true);
        }
        else
        {
            ResetGoogleButt.SetActive(false);
        }

    }

    void Start()
    {
        AndroidGoogleAnalytics.instance.StartTracking();
        AndroidGoogleAnalytics.instance.SendView("MenuPage");

        // instance stays null until this Start runs, so it cannot be read before then.
        instance = this;

        ad_timer = 0;

        Screen.orientation = ScreenOrientation.AutoRotation; 

        // Replaces any Inspector value; an object with this name must exist, since Update and
        // nearly every handler call GetComponent on it.
        BoxColliderForMultiTouch = GameObject.Find("ColliderEnabledForMultiTouch");


        PlayerPrefs.SetInt("gamePlay_levelInfo", 0);
        GoogleBut_StatChange();


        level_selection_pressed = false;

        Time.timeScale = 1;

        // Reallocated here, so any Inspector sizes are discarded; PosMatrix needs 7 entries
        // because Update positions that many settings children.
        PosMatrix = new Vector3[7];
        PosMatrix_other = new Vector3[2];
        Survial_butt_clicked = false;

        StopBackKeyPress = false;

        // Uploads only when cloud saving is enabled in preferences and Google Play is connected.
        if ((PlayerPrefs.GetInt("Cloud_Save") == 1) && (GooglePlayConnection.state == GPConnectionState.STATE_CONNECTED))
        {
            CloudSave.Instance.SaveDataToCloud();
        }

        // Cloud_Load reads 0 until set, so this automatic load happens only on the first menu
        // load; call_load can load again on demand.
        if (PlayerPrefs.GetInt("Cloud_Load") == 0)
        {
            CloudSave.Instance.LoadSavedGames();
            PlayerPrefs.SetInt("Cloud_Load", 1);
        }
    }
    
    void Update()
    {
        // Multi-touch guard: handlers enable the collider, and after 0.5 seconds of accumulated
        // frame time it is turned off and MultiButonPressed is cleared. Enabling it again inside
        // that window does not reset the count.
        if (BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled == true)
        {
            MultiTouchDelay = MultiTouchDelay + Time.deltaTime;
            if (MultiTouchDelay >= 0.5)
            {
                BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = false;
                MultiTouchDelay = 0;
                MultiButonPressed = false;
            }

        }

        // Fires on key release; the BackToHome tests are separate ifs, but the 0 test comes first,
        // so Back or TouchOutOfCopyRight setting the code to 0 does not also open the exit page in
        // the same press.
        if (Input.GetKeyUp(KeyCode.Escape) && !StopBackKeyPress)
        {
            if (PlayerPrefs.GetInt("sfx_pressed") == 0)
            {
                deviceBackButtSound.GetComponent<AudioSource>().Play();
            }
            if (BackToHome == 0)
            {
                XmlTest.exitPage = true;
                setting_pressed = false;

            }
            if (BackToHome == -1)
            {
                exitpageScript.cancel();
            }
            // Level and weapon back navigation waits until all three first-visit flags are 1.
            if (BackToHome == 1 && (PlayerPrefs.GetInt("FirstTimeVisitLvl") == 1) && (PlayerPrefs.GetInt("FirstTimeVisitBack") == 1) && (PlayerPrefs.GetInt("FirstTimeVisitWeapon") == 1))
            {
                LvlSelection.back();
            }
            if (BackToHome == 2)
            {
                LvlInfo.Cancel();
            }
            if (BackToHome == 3)
            {
                UpgradeMarket.Back();
            }
            if (BackToHome == 4)
            {
                UpgradeMarket.cancel();
            }
            if (BackToHome == 5 && (PlayerPrefs.GetInt("FirstTimeVisitLvl") == 1) && (PlayerPrefs.GetInt("FirstTimeVisitBack") == 1) && (PlayerPrefs.GetInt("FirstTimeVisitWeapon") == 1))
            {
                WeapenMarket.Back();
            }
            if (BackToHome == 6)
            {
                Buy_CoinExternalScript.instance.Cancel();
            }
            if (BackToHome == 7)
            {
                Back();
            }
            if (BackToHome == 8)
            {
                TouchOutOfCopyRight();
            }
            if (BackToHome == 9)
            {
                LvlSelection.CacelStarCount();
            }
        }

        // Copies the static flag into an instance field each frame; Buy_NoAds reads the copy to
        // pick its analytics label.
        if (level_selection_pressed)
        {
            level_sel_pressed = true;
        }
        else
        {
            level_sel_pressed = false;
        }

        // Stop Back Key from Getting Pressed when Ads or Video are showing
        if (StopBackKeyPress)
        {
            DullEffectOnVideoOrAd.SetActive(true);
        }
        else
        {
            DullEffectOnVideoOrAd.SetActive(false);
        }

        // Mute follows PlayerPrefs every frame, so Music_toggle only writes the preference and the
        // AudioSource catches up on the next frame.
        if (PlayerPrefs.GetInt("Music_pressed") == 1)
        {        
            Menubg_sound.mute = true;
        }
        else
        {
            Menubg_sound.mute = false;
        }

        if (PlayerPrefs.GetInt("Music_pressed") == 0)
        {
            Music_mute.SetActive(false);

        }
        else
        {
            Music_mute.SetActive(true);

        }

        if (sfx_pressed_status == 0)
        {
            fx_mute.SetActive(false);
        }
        else
        {
            fx_mute.SetActive(true);
        }

        {
            // Any open panel or popup slides the main menu pieces off to the side; otherwise they
            // ease back. With t = 5 * deltaTime at 60 fps, t is about 0.083, so the title moving
            // from -350 toward -1000 covers about 54 units in the first frame. Lerp clamps t to 1,
            // so a frame slower than 0.2 seconds snaps straight to the target.
            if ((level_selection_pressed == true) || (Survial_butt_clicked == true) || (XmlTest.exitPage == true) || (market_page_script.market_inMenu == true) || (copyRightPressed == true))
            {
                GameTitle.transform.localPosition = Vector3.Lerp(GameTitle.transform.localPosition, new Vector3(-1000, 200, 0), 5 * Time.deltaTime);
                MarketIconObj.transform.localPosition = Vector3.Lerp(MarketIconObj.transform.localPosition, new Vector3(800, -310, 0), 5 * Time.deltaTime);
                GroupIcon.transform.localPosition = Vector3.Lerp(GroupIcon.transform.localPosition, new Vector3(0, 200, 0), 5 * Time.deltaTime);
                fiestSrvlButs.transform.localPosition = Vector3.Lerp(fiestSrvlButs.transform.localPosition, new Vector3(0, -500, 0), 5 * Time.deltaTime);

            }
            else
            {
                GameTitle.transform.localPosition = Vector3.Lerp(GameTitle.transform.localPosition, new Vector3(-350, 200, 0), 5 * Time.deltaTime);
                MarketIconObj.transform.localPosition = Vector3.Lerp(MarketIconObj.transform.localPosition, new Vector3(570, -310, 0), 5 * Time.deltaTime);
                GroupIcon.transform.localPosition = Vector3.Lerp(GroupIcon.transform.localPosition, new Vector3(0, 0, 0), 5 * Time.deltaTime);
                fiestSrvlButs.transform.localPosition = Vector3.Lerp(fiestSrvlButs.transform.localPosition, new Vector3(0, 0, 0), 5 * Time.deltaTime);
            }
        }

        if (setting_pressed)
        {
            // Targets go by child index: the top row from left is 6, 5, 0, 1 and the right column
            // from top is 4, 3, 2, all fanning out from the collapsed corner at (235, 150).
            PosMatrix[0] = (new Vector3(-15, 150, 0));
            PosMatrix[1] = (new Vector3(110, 150, 0));
            PosMatrix[3] = (new Vector3(235, -90, 0));
            PosMatrix[2] = (new Vector3(235, -210, 0));
            PosMatrix[4] = (new Vector3(235, 30, 0));
            PosMatrix[5] = (new Vector3(-135, 150, 0));
            PosMatrix[6] = (new Vector3(-250, 150, 0));

            // setting_options needs at least 7 children, or GetChild throws for the missing index.
            for (int i = 0; i < PosMatrix.Length; i++)
            {
                setting_options.transform.GetChild(i).transform.localPosition = Vector3.Lerp(setting_options.transform.GetChild(i).transform.localPosition, PosMatrix[i], 5 * Time.deltaTime);
                
            }
        }
        else
        {           
            for (int i = 0; i < PosMatrix.Length; i++)
            {            
                setting_options.transform.GetChild(i).transform.localPosition = Vector3.Lerp(setting_options.transform.GetChild(i).transform.localPosition, new Vector3(235, 150, 0), 5 * Time.deltaTime);
                
            }
            // Cleared every frame while settings are closed, so the other-settings toggle holds
            // its state only while the fan is open.
            setting_other_pressed = false;
        }

        if (copyRightPressed)
        {
            dullbg_forPopup.SetActive(true);
            AboutPageAnim.SetBool("AboutPageAnim", true);
        }
        else
        {
            dullbg_forPopup.SetActive(false);
            AboutPageAnim.SetBool("AboutPageAnim", false);
        }

    }

    /// <summary>
    /// Refreshes achievement progress through AchievementsScript before opening the achievements
    /// screen, then arms the touch guard and logs the click.
    /// </summary>
    public void Acivement_UI()
    {
        if (PlayerPrefs.GetInt("sfx_pressed") == 0)
        {
            deviceBackButtSound.GetComponent<AudioSource>().Play();
        }
        AchievementsScript.Instance.AllAchivCall();

        ZombieLittle_PlayService.Instance.showAchievementsUI();

        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        AndroidGoogleAnalytics.instance.SendEvent("Monetization", "Achievement button Clicked", "Click on Achievement button in Menu page");
    }

    /// <summary>
    /// Adds 500 to the stored coin total; a missing AllCoins key starts from 0.
    /// </summary>
    public void Add_Coins()
    {
        PlayerPrefs.SetInt("AllCoins", PlayerPrefs.GetInt("AllCoins") + 500);
    }

    public void LeaderBoard_UI()
    {
        if (PlayerPrefs.GetInt("sfx_pressed") == 0)
        {
            deviceBackButtSound.GetComponent<AudioSource>().Play();
        }

        ZombieLittle_PlayService.Instance.showLeaderBoardsUI();

        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        AndroidGoogleAnalytics.instance.SendEvent("Monetization", " Checking Position in Leaderboard ", "Leader board Button in menu page");
    }

    /// <summary>
    /// Marks the share as started from the menu, then shares if already logged in or starts a login
    /// otherwise.
    /// </summary>
    public void FaceBook()
    {

        if (PlayerPrefs.GetInt("sfx_pressed") == 0)
        {
            deviceBackButtSound.GetComponent<AudioSource>().Play();
        }
        IsFbShareMsgButPress_Menupage = true;

        if (FB.IsLoggedIn)
        {
            Zombie_FacebookShare.instance.ShareOnFacebook();
        }
        else
        {
            Zombie_FacebookShare.instance.ConnectToFacebook();
        }

         BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        AndroidGoogleAnalytics.instance.SendEvent("Social Promotion", "Facebook share Button Clicked", "Facebook share");
    }

    /// <summary>
    /// Each purchase handler delegates to Zombie_GamePlay and arms the touch guard; most of them
    /// also send an analytics event.
    /// </summary>
    public void Buy_StackOfGold()
    {
        Zombie_GamePlay.Buy_StackOfGold();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        AndroidGoogleAnalytics.instance.SendEvent("Monetization", " Buy Stack of Gold", " Buy Gold coins from Cart ");
    }
    public void Buy_BagOfGold()
    {
        Zombie_GamePlay.Buy_BagOfGold();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;

    }
    public void Buy_GoldChest()
    {
        Zombie_GamePlay.Buy_GoldChest();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        AndroidGoogleAnalytics.instance.SendEvent("Monetization", " Buy Gold Chest Button Clicked", " Buy Gold coins from Cart ");
    }

    public void Video_FreeCoins()
    {
        AndroidGoogleAnalytics.instance.SendEvent("Monetization", " Watch Video Button in Cart page Clicked", " Get 1000 free Gold coins ");
        Zombie_GamePlay.Watchvideo_FreeCoins();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }

    public void Buy_NoAds()
    {
        Zombie_GamePlay.Buy_NoAds();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        if (level_sel_pressed == true)
        {
            AndroidGoogleAnalytics.instance.SendEvent("Monetization", "Buy Remove Ads Button Clicked", " Buy remove Ads from Level Selection");
        }
        else
        {
            AndroidGoogleAnalytics.instance.SendEvent("Monetization", "Buy Remove Ads Button Clicked", " Buy remove Ads from cart");
        }
        

    }
    public void Buy_UnlockAllLvls()
    {
        Zombie_GamePlay.Buy_UnlockAllLvls();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        AndroidGoogleAnalytics.instance.SendEvent("Monetization", "Unlock All Levels Button Clicked", " Buy Unlock all Levels from cart");
    }

    /// <summary>
    /// The two static control flags are kept mutually exclusive by this setter and the next one.
    /// </summary>
    public void Dual_stick_butt()
    {
        Dual_Stick = true;
        Single_stick = false;
    }
    public void Single_Stick_butt()
    {
        Single_stick = true;
        Dual_Stick = false;

    }



    public void Music()
    {

        Music_toggle();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;

    }
    /// <summary>
    /// Flips the stored music flag between 0 and 1; a missing key counts as 0, so the first press
    /// mutes.
    /// </summary>
    void Music_toggle()
    {
        if (PlayerPrefs.GetInt("Music_pressed") == 0)

        {
            PlayerPrefs.SetInt("Music_pressed", 1);
            musicPressedStatus = 1;
        }
        else
        {
            PlayerPrefs.SetInt("Music_pressed", 0);
            musicPressedStatus = 0;
        }

    }

    public void fx()
    {

        fx_toggle();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;

    }
    /// <summary>
    /// Same toggle for effects, and it keeps sfx_pressed_status in step because the fx icon reads
    /// that field.
    /// </summary>
    void fx_toggle()
    {
        if (PlayerPrefs.GetInt("sfx_pressed") == 0)

        {
            PlayerPrefs.SetInt("sfx_pressed", 1);
            sfx_pressed_status = 1;
        }
        else
        {
            PlayerPrefs.SetInt("sfx_pressed", 0);
            sfx_pressed_status = 0;
        }

    }

    public void InApp()
    {
        setting_pressed = false;
        inapp_pressed = true;

        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;

    }

    public void Settings()
    {

        settings_Toggle();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;

    }
    /// <summary>
    /// Only flips the flag; Update animates the children toward the new layout over the following
    /// frames.
    /// </summary>
    void settings_Toggle()
    {
        if (setting_pressed == false)
        {
            setting_pressed = true;

        }
        else
        {
            setting_pressed = false;

        }


    }
    public void Settings_other()
    {

        settings_Toggle_other();
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;

    }
    void settings_Toggle_other()
    {
        if (setting_other_pressed == false)
        {
            setting_other_pressed = true;

        }
        else
        {
            setting_other_pressed = false;

        }


    }

    public void sounds_selection()
    {

        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;

    }

    public void Controls()
    {


        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;

    }
    /// <summary>
    /// Sets BackToHome to 8, so the next Escape calls TouchOutOfCopyRight, which returns the code
    /// to 0.
    /// </summary>
    public void CopyRights()
    {
        copyRightPressed = true;
        setting_pressed = false;
        BackToHome = 8;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;

    }
    public void TouchOutOfCopyRight()
    {
        copyRightPressed = false;
        BackToHome = 0;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;

    }
    public void Ok()
    {
    }
    /// <summary>
    /// Stores World 3, then with hasPro 1 loads the Loading scene directly with World3 in the Load
    /// key; otherwise it fades from the current scene into World3.
    /// </summary>
    public void Zombie_Survial()
    {
        setting_pressed = false;
        PlayerPrefs.SetInt("World", 3);
        if (levelInfo_script.hasPro == 1)
        {
            PlayerPrefs.SetInt("levelinfo", 0);
            PlayerPrefs.SetString("Load", "World3");
            Application.LoadLevel("Loading");
        }
        else
        {
            InitiateShader.Fade(Application.loadedLevelName, Color.black, 1, "World3");
        }
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;

        AndroidGoogleAnalytics.instance.SendEvent("Monetization", "Survival Button Clicked", "Click on Survival button in Menu page");
    }
    /// <summary>
    /// The static flag slides the main menu away in Update, and BackToHome 1 routes Escape to
    /// LvlSelection.back once the first-visit flags allow it.
    /// </summary>
    public void zombie_fiesta()
    {
        AndroidGoogleAnalytics.instance.SendEvent("Monetization", "Fiesta Button Clicked", "Click on Fiesta button in Menu page");
        level_selection_pressed = true;
        setting_pressed = false;
        BackToHome = 1;
        PlayerPrefs.SetInt("lvlSel", 0);
        XmlTest.exitPage = false;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }
    public void Inapp()
    {
        market_pressed = true;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
        AndroidGoogleAnalytics.instance.SendEvent("Monetization", "character Upgrades Clicked", "upgrading character from Menu page");
    }
    /// <summary>
    /// market_inMenu also slides the main menu away, and BackToHome 3 routes Escape to
    /// UpgradeMarket.Back.
    /// </summary>
    public void Inapp_inMenu()
    {
        market_page_script.market_inMenu = true;
        BackToHome = 3;
        setting_pressed = false;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }
    /// <summary>
    /// BackToHome 7 makes the next Escape call Back, which sets the code to 0 without opening the
    /// exit page.
    /// </summary>
    public void Achievements()
    {
        setting_pressed = false;
        BackToHome = 7;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }
    
    public void Back()
    {
        BackToHome = 0;
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// GameObject.Find sees only active objects, so ResetButt must be active when this runs.
    /// </summary>
    public void ResetAllAchiv()
    {
        GameObject.Find("ResetButt").SetActive(false);
        BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
    }

    /// <summary>
    /// Clears session flags, and Save flushes PlayerPrefs before exit; the loop covers suffixes 11
    /// to 30 inclusive, which is 20 keys.
    /// </summary>
    void OnApplicationQuit()
    {
        PlayerPrefs.SetInt("OneTime_previous", 0);
        PlayerPrefs.SetInt("Achvmnt1_levels", 0);
        PlayerPrefs.SetInt("lvlSel", 0);
        for (int i = 11; i <= 30; i++)
        {
            
            PlayerPrefs.SetInt("weapen_suggention" + i, 0);
        }
        PlayerPrefs.Save();
    }

    public void ResetAchievements()
    {
        GooglePlayManager.instance.ResetAllAchievements();
    }
    /// <summary>
    /// Resets each of the four leaderboards, then zeroes the locally stored best scores.
    /// </summary>
    public void ResetLeaderboard()
    {
        for (int i = 0; i < 4; i++)
        {
            GooglePlayManager.instance.ResetLeaderBoard(Leaderboards_ID[i]);
            GooglePlayManager.instance.ResetLeaderBoard(Leaderboards_ID[i]);
        }
        PlayerPrefs.SetInt("GameOver_BestScore1", 0);
        PlayerPrefs.SetFloat("Best_10", 0);
        PlayerPrefs.SetFloat("Best_20", 0);
        PlayerPrefs.SetFloat("Best_30", 0);
    }
    public void call_start()
    {
    }
    public void call_load()
    {
        CloudSave.Instance.LoadSavedGames();
    }
    public void call_show()
    {
    }


}
