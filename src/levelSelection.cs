/*
 * Runs a 30-level selection screen whose progress is stored in PlayerPrefs. On Start it seeds the
 * star targets for boss levels 10, 20 and 30. It then shows unlocked and locked buttons through
 * Unlocking, totals earned stars per page with Update_PageStars and scrolls to the page of the
 * saved level. Each frame, Update refreshes labels, unlocks a boss level once its page's
 * cumulative stars reach the target, and drives the star popup, page dots and screen animations
 * from static flags shared with other menu scripts. Button handlers set those flags and the
 * MenuPage_Script.BackToHome codes. Unlocking is static but reaches the scene through instance, so
 * Start must run first.
 */
using UnityEngine;

public class levelSelection : MonoBehaviour {
	
	
	public GameObject ellips1;
	public GameObject ellips2;
	public GameObject ellips3;
	public GameObject LevelSelection_panel;
	public GameObject level_selection;
	public GameObject blur_levelSel_texture;
	public GameObject BoxColliderForMultiTouch;
	public GameObject ObjLabelLvlUnlocked;
	public GameObject StarcountBgObg;
	public GameObject BuyRemoveadsButinMarket;
	public GameObject BuyRemoveadsButinLevel;
	public GameObject buyunlockAlllevel;
	public GameObject OneTimeBlurEffectObj;
	public GameObject DullEfectlevSel;
	public GameObject BossLevel_unlockedFreeStarObj;
	public GameObject BossLevel_lockedFreeStarObj;
	public GameObject StarImageOfBossLevelObj;
	public GameObject FreeStarPopupVideo;
	public GameObject FreeStarpopupLvlBuyObj;
	public GameObject noti_pref;

	
	public UILabel levelpage1_stars_lable;
	public UILabel levelpage2_stars_lable;
	public UILabel levelpage3_stars_lable;
	public UILabel allCoinsLable;
	public UILabel FreeStarlabel;
	public UILabel FreeStarPopUpTitle;
	Ray r;
	RaycastHit hit;
	/// <summary>
	/// Panel x position, refreshed every frame and matched against fixed ranges to pick which page
	/// indicator dot is lit.
	/// </summary>
	float Level_selection_value;
	bool LvlBackOneTime;
	/// <summary>
	/// Set by back(). Update consumes it once to spring the panel back to x = 0, then clears it.
	/// </summary>
	public static bool bake_to_home;
	[HideInInspector]
	public int level_page1_stars;
	[HideInInspector]
	public int level_page2_stars;
	[HideInInspector]
	public int level_page3_stars;
	[HideInInspector]
	public int level;
	
	public static bool freestarInfo;
	
	public static bool starcountpage;
	/// <summary>
	/// Marks which boss popup is open. Update clears all three whenever starcountpage is false.
	/// </summary>
	public static bool lockedlevel_10;
	public static bool lockedlevel_20;
	public static bool lockedlevel_30;
	/// <summary>
	/// Only one of these is left true by each LockedStarLevel_N call. The flag picks the boss level
	/// that video() and Buy_BossLevel act on, and lets Unlocking close the popup once that level
	/// unlocks.
	/// </summary>
	public static bool level10_starsGained;
	public static bool level20_starsGained;
	public static bool level30_starsGained;
	public MenuPage_Script menuPageScript;
	/// <summary>
	/// Assigned in Start and used by the static Unlocking to reach CacelStarCount.
	/// </summary>
	public static levelSelection instance;
	/// <summary>
	/// Becomes true when the level before the chosen boss level was won. It selects which free-star
	/// object Update shows, and CacelStarCount resets it.
	/// </summary>
	bool Is_BossLvlUnlocked;
	public UITexture lockedLevelNumTexture;

	#region AddAnimators
	public Animator AllCoinsInLvlAnim;
	public Animator BackInLvlAnim;
	public Animator NoAdsInLvlAnim;
	public Animator LvlSelPageAnim;
	#endregion

	public static bool isUpdataStars;

	void Start () {
		instance = this; 

		LvlBackOneTime = false;

		BoxColliderForMultiTouch = GameObject.Find("ColliderEnabledForMultiTouch");
		// FirstTimeVisitLvl stays 0 until Weapen_market sets it to 1, so the blur appears on every
		// visit until then.
		if(PlayerPrefs.GetInt("FirstTimeVisitLvl") == 0)
		{
			OneTimeBlurEffectObj.SetActive(true);
		}
		level = PlayerPrefs.GetInt("level");
		Level_selection_value = 6;
		level10_starsGained = false;
		level20_starsGained = false;
		level30_starsGained = false;
		// Runs once per install. The targets 25, 52 and 80 are compared with the cumulative page
		// totals, so 52 for level 20 includes page 1's stars. levelnumber is raised to at least 1
		// so that level 1 starts unlocked.
		if(PlayerPrefs.GetInt("onetime") == 0)
		{
			PlayerPrefs.SetInt("StarsCollectedLVL10", 25);
			PlayerPrefs.SetInt("StarsCollectedLVL20", 52);
			PlayerPrefs.SetInt("StarsCollectedLVL30", 80);
			
			if(PlayerPrefs.GetInt("levelnumber") < 1)
				PlayerPrefs.SetInt("levelnumber", 1);
			
			PlayerPrefs.SetInt("onetime", 1);
		}	
		// instance was set above. This matters because Unlocking may call instance.CacelStarCount.
		Unlocking(PlayerPrefs.GetInt("levelnumber"));
		DisablePurchaseButs();
		Update_PageStars();
		Local_Notifications.instance.schedule_Notification();
		
		// Pages sit 1385 units apart. For example, saved level 14 springs to x = -1385 and level
		// 25 to -2770. Level 10 lands on the second page, and a level of 0 or above 30 causes no
		// scroll.
		if(PlayerPrefs.GetInt("lvlSel")==1)
		{
			if(level >= 1 && level < 10)
			{
				SpringPanel.Begin(LevelSelection_panel,new Vector3(-0, 0, 0) , 5);
			}
			if(level >= 10 && level < 20)
			{
				SpringPanel.Begin(LevelSelection_panel,new Vector3(-1385f, 0, 0) , 5);
				
			}
			if(level >= 20 && level <= 30)
			{
				SpringPanel.Begin(LevelSelection_panel,new Vector3(-2770f, 0, 0) , 5);
				
			}
		}
		Debug.Log ("local_9levl"+PlayerPrefs.GetInt("Level_9Won")+":"+PlayerPrefs.GetInt("Level_19Won")+":"+PlayerPrefs.GetInt("Level_29Won"));
	}
	
	public void DisablePurchaseButs()
	{
		// Once ads are removed, the market button is greyed out and disabled, and the level-screen
		// button is hidden.
		if(PlayerPrefs.GetInt("Remove_Ads") == 1)
		{
			BuyRemoveadsButinMarket.GetComponent<UIButton>().disabledColor = Color.gray;
			BuyRemoveadsButinMarket.GetComponent<UIButton>().isEnabled = false;
			BuyRemoveadsButinLevel.SetActive(false);
		}
		// With every level unlocked, the unlock-all purchase button is greyed out and disabled.
		if(PlayerPrefs.GetInt("levelnumber") == 30)
		{
			buyunlockAlllevel.GetComponent<UIButton>().disabledColor = Color.gray;
			buyunlockAlllevel.GetComponent<UIButton>().isEnabled = false;
		}
		
	}
	void Update () 
	{
		allCoinsLable.text = string.Empty+PlayerPrefs.GetInt("AllCoins");

		// Clamps the totals so the labels never exceed the target. For example, 27 stars against a
		// target of 25 shows 25/25, and the >= unlock checks below still hold.
		if(level_page1_stars > PlayerPrefs.GetInt("StarsCollectedLVL10"))
		{
			level_page1_stars = PlayerPrefs.GetInt("StarsCollectedLVL10");
		}
		if(level_page2_stars > PlayerPrefs.GetInt("StarsCollectedLVL20"))
		{
			level_page2_stars = PlayerPrefs.GetInt("StarsCollectedLVL20");
		}
		if(level_page3_stars > PlayerPrefs.GetInt("StarsCollectedLVL30"))
		{
			level_page3_stars = PlayerPrefs.GetInt("StarsCollectedLVL30");
		}
		if(Is_BossLvlUnlocked)
		{
			BossLevel_unlockedFreeStarObj.SetActive(true);
			BossLevel_lockedFreeStarObj.SetActive(false);
		}
		else
		{
			BossLevel_unlockedFreeStarObj.SetActive(false);
			BossLevel_lockedFreeStarObj.SetActive(true);
		}
		
		// Child 8 of each boss button is hidden once that boss level is unlocked. The else-if
		// chain means 30 or more hides all three, 20-29 hides two and 10-19 hides one.
		if(PlayerPrefs.GetInt("levelnumber") >= 30)
		{
			GameObject.Find("Level20").transform.GetChild(8).gameObject.SetActive(false);
			GameObject.Find("Level10").transform.GetChild(8).gameObject.SetActive(false);
			GameObject.Find("Level30").transform.GetChild(8).gameObject.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("levelnumber") >= 20 )
		{
			GameObject.Find("Level10").transform.GetChild(8).gameObject.SetActive(false);
			GameObject.Find("Level20").transform.GetChild(8).gameObject.SetActive(false);
		}
		else if(PlayerPrefs.GetInt("levelnumber") >= 10 )
		{
			GameObject.Find("Level10").transform.GetChild(8).gameObject.SetActive(false);
		}
		
		levelpage1_stars_lable.text = level_page1_stars+"/"+PlayerPrefs.GetInt("StarsCollectedLVL10");
		levelpage2_stars_lable.text = level_page2_stars+"/"+PlayerPrefs.GetInt("StarsCollectedLVL20");
		levelpage3_stars_lable.text = level_page3_stars+"/"+PlayerPrefs.GetInt("StarsCollectedLVL30");
		
		// Unlocks the boss level only when the stars suffice and the last unlocked level is
		// exactly the one before it. For example, 25 stars with levelnumber 9 raises it to 10 and
		// rebuilds the buttons, and it cannot fire again afterwards.
		if(level_page1_stars >= PlayerPrefs.GetInt("StarsCollectedLVL10") )
		{
			if(PlayerPrefs.GetInt("levelnumber") == 9)
			{
				PlayerPrefs.SetInt("levelnumber", 10);
				Unlocking(PlayerPrefs.GetInt("levelnumber"));
			}
		}
		
		if(level_page2_stars >= PlayerPrefs.GetInt("StarsCollectedLVL20") )
		{
			if(PlayerPrefs.GetInt("levelnumber") == 19)
			{
				PlayerPrefs.SetInt("levelnumber", 20);
				Unlocking(PlayerPrefs.GetInt("levelnumber"));
			}
		}
		
		if(level_page3_stars >= PlayerPrefs.GetInt("StarsCollectedLVL30") )
		{
			if(PlayerPrefs.GetInt("levelnumber") == 29)
			{
				PlayerPrefs.SetInt("levelnumber", 30);
				Unlocking(PlayerPrefs.GetInt("levelnumber"));
			}
		}
		
		// The blur texture stays on while any of these four overlays is open.
		if(ItemClick.level_info ||	WeapenSelectionScript.WeapenMarket_pressed || starcountpage || freestarInfo )
		{
			blur_levelSel_texture.SetActive(true);
		}
		else
		{
			blur_levelSel_texture.SetActive(false);
		}
		// The popup shows the shortfall unless stars suffice and a purchase has been flagged. For
		// example, a target of 52 with 40 page-2 stars shows "NEED 12". The success branch clears
		// isPurchased, so the flag is consumed by a single frame.
		if(starcountpage)
		{
			if(lockedlevel_10)
			{
				if((PlayerPrefs.GetInt("StarsCollectedLVL10") - level_page1_stars) > 0 || (!ZombieLittle_GameBillingManager.isPurchased) )
				{
					FreeStarPopUpTitle.text = "INSUFFICIENT STARS";
					FreeStarlabel.text = "NEED "+(PlayerPrefs.GetInt("StarsCollectedLVL10") - level_page1_stars);
					ObjLabelLvlUnlocked.SetActive(false);
				}
				else
				{
					StarImageOfBossLevelObj.SetActive(false);
					FreeStarPopUpTitle.text = "CONGRATULATIONS";
					ObjLabelLvlUnlocked.SetActive(true);
					FreeStarPopupVideo.SetActive(false);
					FreeStarpopupLvlBuyObj.SetActive(false);
					ZombieLittle_GameBillingManager.isPurchased = false;
				}

			}
			if(lockedlevel_20)
			{
				if((PlayerPrefs.GetInt("StarsCollectedLVL20") - level_page2_stars) > 0 || (!ZombieLittle_GameBillingManager.isPurchased) )
				{
					FreeStarPopUpTitle.text = "INSUFFICIENT STARS";
					FreeStarlabel.text = "NEED "+(PlayerPrefs.GetInt("StarsCollectedLVL20") - level_page2_stars);
					ObjLabelLvlUnlocked.SetActive(false);
				}
				else
				{
					FreeStarPopUpTitle.text = "CONGRATULATIONS";
					StarImageOfBossLevelObj.SetActive(false);
					ObjLabelLvlUnlocked.SetActive(true);
					FreeStarPopupVideo.SetActive(false);
					FreeStarpopupLvlBuyObj.SetActive(false);
					ZombieLittle_GameBillingManager.isPurchased = false;
				}
			}
			if(lockedlevel_30)
			{
				if((PlayerPrefs.GetInt("StarsCollectedLVL30") - level_page3_stars) > 0 || (!ZombieLittle_GameBillingManager.isPurchased) )
				{
					FreeStarPopUpTitle.text = "INSUFFICIENT STARS";
					FreeStarlabel.text = "NEED "+(PlayerPrefs.GetInt("StarsCollectedLVL30") - level_page3_stars);
					ObjLabelLvlUnlocked.SetActive(false);
				}
				else
				{
					FreeStarPopUpTitle.text = "CONGRATULATIONS";
					StarImageOfBossLevelObj.SetActive(false);
					ObjLabelLvlUnlocked.SetActive(true);
					FreeStarPopupVideo.SetActive(false);
					FreeStarpopupLvlBuyObj.SetActive(false);
					ZombieLittle_GameBillingManager.isPurchased = false;
				}
			}
			// Frame-rate-scaled easing: at 60 fps each frame moves about 8% of the remaining
			// distance. It slides toward 0 to show the popup and toward y = 1000 to hide it.
			StarcountBgObg.transform.localPosition = Vector3.Lerp(StarcountBgObg.transform.localPosition,new Vector3(0,0,0),5f*Time.deltaTime);
		}
		else
		{
			StarcountBgObg.transform.localPosition = Vector3.Lerp(StarcountBgObg.transform.localPosition,new Vector3(0,1000f,0),5f*Time.deltaTime);   
			lockedlevel_10 = false;
			lockedlevel_20 = false;
			lockedlevel_30 = false;
		}
		if(bake_to_home )
		{
			SpringPanel.Begin(LevelSelection_panel,new Vector3(-0, 0, 0) , 5);
			bake_to_home = false;
		}
		// Dots follow the panel's x. For example, -1385 lights ellips2. Positions between the
		// ranges (such as -900 or -1700) change nothing, so the dots keep their last state while
		// dragging.
		Level_selection_value = LevelSelection_panel.transform.localPosition.x;

		if(Level_selection_value <= -1900 && Level_selection_value >= -2200)
		{
			ellips1.SetActive(false);
			ellips2.SetActive(false);
			ellips3.SetActive(true);
		}
		else if(Level_selection_value > -1450 && Level_selection_value <= -1200)
		{
			ellips1.SetActive(false);
			ellips2.SetActive(true);
			ellips3.SetActive(false);
		}
		else if( Level_selection_value > -750)
		{
			ellips1.SetActive(true);
			ellips2.SetActive(false);
			ellips3.SetActive(false);
		}
		// The whole level selection is hidden while the in-app purchase screen is flagged open.
		if(MenuPage_Script.inapp_pressed)
		{
			level_selection.SetActive(false);
		}
		else
		{
			level_selection.SetActive(true);
		}
		// While lvlSel is 1, zombie_fiesta is called on every frame, not once.
		if(PlayerPrefs.GetInt("lvlSel")==1)
		{
			menuPageScript.zombie_fiesta();
		}
		if(MenuPage_Script.level_selection_pressed  || PlayerPrefs.GetInt("lvlSel")==1)
		{
			// Sets BackToHome to 1 only on the first such frame, so codes like 5 or 9 written
			// later by the handlers are not overwritten each frame. LvlBackOneTime is reset only
			// in Start.
			if(!LvlBackOneTime)
			{
				MenuPage_Script.BackToHome = 1;
				LvlBackOneTime = true;
			}

			#region AddAnimsFor
			LvlSelPageAnim.SetBool("LvlSelPageAnim",true);
			AllCoinsInLvlAnim.SetBool("AllCoinsInLvlAnim",true);
			BackInLvlAnim.SetBool("BackInLvlAnim",true);
			NoAdsInLvlAnim.SetBool("NoAdsInLvlAnim",true);
			#endregion

			DullEfectlevSel.SetActive(true);
		}
		else
		{
			#region AddAnimsFor
			LvlSelPageAnim.SetBool("LvlSelPageAnim",false);
			AllCoinsInLvlAnim.SetBool("AllCoinsInLvlAnim",false);
			BackInLvlAnim.SetBool("BackInLvlAnim",false);
			NoAdsInLvlAnim.SetBool("NoAdsInLvlAnim",false);
			#endregion
			DullEfectlevSel.SetActive(false);
		}
		
		
	}
	
	/// <summary>
	/// Rebuilds the states of the Level1..Level30 buttons. It assumes this child order: 0 is the
	/// locked graphic, 1 is unlocked, 2-4 appear only on non-boss levels, and 5-7 are the star
	/// icons. Each Level object must be found by GameObject.Find, which only returns active
	/// objects.
	/// </summary>
	public static void Unlocking(int unlockedLevel)
	{
		// Zeroing the boss levels' star counts keeps them out of Update_PageStars totals and shows
		// them without stars.
		PlayerPrefs.SetInt("levelstar10",0);
		PlayerPrefs.SetInt("levelstar20",0);
		PlayerPrefs.SetInt("levelstar30",0);
		
		for(int i = 1 ; i <= unlockedLevel ; i ++)
		{
			
			GameObject.Find("Level"+i).transform.GetChild(0).gameObject.SetActive(false);
			GameObject.Find("Level"+i).transform.GetChild(1).gameObject.SetActive(true);
			
			if(i!=10 && i!=20 && i!=30)
			{
				GameObject.Find("Level"+i).transform.GetChild(2).gameObject.SetActive(true);
				GameObject.Find("Level"+i).transform.GetChild(3).gameObject.SetActive(true);
				GameObject.Find("Level"+i).transform.GetChild(4).gameObject.SetActive(true);
			}
			// Shows the first n star icons for n earned stars. A value outside 0-3 leaves the
			// icons as they were.
			switch(PlayerPrefs.GetInt("levelstar"+i))
			{
			case 0:
				GameObject.Find("Level"+i).transform.GetChild(5).gameObject.SetActive(false);
				GameObject.Find("Level"+i).transform.GetChild(6).gameObject.SetActive(false);
				GameObject.Find("Level"+i).transform.GetChild(7).gameObject.SetActive(false);
				break;
			case 1:
				GameObject.Find("Level"+i).transform.GetChild(5).gameObject.SetActive(true);
				GameObject.Find("Level"+i).transform.GetChild(6).gameObject.SetActive(false);
				GameObject.Find("Level"+i).transform.GetChild(7).gameObject.SetActive(false);
				break;
			case 2:
				GameObject.Find("Level"+i).transform.GetChild(5).gameObject.SetActive(true);
				GameObject.Find("Level"+i).transform.GetChild(6).gameObject.SetActive(true);
				GameObject.Find("Level"+i).transform.GetChild(7).gameObject.SetActive(false);
				break;
			case 3:
				GameObject.Find("Level"+i).transform.GetChild(5).gameObject.SetActive(true);
				GameObject.Find("Level"+i).transform.GetChild(6).gameObject.SetActive(true);
				GameObject.Find("Level"+i).transform.GetChild(7).gameObject.SetActive(true);
				break;
			}
		}
		
		// Every level above the unlocked one reverts to the locked graphic with all decorations
		// hidden. When unlockedLevel is 30, this loop does nothing.
		for(int i = (unlockedLevel + 1) ; i <= 30 ; i ++)
		{
			GameObject.Find("Level"+i).transform.GetChild(1).gameObject.SetActive(false);
			GameObject.Find("Level"+i).transform.GetChild(0).gameObject.SetActive(true);
			GameObject.Find("Level"+i).transform.GetChild(2).gameObject.SetActive(false);
			GameObject.Find("Level"+i).transform.GetChild(3).gameObject.SetActive(false);
			GameObject.Find("Level"+i).transform.GetChild(4).gameObject.SetActive(false);
			GameObject.Find("Level"+i).transform.GetChild(5).gameObject.SetActive(false);
			GameObject.Find("Level"+i).transform.GetChild(6).gameObject.SetActive(false);
			GameObject.Find("Level"+i).transform.GetChild(7).gameObject.SetActive(false);
		}
		
		// If the popup was opened for a boss level that has just become the highest unlocked, the
		// popup is closed.
		if((level10_starsGained && PlayerPrefs.GetInt("levelnumber") == 10)||
		   (level20_starsGained && PlayerPrefs.GetInt("levelnumber") == 20)||
		   (level30_starsGained && PlayerPrefs.GetInt("levelnumber") == 30))
		{
			instance.CacelStarCount();
		}
	}
	
	/// <summary>
	/// Returns to the home view. Update sees bake_to_home and scrolls to page 1, and lvlSel 0 stops
	/// the screen being reopened on the next Start. Like every handler here, it re-enables the
	/// multi-touch collider.
	/// </summary>
	public void back()
	{
		MenuPage_Script.level_selection_pressed = false;
		bake_to_home = true;
		MenuPage_Script.BackToHome = 0;
		SwipeLvlSelection.MoveValue = 0;
		PlayerPrefs.SetInt("lvlSel",0);
		BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
		
	}
	
	/// <summary>
	/// Opens the weapon market with BackToHome code 5 and permanently ends the first-visit blur.
	/// </summary>
	public void Weapen_market()
	{
		WeapenSelectionScript.WeapenMarket_pressed = true;
		OneTimeBlurEffectObj.SetActive(false);
		MenuPage_Script.BackToHome = 5;
		PlayerPrefs.SetInt("FirstTimeVisitLvl", 1);
		BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
		SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization", " Weapons Button Clicked" ," purchase of Weapons from Level selection screen");
		
	}
	
	/// <summary>
	/// Opens the star popup for level 10. It shows the boss as reachable only when level 9 is
	/// unlocked and won, and loads that level's number texture from Resources. The matching methods
	/// for 20 and 30 differ only in their keys and flags.
	/// </summary>
	public void LockedStarLevel_10()
	{
		MenuPage_Script.BackToHome = 9;
		starcountpage = true;
		if(PlayerPrefs.GetInt("levelnumber") >= 9 && PlayerPrefs.GetInt("Level_9Won") == 1)
		{
			Is_BossLvlUnlocked = true;
			lockedLevelNumTexture.mainTexture = Resources.Load("gameplay_mushroom/Level-10")as Texture;
		}
		lockedlevel_10 = true;
		level10_starsGained = true;
		level20_starsGained = false;
		level30_starsGained = false;
		BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
	}
	
	public void LockedStarLevel_20()
	{
		MenuPage_Script.BackToHome = 9;
		starcountpage = true;
		if(PlayerPrefs.GetInt("levelnumber") >= 19 && PlayerPrefs.GetInt("Level_19Won") == 1)
		{
			Is_BossLvlUnlocked = true;
			lockedLevelNumTexture.mainTexture = Resources.Load("gameplay_mushroom/Level-20")as Texture;
		}
		lockedlevel_20 = true;
		level20_starsGained = true;
		level10_starsGained = false;
		level30_starsGained = false;
		BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
	}
	
	public void LockedStarLevel_30()
	{
		MenuPage_Script.BackToHome = 9;
		starcountpage = true;
		if(PlayerPrefs.GetInt("levelnumber") >= 29 && PlayerPrefs.GetInt("Level_29Won") == 1)
		{
			Is_BossLvlUnlocked = true;
			lockedLevelNumTexture.mainTexture = Resources.Load("gameplay_mushroom/Level-30")as Texture;
		}
		lockedlevel_30 = true;
		
		level30_starsGained = true;
		level10_starsGained = false;
		level20_starsGained = false;
		BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
	}
	
	/// <summary>
	/// Closes the popup. Update then slides it off-screen and clears the lockedlevel flags.
	/// BackToHome returns to 1, the level-selection code.
	/// </summary>
	public void CacelStarCount()
	{
		starcountpage = false;
		MenuPage_Script.BackToHome = 1;
		Is_BossLvlUnlocked = false;
		level30_starsGained = false;
		level10_starsGained = false;
		level20_starsGained = false;
		BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Logs an analytics event for whichever boss level's popup is open, then plays a rewarded
	/// video.
	/// </summary>
	public void video()
	{
		if(level10_starsGained)
		{
		    SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization" ," Watch Video Button Clicked" , " Free Star for 10th Level to unlock");
		}
		if(level20_starsGained)
		{
		    SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization", " Watch Video Button Clicked" ," Free Star for 20th Level to unlock");
		}
		if(level30_starsGained)
		{
		    SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization", " Watch Video Button Clicked" , " Free Star for 30th Level to unlock");
		}
		androidads_obnoTec.ShowRewardedVideo();
		BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
		
	}
	/// <summary>
	/// Routes the purchase to the Zombie_GamePlay method for the boss level whose popup is open. If
	/// no flag is set, nothing is bought.
	/// </summary>
	public void Buy_BossLevel()
	{
		if(level10_starsGained)
		{
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization" ," Unlocking of 10th Level" , " Buy Button in Insufficient star screen ");
			Zombie_GamePlay.Buy_BossLevel_10();
		}
		if(level20_starsGained)
		{
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization" ," Unlocking of 20th Level" , " Buy Button in Insufficient star screen ");
			Zombie_GamePlay.Buy_BossLevel_20();
		}
		if(level30_starsGained)
		{
			SA_Singleton<AndroidGoogleAnalytics>.instance.SendEvent("Monetization" ," Unlocking of 30th Level" , " Buy Button in Insufficient star screen ");
			Zombie_GamePlay.Buy_BossLevel_30();
		}
		BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
	}

	/// <summary>
	/// Delegates the unlock-all purchase to Zombie_GamePlay.
	/// </summary>
	public void Buy_UnlockAllLvl()
	{
		Zombie_GamePlay.Buy_UnlockAllLvls();
		BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled = true;
	}
	/// <summary>
	/// Lowers a boss target by one and never below zero. For example, WorldNo 10 turns target 25
	/// into 24, and a target of 0 stays at 0.
	/// </summary>
	private void TargetStarDecre(int WorldNo)
	{
		int Count = 0;
		Count = PlayerPrefs.GetInt("StarsCollectedLVL"+WorldNo);
		Count -= 1;
		if(Count >= 0)
		{
			PlayerPrefs.SetInt("StarsCollectedLVL"+WorldNo, Count);
		}
	}
	
	/// <summary>
	/// Rebuilds the cumulative star totals from the per-level counts and saves them. For example,
	/// raw page sums of 20, 18 and 15 become 20, 38 and 53. The zero writes are overwritten by the
	/// saves below.
	/// </summary>
	public void Update_PageStars()
	{
		level_page1_stars = 0;
		level_page2_stars = 0;
		level_page3_stars = 0;
		PlayerPrefs.SetInt("level10_gainedStars",0);
		PlayerPrefs.SetInt("level20_gainedStars",0);
		PlayerPrefs.SetInt("level30_gainedStars",0);
		for(int i = 1; i <11 ; i++)
		{
			level_page1_stars += PlayerPrefs.GetInt("levelstar"+i);
		}
		
		for(int i = 11; i <21 ; i++)
		{
			level_page2_stars += PlayerPrefs.GetInt("levelstar"+i);
		}
		for(int i = 21; i <31 ; i++)
		{
			level_page3_stars += PlayerPrefs.GetInt("levelstar"+i);
		}
		
		level_page2_stars += level_page1_stars;
		level_page3_stars += level_page2_stars;
		
		#region Settings star for each levelPages
		PlayerPrefs.SetInt("level10_gainedStars",level_page1_stars);
		PlayerPrefs.SetInt("level20_gainedStars",level_page2_stars);
		PlayerPrefs.SetInt("level30_gainedStars",level_page3_stars);
		#endregion
		PlayerPrefs.SetInt("Update_PageStars" , 0);
	}
	
}
