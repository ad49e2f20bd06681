/*
 * Fills a level briefing panel from the saved "level" preference, re-reading it on every frame.
 * Update first writes the title, briefing text, time limit and per-level star thresholds, then
 * switches on one of four panel layouts. Only while the panel is flagged open does it go on to
 * fill the kill target, the earned stars and the star criteria. The ok and Cancel methods act as
 * the panel's buttons. ok clears the reopen preference and, on the menu page, starts loading the
 * chosen world's scene, while Cancel clears the static open flag and resets the animator bool.
 */
using UnityEngine;

public class levelInfo_script : MonoBehaviour {
	
	/// <summary>
	/// Static handle assigned in Start; it holds whichever instance started last.
	/// </summary>
	public static levelInfo_script instance;
	public GameObject LevelInfo;
	public GameObject stars_parent;
	public GameObject killsObj;
	public GameObject TimeObj;
	public GameObject EnemyHubObj;
	public GameObject MrOraclImage;
	public GameObject TunzuStarIconParent;
	public GameObject BoxColliderForMultiTouch;
	/// <summary>
	/// Kill targets indexed by level minus one, so it needs at least as many entries as the highest
	/// level shown, or the lookup in Update throws.
	/// </summary>
	public int[] total_en_count;
	/// <summary>
	/// Read from PlayerPrefs each frame in Update and reused by ok to pick the enemy intro setting.
	/// </summary>
	int level;

	public UILabel Level_InformationLable;
	public UILabel star1_lable;
	public UILabel star2_lable;
	public UILabel star3_lable;
	public UILabel levelTitle;
	public UILabel KillsLabel;
	public UILabel TimeLabel;
	public UILabel EnemyHubLabel;
	public UITexture MrOracleImage;
	public UISprite star1_icon;
	public UISprite star2_icon;
	public UISprite star3_icon;
	/// <summary>
	/// Health, coins and time thresholds set by the level switch and later placed into the three
	/// star slots in the saved order. A level whose case doesn't set them keeps the values left by
	/// an earlier frame.
	/// </summary>
	string heathDescription;
	string coinsDescription;
	string TimeDescription;

	public Animator MessionPageAnimation;

	/// <summary>
	/// Cached once in Start; a value of 1 makes ok load worlds through the Loading scene instead of
	/// calling InitiateShader.Fade.
	/// </summary>
	public static int hasPro;

	/// <summary>
	/// Resets the static open flag and finds the multi-touch collider by name. ok and Cancel both
	/// dereference that collider, so the object must exist in the scene.
	/// </summary>
	void Start()  {
		hasPro = PlayerPrefs.GetInt ("hasPro");
		instance = this;
		ItemClick.level_info = false;
		BoxColliderForMultiTouch=GameObject.Find("ColliderEnabledForMultiTouch");
	
	}
	
	/// <summary>
	/// Runs every frame, so all labels are rewritten continuously from the saved level rather than
	/// once when the panel opens.
	/// </summary>
	void Update()  {
		level = PlayerPrefs.GetInt ("level");
		// A level outside 1 to 30 matches no case and leaves every label with its previous text.
		switch (level) {
		case 1:
			levelTitle.text="Zombie Bay";
			Level_InformationLable.text="The Cheesy Mini-Mushrooms have detected you. Shoot the crap out of them. ";

			TimeLabel.text="01:00";
			heathDescription="50";
			coinsDescription="500";
			TimeDescription="0:10";
			break;
		case 2:
			levelTitle.text = "Ghoul Street";
			Level_InformationLable.text = "A group of spooky Snailsters are marching towards you. Quickly make a meal out of them.";
			TimeLabel.text="01:00";
			heathDescription="50";
			coinsDescription="600";
			TimeDescription="0:10";
			break;
		case 3:
			levelTitle.text = "Church Street";
			Level_InformationLable.text = "The Mini-Mushrooms are now on a high alert. Be cautious!!";
			TimeLabel.text="01:30";
			heathDescription="50";
			coinsDescription="800";
			TimeDescription="0:30";
			break;
		case 4:
			levelTitle.text = "Death Fountain";
			Level_InformationLable.text = "The cruel veggies are trying to invade near by streets. Kill them.";
			TimeLabel.text="01:30";
			heathDescription="50";
			coinsDescription="900";
			TimeDescription="0:20";
			break;
		case 5:
			levelTitle.text =  "Dawdle Station";
			Level_InformationLable.text = "Secure the Dawdle Station. You are clear to kill anything that moves. ";
			TimeLabel.text="01:30";
			heathDescription="50";
			coinsDescription="800";
			TimeDescription="0:30";
			break;
		case 6:
			levelTitle.text = " Cro Street";
			Level_InformationLable.text = "Mini-Mushrooms and Snailsters have ganged up. Rip off their heads.";
			TimeLabel.text="01:30";
			heathDescription="50";
			coinsDescription="1000";
			TimeDescription="0:20";
			break;
		case 7:
			levelTitle.text =  " Greenbury ";
			Level_InformationLable.text = "Looks like the veggies have made their heaven here. Dispose them all.";
			TimeLabel.text="01:30";
			heathDescription="50";
			coinsDescription="1000";
			TimeDescription="0:20";
			break;
		case 8:
			levelTitle.text = "Tiny Leg Area";
			Level_InformationLable.text = "Be swift or the Crazy Jalaps will take you down.";
			TimeLabel.text="01:30";
			heathDescription="50";
			coinsDescription="900";
			TimeDescription="0:20";
			break;
		case 9:
			levelTitle.text = "Field Avenue";
			Level_InformationLable.text = "Reclaim the Field Avenue at any cost.  ";
			TimeLabel.text="01:30";
			heathDescription="50";
			coinsDescription="1000";
			TimeDescription="0:25";
			break;
		case 10:
			levelTitle.text = "Zom colony";
			Level_InformationLable.text = "Death is Timeless, right from the graves of undead Mr. Muglo has sniffed your filthy blood. ";
			TimeLabel.text="02:00";
			// Boss level: the star labels are blanked and a boss picture is shown instead, while
			// the three description fields are not set.
			star1_lable.text=string.Empty;
			star2_lable.text=string.Empty;
			star3_lable.text=string.Empty;
			// Loaded by path on every frame that level 10 is selected; the as cast gives null if
			// the asset isn't a Texture.
			MrOracleImage.mainTexture = Resources.Load("MrOracleImages/boss-level_10")as Texture;
			break;
		case 11:
			levelTitle.text="Grass Avenue";
			Level_InformationLable.text="Stay vigilant. Shoot down the Flying Calabs. ";
			TimeLabel.text="01:30";
			heathDescription="60";
			coinsDescription="800";
			TimeDescription="0:20";
			break;
		case 12:
			levelTitle.text="Z hubs";
			Level_InformationLable.text="Looks like a hub for the zombivorous veggies, Destroy it.  ";
			TimeLabel.text="02:15";
			// Hub levels put a hub count and time thresholds straight into the labels instead of
			// using the description fields.
			EnemyHubLabel.text="3";
			star1_lable.text="0:50";
			star2_lable.text="1:10";
			star3_lable.text="1:30";
			break;
		case 13:
			levelTitle.text=" Old Z Corner";
			Level_InformationLable.text="A huge wave of Gobinators are marching towards you, Can you survive?";
			TimeLabel.text="02:00";
			heathDescription="60";
			coinsDescription="900";
			TimeDescription="0:45";
			break;
		case 14:
			levelTitle.text="Main Road";
			Level_InformationLable.text="Confront the enemy army for their unspeakable horrors. Clear the main roads!";
			TimeLabel.text="02:00";
			heathDescription="60";
			coinsDescription="1000";
			TimeDescription="0:45";
			break;
		case 15:
			levelTitle.text="Zombie avenue";
			Level_InformationLable.text="Punish the veg monsters for their cruel acts and regain control over the Zombie Avenue.";
			TimeLabel.text="01:30";
			heathDescription="60";
			coinsDescription="1000";
			TimeDescription="0:25";
			break;
		case 16:
			levelTitle.text="Zombie Heightz";
			Level_InformationLable.text="Recover all the areas part by part. Put an end to the evil Jalaps and Gobinators.";
			TimeLabel.text="02:00";
			heathDescription="60";
			coinsDescription="1100";
			TimeDescription="0:45";
			break;
		case 17:
			levelTitle.text="Grrr CampZ";
			Level_InformationLable.text="March towards victory little warrior. Pop the Corn monsters. ";
			TimeLabel.text="02:00";
			heathDescription="60";
			coinsDescription="1100";
			TimeDescription="0:45";
			break;
		case 18:
			levelTitle.text=" Zom WheelZ";
			Level_InformationLable.text="The furious veggies are targeting your best friend Tunzu, save him.";
			// No time limit for this level; the star labels hold plain numbers that get health
			// icons further down.
			TimeLabel.text=string.Empty;
			star1_lable.text="50";
			star2_lable.text="100";
			star3_lable.text="150";
			break;
		case 19:
			levelTitle.text="Z joint rec";
			Level_InformationLable.text="Veggies want real blood this time, they ain't gonna leave Tunzu easily.";
			TimeLabel.text=string.Empty;
			star1_lable.text="50";
			star2_lable.text="100";
			star3_lable.text="150";
			break;
		case 20:
			levelTitle.text="Brain ground";
			Level_InformationLable.text="Get ready to face the gruesome double torture. ";
			TimeLabel.text="02:00";
			star1_lable.text=string.Empty;
			star2_lable.text=string.Empty;
			star3_lable.text=string.Empty;
			MrOracleImage.mainTexture = Resources.Load("MrOracleImages/boss-level_20")as Texture;
			break;
		case 21:
			levelTitle.text="Zawe Lane";
			Level_InformationLable.text="That was Rock and Roll Baby! Keep doing it!";
			TimeLabel.text="02:00";
			heathDescription="70";
			coinsDescription="1000";
			TimeDescription="0:55";
			break;
		case 22:
			levelTitle.text="Moe Lea";
			Level_InformationLable.text="Many little zombies were massacred here. Time to take revenge.";
			TimeLabel.text="02:00";
			heathDescription="70";
			coinsDescription="1200";
			TimeDescription="0:50";
			break;
		case 23:
			levelTitle.text="Zompard Place";
			Level_InformationLable.text="You are the last hope of Chronia. Knock down the lil craps.";
			TimeLabel.text="02:00";
			EnemyHubLabel.text="3";
			star1_lable.text="0:50";
			star2_lable.text="1:10";
			star3_lable.text="1:30";
			break;
		case 24:
			levelTitle.text="T Junct";
			Level_InformationLable.text="It was a tit for tat! But you must destroy the cruel veggies completely to free Chronia from veg monsters. ";
			TimeLabel.text="02:00";
			heathDescription="70";
			coinsDescription="2000";
			TimeDescription="0:60";
			break;
		case 25:
			levelTitle.text="Sow Bone CH ";
			Level_InformationLable.text="The veggie groups have not learnt their lesson. Use some rage against them.";
			TimeLabel.text="02:00";
			heathDescription="40";
			coinsDescription="1200";
			TimeDescription="0:50";
			break;
		case 26:
			levelTitle.text="Nomi Dink";
			Level_InformationLable.text="You have foiled the evil plans of the creeps perfectly. Take revenge on lose vegetables now.";
			TimeLabel.text="02:00";
			heathDescription="55";
			coinsDescription="2000";
			TimeDescription="0:50";
			break;
		case 27:
			levelTitle.text="Central point";
			Level_InformationLable.text="There are more! Aim shoot, aim shoot, shoot, shoot and repeat.";
			TimeLabel.text="01:30";
			heathDescription="50";
			coinsDescription="2500";
			TimeDescription="0:45";
			break;
		case 28:
			levelTitle.text=" Big Moe Hall";
			Level_InformationLable.text="You have survived nearly all the dangers. Prepare yourself for the ultimate reward. ";
			TimeLabel.text="02:00";
			heathDescription="50";
			coinsDescription="2500";
			TimeDescription="0:40";
			break;
		case 29:
			levelTitle.text="Greenturfs";
			Level_InformationLable.text="One fierce battle against vicious veggies against their horrors and greenturfs would be the zombie territory again.";
			TimeLabel.text="02:30";
			EnemyHubLabel.text="5";
			star1_lable.text="0:50";
			star2_lable.text="1:10";
			star3_lable.text="1:45";
			break;
		case 30:
			levelTitle.text="Home";
			Level_InformationLable.text="Yippeee! The veg Kingdom has fallen to ground! ";
			TimeLabel.text="02:40";
			star1_lable.text=string.Empty;
			star2_lable.text=string.Empty;
			star3_lable.text=string.Empty;
			MrOracleImage.mainTexture = Resources.Load("MrOracleImages/boss-level_30")as Texture;
			break;
		}
		
		// Four layouts: hub levels 12, 23 and 29 show hub count, time and stars; levels 18 and 19
		// show only stars; boss levels 10, 20 and 30 show time and the oracle image; every other
		// level shows kills, time and stars.
		if (level == 12 || level == 23 || level == 29)
		{
			killsObj.SetActive(false);
			EnemyHubObj.SetActive(true);
			TimeObj.SetActive(true);
			stars_parent.SetActive(true);
			MrOraclImage.SetActive(false);
		}
		else if(level == 18 || level == 19)
		{
			killsObj.SetActive(false);
			TimeObj.SetActive(false);
			EnemyHubObj.SetActive(false);
			stars_parent.SetActive(true);
			MrOraclImage.SetActive(false);
		}
		else if(level == 10 || level == 20 || level == 30)
		{
			killsObj.SetActive(false);
			EnemyHubObj.SetActive(false);
			TimeObj.SetActive(true);
			stars_parent.SetActive(false);
			MrOraclImage.SetActive(true);
		}
		else
		{
			killsObj.SetActive(true);
			EnemyHubObj.SetActive(false);
			TimeObj.SetActive(true);
			stars_parent.SetActive(true);
			MrOraclImage.SetActive(false);
		}
		
		
		// Everything below runs only while the panel is open, either through the static flag or
		// the gamePlay_levelInfo preference being 1, and never in the World3 scene.
		if ((ItemClick.level_info)||(PlayerPrefs.GetInt("gamePlay_levelInfo")==1))
		{
			if (Application.loadedLevelName != "World3")
			{

				if (Application.loadedLevelName == "MenuPage")
				{
					// On the menu page this also sets the mission page animator bool on every
					// frame the panel is open; Cancel sets it back to false.
					PauseScr.z_time = 0;
					MessionPageAnimation.SetBool("MessionPageAnim",true);
				}
				
				// The index is level minus one, so level 1 reads entry 0, and level must be at
				// least 1 here.
				KillsLabel.text=string.Empty+total_en_count[level-1];
				// The boss levels' saved star counts are zeroed every frame before the lookup, so
				// levels 10, 20 and 30 always read 0.
				PlayerPrefs.SetInt("levelstar10",0);
				PlayerPrefs.SetInt("levelstar20",0);
				PlayerPrefs.SetInt("levelstar30",0);
				// Children 3 to 5 of stars_parent mark earned stars. A saved count of 2 turns on
				// children 3 and 4 and turns off 5, while counts outside 0 to 3 leave all three as
				// they were.
				switch(PlayerPrefs.GetInt("levelstar"+level))
				{
				case 0:
					stars_parent.transform.GetChild(3).gameObject.SetActive(false);
				stars_parent.transform.GetChild(4).gameObject.SetActive(false);
				stars_parent.transform.GetChild(5).gameObject.SetActive(false);
					break;
				case 1:
					stars_parent.transform.GetChild(3).gameObject.SetActive(true);
				stars_parent.transform.GetChild(4).gameObject.SetActive(false);
				stars_parent.transform.GetChild(5).gameObject.SetActive(false);
					break;
				case 2:
					stars_parent.transform.GetChild(3).gameObject.SetActive(true);
				stars_parent.transform.GetChild(4).gameObject.SetActive(true);
				stars_parent.transform.GetChild(5).gameObject.SetActive(false);
					break;
				case 3:
					stars_parent.transform.GetChild(3).gameObject.SetActive(true);
				stars_parent.transform.GetChild(4).gameObject.SetActive(true);
				stars_parent.transform.GetChild(5).gameObject.SetActive(true);
					break;
				}
				
				
				// The Tunzu star icon group is visible only for levels 18 and 19.
				if(level == 18 || level==19)
				{
					TunzuStarIconParent.SetActive(true);
				}
				else
				{
					TunzuStarIconParent.SetActive(false);
				}
				
				// Levels 18 and 19 use health icons and hub levels use timer icons in all three
				// slots, with their label text already set by the level switch.
				if(level == 18 || level == 19)
				{			
					star1_icon.spriteName="HealthBg";
					star2_icon.spriteName="HealthBg";
					star3_icon.spriteName="HealthBg";
				}
				else if(level == 12 || level == 23 || level == 29)
				{
					star1_icon.spriteName="timerbg";
					star2_icon.spriteName="timerbg";
					star3_icon.spriteName="timerbg";
				}	
				else if(level == 10 ||level == 20 ||level == 30 ||level == 12 ||level == 18 ||level == 19 ||level == 23 ||level == 29)
				{
					
				}
				else
				{
					// The saved string orders the criteria by letter: h for health, c for coins, t
					// for time. For level 3 with "thc", star 1 shows 0:30 with a timer icon, star
					// 2 shows 50 with a health icon and star 3 shows 800 with a coins icon.
					string str=PlayerPrefs.GetString("level"+level);
					if(str!=null)
					{
						switch(str)
						{
						case "hct":
							star1_lable.text=heathDescription;
							star2_lable.text=coinsDescription;
							star3_lable.text=TimeDescription;
							star1_icon.spriteName="HealthBg";
							star2_icon.spriteName="coinsbg";
							star3_icon.spriteName="timerbg";
							break;
						case "htc":
							star1_lable.text=heathDescription;
							star2_lable.text=TimeDescription;
							star3_lable.text=coinsDescription;
							star1_icon.spriteName="HealthBg";
							star2_icon.spriteName="timerbg";
							star3_icon.spriteName="coinsbg";
							break;
						case "cth":
							star1_lable.text=coinsDescription;
							star2_lable.text=TimeDescription;
							star3_lable.text=heathDescription;
							star1_icon.spriteName="coinsbg";
							star2_icon.spriteName="timerbg";
							star3_icon.spriteName="HealthBg";
							break;
						case "thc":
							star1_lable.text=TimeDescription;
							star2_lable.text=heathDescription;
							star3_lable.text=coinsDescription;
							star1_icon.spriteName="timerbg";
							star2_icon.spriteName="HealthBg";
							star3_icon.spriteName="coinsbg";
							break;
						case "tch":
							star1_lable.text=TimeDescription;
							star2_lable.text=coinsDescription;
							star3_lable.text=heathDescription;
							star1_icon.spriteName="timerbg";
							star2_icon.spriteName="coinsbg";
							star3_icon.spriteName="HealthBg";
							break;
						case "cht":
							star1_icon.spriteName="coinsbg";
							star2_icon.spriteName="HealthBg";
							star3_icon.spriteName="timerbg";
							star1_lable.text=coinsDescription;
							star2_lable.text=heathDescription;
							star3_lable.text=TimeDescription;
							break;
						// Any other string falls back to the health, coins, time order, the same
						// as the null branch below.
						default:
							star1_lable.text=heathDescription;
							star2_lable.text=coinsDescription;
							star3_lable.text=TimeDescription;
							star1_icon.spriteName="HealthBg";
							star2_icon.spriteName="coinsbg";
							star3_icon.spriteName="timerbg";
							break;
						}
					}
					else
					{
						star1_lable.text=heathDescription;
						star2_lable.text=coinsDescription;
						star3_lable.text=TimeDescription;
						star1_icon.spriteName="HealthBg";
						star2_icon.spriteName="coinsbg";
						star3_icon.spriteName="timerbg";
					}
				}
			}
	
		}
	}
	/// <summary>
	/// Confirm action: it clears BackToHome and the reopen preference, sets the enemy intro
	/// preference for the level, and on the menu page starts loading the chosen world.
	/// </summary>
	public void ok()
	{
		MenuPage_Script.BackToHome=0;
		PlayerPrefs.SetInt("gamePlay_levelInfo",0);
		
		// For the listed levels, enemy_intro becomes 1 only when Tutorial is 1 and is otherwise
		// left unchanged, while every other level sets it to 0.
		if(level == 1 ||level == 2 ||level == 5 ||level == 8 ||level == 9 ||level == 10 ||
		   level == 11 ||level == 12 ||level == 13 ||level == 17 ||level == 16 ||level == 18 ||level == 19 ||
		   level == 20 ||level == 21 ||level == 23 ||level == 29 ||level == 30)
		{
			if(PlayerPrefs.GetInt("Tutorial") == 1 )
			{
				PlayerPrefs.SetInt("enemy_intro",1);
			}
		}
		else
		{
			PlayerPrefs.SetInt("enemy_intro",0);
		}
		if(Application.loadedLevelName == "MenuPage")
		{
			// World values 1, 2 and 4 map to scenes, and any other value loads nothing. With
			// hasPro 1 the target name is saved under Load and the Loading scene opens, otherwise
			// InitiateShader.Fade is called with black and the target scene name.
			switch(PlayerPrefs.GetInt("World"))
			{
			case 1:
			{
				if(hasPro==1)
				{
					PlayerPrefs.SetString("Load","World1");
					Application.LoadLevel("Loading");
				}
				else
				{
					InitiateShader.Fade(Application.loadedLevelName,Color.black,1f,"World1");
				}
				break;
			}
			case 2:
			{
				if(hasPro==1)
				{
					PlayerPrefs.SetString("Load","World2");
					Application.LoadLevel("Loading");
				}
				else
				{
					InitiateShader.Fade(Application.loadedLevelName,Color.black,1f,"World2_BKP");
				}
				break;
			}
			case 4:
			{
				if(hasPro==1)
				{
					PlayerPrefs.SetString("Load","World3_Levels");
					Application.LoadLevel("Loading");
				}
				else
				{
					InitiateShader.Fade(Application.loadedLevelName,Color.black,1f,"World3_Levels");
				}
				break;
			}
			}
		}
		// In World1 and World2_BKP the component is disabled, so Update stops redrawing the panel.
		if(Application.loadedLevelName == "World1" ||Application.loadedLevelName == "World2_BKP")
		{
			this.enabled=false;
		}
		// Uses the collider found in Start; both ok and Cancel re-enable it.
		BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled=true;
		
		
	}	
	/// <summary>
	/// Clearing the static flag stops Update's detail filling unless the gamePlay_levelInfo
	/// preference is still 1. BackToHome is set to 1 here where ok sets it to 0.
	/// </summary>
	public void Cancel()
	{
		ItemClick.level_info = false;
		MenuPage_Script.level_selection_pressed=true;
		MenuPage_Script.BackToHome=1;
		MessionPageAnimation.SetBool("MessionPageAnim",false);
		BoxColliderForMultiTouch.GetComponent<BoxCollider>().enabled=true;
	}
	
}
