/*
 * Sets up and switches the player's equipped weapon and look, runs the timed laser power-up, and
 * flashes the body red while En_Attack is true. Awake reads PlayerPrefs to pick the costume
 * texture, the upgrade children, whether the laser button shows and the saved weapon. Start then
 * forces the single pistol in world 3, publishes the instance, resets shared statics and picks the
 * control scheme. Each weapon switch follows one pattern: set one gun flag, enable one model's
 * renderer (two for the dual pistols) and swap in a fresh animator controller loaded from
 * Resources. The laser moves through laser_start, start_laser, the Update countdown, laser_over
 * and Reset_Gun, in that order across frames.
 */
using UnityEngine;
using System.Collections.Generic;

public class active_check : MonoBehaviour {
	
	/// <summary>
	/// Static weapon flags read by other code; each weapon switch in this class sets one of them
	/// true, but which flag goes with which model differs between the loading, pickup and reset
	/// paths.
	/// </summary>
	public static bool gun0;
	public static bool gun1;
	public static bool gun2;
	public static bool gun3;
	public static bool gun4;
	/// <summary>
	/// Static pickup flags; in this class only the dual and photon pickups in OnTriggerEnter set
	/// them.
	/// </summary>
	public static bool Dual_pistole;
	public static bool Single_gun;
	public static bool photon_pistole;
	public static bool blaster_pistol;
	public static bool Laser_pistole;
	public static bool start_shoot;
	/// <summary>
	/// While true, Update runs the red-and-back fade; Update clears it once the body is white
	/// again, and Start clears it on load.
	/// </summary>
	public static bool En_Attack;
	/// <summary>
	/// Set in Update on level 4 one kill short of the spawn point's pl_num; only Start clears it.
	/// </summary>
	public static bool en_hub_dest;

	public GUIText anim_text;
	public Enemy_spwn_point en_spawn;
	public GameObject body;
	public GameObject head;
	public GameObject gun;
	public GameObject _gun1;
	public GameObject bull_pool;
	public GameObject laser_gun;
	public GameObject photon_gun;
	public GameObject dual_pistol2;
	public GameObject single_pistol;
	public GameObject dual_pistol;
	public GameObject blaster_gun;
	
	public GameObject car1;
	public GameObject car2;
	public GameObject fire;
	public GameObject dual_stick;
	public GameObject playerDemo;
	public GameObject _gameState;
	public GameObject Player;
	public GameObject Arrow;
	public GameObject Laser_Ray;
	public Ray_cast ray_scr;
	public GameObject[] v_body;
	public float en_sp_timer;
	public List<GameObject> level_10coll;
	public GameObject[] guns;
	public int world;
	public int level;
	public int Gun_No;
	public bool strt_timer;
	public bool atv;
	/// <summary>
	/// b true means the flash is heading to red, a marks the return half; Awake starts them as b
	/// true and a false.
	/// </summary>
	public bool a;
	public bool b;
	public bool test;
	public float st_timer;
	public float timer;
	/// <summary>
	/// Colour fade rate; Start sets it to 60 and overrides any Inspector value.
	/// </summary>
	public float lerp_speed;
	public shoot fire_shoot;
	public GameObject fire_border;
	
	public GameObject single_stick;
	public GameObject Dual_Stick;
	public GameObject Upgrades_parent;
	public GameObject[] Level_Areas; 
	public GameObject zombiePlayer;
	public UISprite laser_Outerring;
	public UISprite laser_button;
	
	public Animator player_anim;
	
	/// <summary>
	/// Laser power-up handshake: laser_start asks Update to begin, laser_over tells the next Update
	/// to restore the saved weapon, laser_used records that the laser has been spent.
	/// </summary>
	public static bool laser_over;
	public static bool laser_start;
	public static bool laser_used;
	
	public bool ispistol;
	public bool isdefult;
	public bool isphoton;
	public bool islazer;
	/// <summary>
	/// True while the laser power-up is counting down, including while it is paused.
	/// </summary>
	public bool laz_timer;
	/// <summary>
	/// Set when the laser runs out, so laser_start cannot start it again for this object.
	/// </summary>
	public bool laser_once;
	
	public float health;
	public float PistolTimer;
	public float LazerTimer;
	public float PhotonTimer;
	/// <summary>
	/// Seconds of laser used, from 0 up to 5; set back to 0 when the laser runs out.
	/// </summary>
	public float laser_timer;
		
	public Texture2D ZNormal;
	public Texture2D ZcowBoy;
	public Texture2D ZModern_looks;
	public Texture2D ZCrimpson;
	public Texture2D ZIllusionist;
	public Texture2D ZSoldier;
	
	public Color a_col;
	public Color b_col;
	
	/// <summary>
	/// Assigned in Start, not Awake, so it refers to this object only from Start on.
	/// </summary>
	public static active_check instance;
	
	public AudioSource _laser_sound;

	/// <summary>
	/// Runs before Start. It reads saved choices from PlayerPrefs, finds the weapon and body
	/// objects by tag, and equips the saved weapon in every world but 3, which Start handles.
	/// </summary>
	void Awake(){
			
			laser_used = false;
			
			laser_button = GameObject.Find("laserButt").GetComponent <UISprite>();
			Instantiate(Resources.Load("Noti_Pref"), transform.position, transform.rotation);
			laser_Outerring = GameObject.Find("oterring").GetComponent <UISprite>();
			
			
			// The laser button shows only when the laser is bought (weapen_purchased3 is 1), the
			// world is not 3 and the level is not 10, 20 or 30. For example, world 2 level 20
			// hides it even when it is bought.
			if(PlayerPrefs.GetInt("World") != 3 && PlayerPrefs.GetInt("level") != 10 && PlayerPrefs.GetInt("level") != 20 && PlayerPrefs.GetInt("level") != 30){
				
				if(PlayerPrefs.GetInt("weapen_purchased3") == 1){
				
					laser_button.gameObject.SetActive(true);
				}
				else{
					laser_button.gameObject.SetActive(false);
				}
			}
			else{
				
				laser_button.gameObject.SetActive(false);
			}
			
			
			// Puts the flash on its red-bound half and sets its two colours.
			b = true;
	 		a = false;
			a_col = Color.white;
			b_col = Color.red;
			
			Laser_Ray = GameObject.Find("Laser_Ray");
			
			// The renderers of these objects are used below without checks, so each tag needs an
			// object in the scene. dual_pistol2 comes from the single_pistol tag and single_pistol
			// from single_pistol1.
			body = GameObject.FindGameObjectWithTag("body");
			blaster_gun = GameObject.FindGameObjectWithTag("blaster_gun");
			laser_gun = GameObject.FindGameObjectWithTag("laser_gun");
			single_pistol = GameObject.FindGameObjectWithTag("single_pistol1");
			dual_pistol2 = GameObject.FindGameObjectWithTag("single_pistol");
			dual_pistol = GameObject.FindGameObjectWithTag("dual_pistol");
			photon_gun = GameObject.FindGameObjectWithTag("photon_gun");
			zombiePlayer = GameObject.FindGameObjectWithTag("zombiePlayer");
			 
			player_anim = zombiePlayer.gameObject.GetComponent<Animator>();
			
			// Hidden only after the Find above, because GameObject.Find skips inactive objects.
			Laser_Ray.SetActive(false);
			
			// Costume keys are checked from 5 to 9, and the first one set to 1 wins; if none is
			// set, ZNormal is used. Only the ZIllusionist costume also turns on child 5 of
			// Upgrades_parent.
			if(PlayerPrefs.GetInt("upgrade_Costoom_Equip5") == 1 ){
				
				body.GetComponent<Renderer>().material.mainTexture = ZcowBoy; 
			}
			else if (PlayerPrefs.GetInt("upgrade_Costoom_Equip6") == 1 ){
				
				body.GetComponent<Renderer>().material.mainTexture = ZSoldier; 
				
			}
			else if (PlayerPrefs.GetInt("upgrade_Costoom_Equip7") == 1 ){
				
				body.GetComponent<Renderer>().material.mainTexture = ZModern_looks; 
			}
			else if (PlayerPrefs.GetInt("upgrade_Costoom_Equip8") == 1 ){
				
				body.GetComponent<Renderer>().material.mainTexture = ZCrimpson; 
			}
			else if (PlayerPrefs.GetInt("upgrade_Costoom_Equip9") == 1 ){
				
				body.GetComponent<Renderer>().material.mainTexture = ZIllusionist; 
				Upgrades_parent.transform.GetChild(5).gameObject.SetActive(true);
			}
			else{
				
				body.GetComponent<Renderer>().material.mainTexture = ZNormal; 
			}
			
			// Children 0 to 4 of Upgrades_parent follow upgrade_Equip0 to upgrade_Equip4, so it
			// needs at least five children, and six when costume 9 is worn.
			for(int i = 0; i <= 4 ; i++){
				
				if(PlayerPrefs.GetInt("upgrade_Equip" + i) == 1 ){
					
					Upgrades_parent.transform.GetChild(i).gameObject.SetActive(true);	
				}
				else{
					Upgrades_parent.transform.GetChild(i).gameObject.SetActive(false);	
				}
			}
			
			
			// Saved weapon priority here is blaster (Weapen_Equip2), then laser (3), then photon
			// (1), then the dual pistols. Reset_Gun checks 1, 2, 3 instead, so with more than one
			// key set the two can pick different guns.
			if(PlayerPrefs.GetInt("Weapen_Equip2") == 1 && PlayerPrefs.GetInt("World") != 3){
				
				gun4 = false;
				gun3 = false;
				gun1 = false;
				gun0 = false;
				gun2 = true;
				
				blaster_gun.GetComponent<Renderer>().enabled = true;
				laser_gun.GetComponent<Renderer>().enabled = false;
				dual_pistol.GetComponent<Renderer>().enabled = false;
				photon_gun.GetComponent<Renderer>().enabled = false;
				dual_pistol2.GetComponent<Renderer>().enabled = false;
				single_pistol.GetComponent<Renderer>().enabled = false;
				
				// Each switch instantiates a fresh copy of the controller and replaces the
				// animator's current one.
				RuntimeAnimatorController Controller = Instantiate(Resources.Load("ZBlaster_Gun")) as RuntimeAnimatorController;
			 	player_anim.runtimeAnimatorController = Controller;
				
			}
			else if(PlayerPrefs.GetInt("Weapen_Equip3") == 1 && PlayerPrefs.GetInt("World") != 3){
				
				gun4 = false;
				gun2 = false;
				gun1 = false;
				gun0 = false;
				gun3 = true;
				
				blaster_gun.GetComponent<Renderer>().enabled = false;
				laser_gun.GetComponent<Renderer>().enabled = true;
				dual_pistol.GetComponent<Renderer>().enabled = false;
				photon_gun.GetComponent<Renderer>().enabled = false;
				dual_pistol2.GetComponent<Renderer>().enabled = false;
				single_pistol.GetComponent<Renderer>().enabled = false;
				
				RuntimeAnimatorController Controller = Instantiate(Resources.Load("ZLaser_Gun")) as RuntimeAnimatorController;
			 	player_anim.runtimeAnimatorController = Controller;
			}
			else if(PlayerPrefs.GetInt("Weapen_Equip1") == 1 && PlayerPrefs.GetInt("World") != 3){
				
				gun3 = false;
				gun2 = false;
				gun1 = false;
				gun0 = false;
				gun4 = true;
				laser_used = false;
				blaster_gun.GetComponent<Renderer>().enabled = false;
				laser_gun.GetComponent<Renderer>().enabled = false;
				dual_pistol.GetComponent<Renderer>().enabled = false;
				photon_gun.GetComponent<Renderer>().enabled = true;
				dual_pistol2.GetComponent<Renderer>().enabled = false;
				single_pistol.GetComponent<Renderer>().enabled = false;
				
				RuntimeAnimatorController Controller = Instantiate(Resources.Load("ZSide_Gun")) as RuntimeAnimatorController;
			 	player_anim.runtimeAnimatorController = Controller;
			}
			else if(PlayerPrefs.GetInt("World") != 3){
				gun4 = false;
				gun3 = false;
				gun2 = false;
				gun1 = false;
				gun0 = true;
				isdefult = true;
				blaster_gun.GetComponent<Renderer>().enabled = false;
				laser_gun.GetComponent<Renderer>().enabled = false;
				dual_pistol.GetComponent<Renderer>().enabled = true;
				photon_gun.GetComponent<Renderer>().enabled = false;
				dual_pistol2.GetComponent<Renderer>().enabled = true;
				single_pistol.GetComponent<Renderer>().enabled = false;
				
				RuntimeAnimatorController Controller = Instantiate(Resources.Load("ZDual_Pistol")) as RuntimeAnimatorController;
			 	player_anim.runtimeAnimatorController = Controller;
			}
			
			
			
		
		
	}

	// Use this for initialization
	void Start () {
		
			// Runs after every Awake. The world 3 block conflicts with nothing set there, because
			// all of Awake's weapon branches skip world 3.
			instance = this;
			En_Attack = false;
			lerp_speed = 60f;
			
			// World 3 always gets the single pistol and its controller, whatever is saved.
			if(PlayerPrefs.GetInt("World") == 3){
			
				gun4 = false;
				gun3 = false;
				gun2 = false;
				gun0 = false;
				gun1 = true;
				
				blaster_gun.GetComponent<Renderer>().enabled = false;
				laser_gun.GetComponent<Renderer>().enabled = false;
				dual_pistol.GetComponent<Renderer>().enabled = false;
				photon_gun.GetComponent<Renderer>().enabled = false;
				dual_pistol2.GetComponent<Renderer>().enabled = false;
				single_pistol.GetComponent<Renderer>().enabled = true;
				
				RuntimeAnimatorController Controller = Instantiate(Resources.Load("ZSingle_Pistol")) as RuntimeAnimatorController;
			 	player_anim.runtimeAnimatorController = Controller;
				
			}
			
			
			
		 	
			
			// These are static and keep their values across scene loads, so they are reset on each
			// load.
			laser_over = false;
			laser_start = false;
	 		en_hub_dest = false;
	 		fire = GameObject.Find("Fire");
			if (PlayerPrefs.GetInt("level") == 4 && PlayerPrefs.GetInt("World") == 1) {
			}
			
			
			// en_spawn and ray_scr feed the level 4 kill check in Update.
			en_spawn = GameObject.Find("EnemySpawn").GetComponent<Enemy_spwn_point>();
			
			Player = GameObject.FindGameObjectWithTag("Player");
			ray_scr = Player.GetComponent<Ray_cast>();
			
			// The object must be active when this Find runs, since GameObject.Find skips inactive
			// objects; it and its Bullet_Pool script are then switched on.
			bull_pool = GameObject.Find("GunCube3");
			bull_pool.SetActive(true);
			
			bull_pool.GetComponent <Bullet_Pool>().enabled = true;
			
			
			playerDemo = GameObject.FindGameObjectWithTag("playerDemo");
			
			
			// The menu's Dual_Stick choice only toggles the dual-stick script and its on-screen
			// stick. The RPG character and game scripts are enabled either way.
			if(MenuPage_Script.Dual_Stick){
				
				playerDemo.GetComponent<DemoDualStickShooterCharaCS>().enabled = true;
				dual_stick.SetActive(true);
				playerDemo.GetComponent<DemoRpgCharaCS>().enabled = true;
				_gameState.GetComponent<DemoRpgGameCS>().enabled = true;
			}
			else{
				playerDemo.GetComponent<DemoDualStickShooterCharaCS>().enabled = false;
				dual_stick.SetActive(false);
				playerDemo.GetComponent<DemoRpgCharaCS>().enabled = true;
				_gameState.GetComponent<DemoRpgGameCS>().enabled = true;
			}
		
	}
	
	// Update is called once per frame
	void Update () {
		
			// laser_over is set at the end of the countdown branch below, so the saved weapon
			// comes back on the frame after the laser runs out.
			if(laser_over){
					
					Reset_Gun();
					laser_over = false;
				}
			
			// laser_once blocks a second start once the first laser has ended. While the game is
			// paused, the request waits in laser_start.
			if(!PauseScr.PausePressed && laser_start && !laser_once){
				
				start_laser();
				laz_timer = true;
				laser_start = false;
			
			}
			 
			 
			// The laser counts down only during live play: not dead, not timed out, not finished,
			// not exiting, not paused and with z_time at 1. In any other state its sound stops but
			// laz_timer stays set, so the countdown resumes where it left off.
			if(!Ray_cast.dead && !Ray_cast.TimeUp && !Ray_cast.Weldone && !gamePlayGui_Script.instance.ExitLevelPressed){
				
				if(!PauseScr.PausePressed && PauseScr.z_time == 1){
					
				if(laz_timer){
					
					if(!Laser_Ray.activeInHierarchy){
						
						Laser_Ray.SetActive(true);
					}
					
					if(laser_timer < 5){
						
						
						if(!_laser_sound.isPlaying && PlayerPrefs.GetInt("sfx_pressed") == 0){
							
							_laser_sound.Play();
						}
						
						laser_timer += Time.deltaTime;
						// Draining 0.2 of fill per second empties a full ring in the same 5
						// seconds the timer allows; for example, 2.5 s in leaves 0.5.
						laser_Outerring.fillAmount -= 0.2f*Time.deltaTime;
					}
					else{
						_laser_sound.Stop();
						laz_timer = false;
						laser_over = true;
						laser_start = false;
						laser_once = true;
	
						laser_timer = 0f;  
						Laser_Ray.SetActive(false);
						laser_button.enabled = false;
					}
					
				}
				
			}
			else{
				
				_laser_sound.Stop();
			}
			}
			else{
				
				_laser_sound.Stop();
			}
			
			// Touch sticks are switched off when play is frozen (z_time 0), over or not yet
			// started. In the tutorial they are left as they are. Otherwise both are enabled again
			// on every frame.
			if(PauseScr.z_time == 0 || Ray_cast.dead || Ray_cast.TimeUp || Ray_cast.Weldone || !Timer_Player.start_game){
				if(!gamePlayGui_Script.Tutorial){
					single_stick.GetComponent<TouchController>().DisableController();
					Dual_Stick.GetComponent<TouchController>().DisableController();
				}
			}
			else{
				single_stick.GetComponent<TouchController>().EnableController();
				Dual_Stick.GetComponent<TouchController>().EnableController();
			}
			
			// On level 4 outside world 3, the flag is set once kills reach one less than the spawn
			// point's pl_num, for example 19 of 20, and it stays set until the next Start.
			if( Ray_cast.levell == 4 && Ray_cast.world != 3 && ray_scr.kills == en_spawn.pl_num -1 ){
				en_hub_dest = true;
			}
	
			// Fades red and back to white, each frame from the body's current colour. With
			// lerp_speed 60, any frame with deltaTime at or above about 0.017 s reaches the target
			// at once, faster frames close in on it; the color match is what ends each half of
			// the fade.
			if(En_Attack  == true){
				{
					// b picks the half: toward b_col (red) while true, and back toward a_col
					// (white) after the flip.
					if(b == true){
						
						if(body.GetComponent<Renderer>().material.color != b_col){
							body.GetComponent<Renderer>().material.color = Color.Lerp(body.GetComponent<Renderer>().material.color, b_col, lerp_speed * Time.deltaTime);
						}
						else{
							b = false;
							a = true;
							}
					}
			
					else{
						
						if(body.GetComponent<Renderer>().material.color == a_col){
							b = true;
							a = false;
							// Clearing En_Attack stops the fade; b and a are already set for the
							// next flash.
							En_Attack = false;
						}
						else{
							body.GetComponent<Renderer>().material.color = Color.Lerp(body.GetComponent<Renderer>().material.color,a_col,lerp_speed * Time.deltaTime);
					
						}
			
					}
				}
			}
	}
	
	/// <summary>
	/// Shows the laser model, loads its controller and turns the ray on. Update calls it for the
	/// power-up, and Reset_Gun calls it for a saved laser gun, after which Reset_Gun hides the ray
	/// again.
	/// </summary>
	public void start_laser(){
		
			gun3 = false;
			gun4 = false;
			gun1 = false;
			gun0 = false;
			gun2 = true;
			
			blaster_gun.GetComponent<Renderer>().enabled = false;
			laser_gun.GetComponent<Renderer>().enabled = true;
			dual_pistol.GetComponent<Renderer>().enabled = false;
			photon_gun.GetComponent<Renderer>().enabled = false;
			dual_pistol2.GetComponent<Renderer>().enabled = false;
			single_pistol.GetComponent<Renderer>().enabled = false;
			
			RuntimeAnimatorController Controller = Instantiate(Resources.Load("ZLaser_Gun")) as RuntimeAnimatorController;
			 player_anim.runtimeAnimatorController = Controller;
			 Laser_Ray.SetActive(true);
	}

	
	/// <summary>
	/// Restores the weapon saved in PlayerPrefs once the laser ends and hides the button for good.
	/// The photon branch sets gun2 here but gun4 on load, the blaster branch sets gun3 here but gun2
	/// on load, and the laser branch (through start_laser) sets gun2 here but gun3 on load.
	/// </summary>
	public void Reset_Gun(){
		
		// Marks the power-up as spent and hides the whole button object, not just the sprite that
		// Update disabled.
		laser_used = true;
		
		laser_button.gameObject.SetActive(false);
		
		// The world comes from Ray_cast.world here, not the World pref that Awake reads. In world
		// 3 no branch runs, so whatever gun is equipped at that moment stays.
		if(PlayerPrefs.GetInt("Weapen_Equip1") == 1 && Ray_cast.world != 3){
			
			
				gun4 = false;
				gun3 = false;
				gun1 = false;
				gun0 = false;
				gun2 = true;
		
				
				blaster_gun.GetComponent<Renderer>().enabled = false;
				laser_gun.GetComponent<Renderer>().enabled = false;
				dual_pistol.GetComponent<Renderer>().enabled = false;
				photon_gun.GetComponent<Renderer>().enabled = true;
				dual_pistol2.GetComponent<Renderer>().enabled = false;
				single_pistol.GetComponent<Renderer>().enabled = false;
				
				RuntimeAnimatorController Controller = Instantiate(Resources.Load("ZSide_Gun")) as RuntimeAnimatorController;
			 	player_anim.runtimeAnimatorController = Controller;
		}
		else if(PlayerPrefs.GetInt("Weapen_Equip2") == 1 && Ray_cast.world != 3){
	
			
				gun4 = false;
				gun2 = false;
				gun1 = false;
				gun0 = false;
				gun3 = true;
		
				
				blaster_gun.GetComponent<Renderer>().enabled = true;
				laser_gun.GetComponent<Renderer>().enabled = false;
				dual_pistol.GetComponent<Renderer>().enabled = false;
				photon_gun.GetComponent<Renderer>().enabled = false;
				dual_pistol2.GetComponent<Renderer>().enabled = false;
				single_pistol.GetComponent<Renderer>().enabled = false;
				
				RuntimeAnimatorController Controller = Instantiate(Resources.Load("ZBlaster_Gun")) as RuntimeAnimatorController;
			 	player_anim.runtimeAnimatorController = Controller;
		}
		else if(PlayerPrefs.GetInt("Weapen_Equip3") == 1 && Ray_cast.world != 3){
			
				// The saved laser gun: the laser's model and controller, without the power-up's ray.
				start_laser();
				Laser_Ray.SetActive(false);
		}
		 else if(Ray_cast.world != 3){
					gun3 = false;
					gun2 = false;
					gun1 = false;
					gun0 = true;
					isdefult = true;
					
					blaster_gun.GetComponent<Renderer>().enabled = false;
					laser_gun.GetComponent<Renderer>().enabled = false;
					dual_pistol.GetComponent<Renderer>().enabled = true;
					photon_gun.GetComponent<Renderer>().enabled = false;
					dual_pistol2.GetComponent<Renderer>().enabled = true;
					single_pistol.GetComponent<Renderer>().enabled = false;
					
				RuntimeAnimatorController Controller = Instantiate(Resources.Load("ZDual_Pistol")) as RuntimeAnimatorController;
			 	player_anim.runtimeAnimatorController = Controller;
			}
			 
			
	}
	
	/// <summary>
	/// Weapon pickups by tag. Each plays this object's AudioSource when sfx_pressed is 0, equips
	/// the matching gun the same way the loading code does, and deactivates the pickup so it cannot
	/// trigger again. A collider has one tag, so at most one branch runs.
	/// </summary>
	void OnTriggerEnter(Collider col)
   {
       if (col.gameObject.tag == "gun_dual_left")
       {
           if (PlayerPrefs.GetInt("sfx_pressed") == 0)
			 GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			Dual_pistole = true;
			Single_gun = false;
			photon_pistole = false;
			blaster_pistol = false;
			Laser_pistole = false;
			gun4 = false;
			gun3 = false;
			gun2 = false;
			gun1 = false;
			gun0 = true;
			isdefult = true;
			
			blaster_gun.GetComponent<Renderer>().enabled = false;
			laser_gun.GetComponent<Renderer>().enabled = false;
			dual_pistol.GetComponent<Renderer>().enabled = true;
			photon_gun.GetComponent<Renderer>().enabled = false;
			dual_pistol2.GetComponent<Renderer>().enabled = true;
			single_pistol.GetComponent<Renderer>().enabled = false;
			
			RuntimeAnimatorController Controller = Instantiate(Resources.Load("ZDual_Pistol")) as RuntimeAnimatorController;
		 player_anim.runtimeAnimatorController = Controller;
			col.gameObject.SetActive(false);
       }	
	   if (col.gameObject.tag == "Gun_photon")
       {
			isphoton = true;
		 if (PlayerPrefs.GetInt("sfx_pressed") == 0)
			 GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			Dual_pistole = false;
			Single_gun = false;
			photon_pistole = true;
			blaster_pistol = false;
			Laser_pistole = false;
			gun4 = false;
			gun3 = false;
			gun1 = false;
			gun0 = false;
			gun2 = true;
		
			
			blaster_gun.GetComponent<Renderer>().enabled = false;
			laser_gun.GetComponent<Renderer>().enabled = false;
			dual_pistol.GetComponent<Renderer>().enabled = false;
			photon_gun.GetComponent<Renderer>().enabled = true;
			dual_pistol2.GetComponent<Renderer>().enabled = false;
			single_pistol.GetComponent<Renderer>().enabled = false;
			
			RuntimeAnimatorController Controller = Instantiate(Resources.Load("ZSide_Gun")) as RuntimeAnimatorController;
		 player_anim.runtimeAnimatorController = Controller;
			
			col.gameObject.SetActive(false);
       }	
		   // Gun_rotate equips the blaster model but leaves the pickup flags such as Dual_pistole
		   // unchanged.
		   if (col.gameObject.tag == "Gun_rotate")
       {
			if (PlayerPrefs.GetInt("sfx_pressed") == 0)
			 GetComponent<AudioSource>().GetComponent<AudioSource>().Play();
			gun4 = false;
			gun2 = false;
			gun1 = false;
			gun0 = false;
			gun3 = true;
		
			
			blaster_gun.GetComponent<Renderer>().enabled = true;
			laser_gun.GetComponent<Renderer>().enabled = false;
			dual_pistol.GetComponent<Renderer>().enabled = false;
			photon_gun.GetComponent<Renderer>().enabled = false;
			dual_pistol2.GetComponent<Renderer>().enabled = false;
			single_pistol.GetComponent<Renderer>().enabled = false;
			
			RuntimeAnimatorController Controller = Instantiate(Resources.Load("ZBlaster_Gun")) as RuntimeAnimatorController;
		 player_anim.runtimeAnimatorController = Controller;
			
			col.gameObject.SetActive(false);
       }
   }
}
