/*
 * Builds pools of player bullets in Awake from prefabs held by Particle_PlaceHolder1, and fires
 * them from GunCube3 in Update. Outside world 3, one gun is chosen from the Weapen_Equip
 * PlayerPrefs flags, and pool_obj copies of its bullet fill bullet_list1. In world 3, pool_obj
 * copies of each of the four bullet types go into four separate lists. Update copies Bullet_Count
 * into the static used_bullets and fires a free bullet whenever a fire flag is set and sp_timer
 * has elapsed. It also hides every muzzle flash when not shooting, during the intro camera, or
 * while tut_flash is set.
 */
using UnityEngine;
using System.Collections.Generic;

/*
 This is an important script as regards to bullet spawning. Basically this script stores a pool of bullet list and spawns them
when the player presses the fire button.

 */

public class Bullet_Pool : MonoBehaviour {

	public int pool_obj;
	public int count;
	public int i,j,k;
	public int gun;
	
	public float x;
	public float y;
	public float z;
	public float timerr;
	public float sp_timer;
	public float au_timer;
	public float du_time1;
	public GameObject bullet;
	public GameObject bullet1;
	public GameObject bullet2;
	public GameObject bullet3;
	public GameObject bullet4;
	public GameObject photon_bullet;
	public GameObject base_light;
	public GameObject Dualmuzzle_flash1;
	public GameObject Dualmuzzle_flash2;
	public GameObject muzzle_flash_blaster;
	public GameObject muzzle_pistol;
	public GameObject muzzle_photon;

	public bool once = false;
	public bool shoot; 
	public bool first_pistol;
	public bool second_pistol;
	public bool ZDReloadGun;
	public bool play_shoot;
	public bool shootAudio_timer;
	public bool startDU_timer;

	public Transform gun_cube;
	public Transform base_light_pos;
	public GameObject ZombiePlayer;

	public GameObject photon_bulletPos;
	public GameObject bullet_pos1;
	public GameObject bullet_pos2;
	public GameObject bullet_pos3;
	public GameObject dual_pistolPos;
	public GameObject dual_pistolPos2;
	public GameObject single_pistol_pos;

	public List<GameObject> bullet_list1 = new List<GameObject>();
	public List<GameObject> bullet_list2 = new List<GameObject>();
	public List<GameObject> bullet_list3 = new List<GameObject>();
	public List<GameObject> bullet_list4 = new List<GameObject>();

	public int Bullet_Count;
	public int Bullet_Count2;
	public static int tot_bullets;
	public static int used_bullets;

	public Animator player_anim;

	public AudioSource Bullet_sound;
	public AudioSource Phoan_chaos_bullet_sound;
	public AudioSource zombie_sound_while_shooting;
	public AudioSource blaster_gun_bullet_sound;

	private int zombie_sound_delay = 0;

	public static bool tut_flash = false;
	public Particles_PlaceHolder particles;

	void Awake(){

		particles = GameObject.Find ("Particle_PlaceHolder1").GetComponent<Particles_PlaceHolder> ();
		
		ZombiePlayer = GameObject.FindGameObjectWithTag ("zombiePlayer");
		player_anim = ZombiePlayer.GetComponent<Animator> ();
		shoot = false;
		
		gun_cube = GameObject.Find ("GunCube3").transform;
		
		Bullet_Count = 50;
				
		// The flags are checked in order and the first one set wins; for example Weapen_Equip1 = 0
		// and Weapen_Equip2 = 1 gives gun 3, and no flag set gives gun 1.
		if (PlayerPrefs.GetInt ("World") != 3) {
			
			if (PlayerPrefs.GetInt ("Weapen_Equip1") == 1) {
				gun = 2;
				Bullet_Count = 50;
			}else if(PlayerPrefs.GetInt ("Weapen_Equip2") == 1) {
				gun = 3;
				Bullet_Count = 50;
			}else if (PlayerPrefs.GetInt ("Weapen_Equip3") == 1) {
				gun = 4;
				Bullet_Count = 50;
			}else {
				gun = 1;
				Bullet_Count = 50;
			}
			
			switch (gun) {
				
			case 1:
				bullet1 = particles.DualP_Bullet;
				bullet = bullet1;
				break;
				
			case 2:
				bullet2 = particles.Photon_Bullet;
				bullet = bullet2;
				break;
				
			case 3:
				bullet3 = particles.Blaster_Bullet;
				// Only the blaster case assigns pool_obj. The other guns keep pool_obj's
				// serialized value, and a value of 0 leaves bullet_list1 empty, so Update never
				// finds a bullet to fire.
				pool_obj = 9;
				bullet = bullet3;
				break;
				
			case 4:
				bullet4 = particles.SingleP_Bullet;
				bullet = bullet4;
				break;
				
			default:
				break;
			}
			
			count = 0;
			while( count < pool_obj ){
				
				// The x, y, z offsets only affect where idle clones sit; firing moves each bullet
				// to gun_cube anyway.
				GameObject _bullet = (GameObject)Instantiate (bullet, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), transform.rotation);
				_bullet.SetActive (false);
				bullet_list1.Add (_bullet);
				count++;
			}
		} else {		
			
			bullet1 = particles.DualP_Bullet;
			bullet2 = particles.Photon_Bullet;
			bullet3 = particles.Blaster_Bullet;
			bullet4 = particles.SingleP_Bullet;
			
			count = 0;
			
			// Each pass adds one clone of every type, so all four lists end with pool_obj entries.
			while( count < pool_obj ){
				
				
				
				GameObject _bullet = (GameObject)Instantiate (bullet1, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), transform.rotation);
				_bullet.SetActive (false);
				bullet_list1.Add (_bullet);
				
				
				GameObject _bullet1 = (GameObject)Instantiate (bullet2, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), transform.rotation);
				_bullet1.SetActive (false);
				bullet_list2.Add (_bullet1);
				
				
				GameObject _bullet2 = (GameObject)Instantiate (bullet3, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), transform.rotation);
				_bullet2.SetActive (false);
				bullet_list3.Add (_bullet2);
				
				
				GameObject _bullet3 = (GameObject)Instantiate (bullet4, new Vector3 (transform.position.x + x, transform.position.y + y, transform.position.z + z), transform.rotation);
				_bullet3.SetActive (false);
				bullet_list4.Add (_bullet3);
				
				count++;
			}
		}
	}

	void Start () {

		shootAudio_timer = false;
		play_shoot = true;

		first_pistol = false;
		second_pistol = false;
		
		tut_flash = false;
	}

	void Update () {
		used_bullets = Bullet_Count; // for displaying no of bullets in gui
		
		ZDReloadGun = Player_Animations.ZDReload;
		
		if (shoot == true) {
			
			zombie_sound_delay++;
			
			
			// zombie_sound_delay counts frames while shoot is set, and it resets past 80 only when
			// sfx_pressed is 0; otherwise it keeps climbing.
			if (zombie_sound_delay > 80) {
				if (PlayerPrefs.GetInt ("sfx_pressed") == 0) {
					zombie_sound_delay = 0;
				}
			}
		}
		
		// i and j wrap back to 0 once they pass 29.
		if (i > 29) {
			i = 0;
		}
		
		if (j > 29) {
			j = 0;
		}
		
		// timerr keeps growing while nothing is fired, so the first shot after a pause leaves at
		// once.
		timerr += Time.deltaTime;

		// The fire button (shoot) or the dual-stick fire stick (start_shoot) fires the first free
		// pooled bullet from the gun, one every sp_timer seconds; in world 3 the gun is the single
		// pistol (active_check), whose bullets are in bullet_list4.
		if ((shoot || DemoDualStickShooterCharaCS.start_shoot) && timerr >= sp_timer) {
			// Find returns null when every bullet in the chosen list is active, and the null check
			// then skips the shot.
			GameObject _bullet = (PlayerPrefs.GetInt ("World") == 3 ? bullet_list4 : bullet_list1).Find (b => !b.activeInHierarchy);
			if (_bullet != null) {
				_bullet.transform.position = gun_cube.position;
				_bullet.transform.rotation = gun_cube.rotation;
				_bullet.SetActive (true);
				// The timer resets only after an actual shot. With sp_timer 0.2, holding fire
				// gives about one bullet every 0.2 s, and never more than one per frame.
				timerr = 0f;
			}
		}
		
		// Any one of the three conditions is enough to hide all five muzzle flash objects.
		if(DemoDualStickShooterCharaCS.start_shoot == false || Cam_Slerp.cam_slerp == true || tut_flash == true){
			
			Dualmuzzle_flash1.SetActive (false);
			Dualmuzzle_flash2.SetActive (false);
			muzzle_photon.SetActive (false);
			muzzle_pistol.SetActive (false);
			muzzle_flash_blaster.SetActive(false);
		}
	}
}
