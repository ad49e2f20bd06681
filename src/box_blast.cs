/*
 * Wooden box that breaks on the third bullet hit. Each hit frees its rigidbody and shows its first
 * child's renderer instead of its own for eight frames. The third hit spawns a blast, plays the
 * shared sound, counts tutorial boxes, marks enemies within 4 units as shot and destroys the box.
 * The sound comes from the Particle_PlaceHolder1 object found in Start.
 */
using UnityEngine;

public class box_blast : MonoBehaviour {
	
	public int count ;
	public int red_box_count ;
	
	/// <summary>
	/// Shared by all boxes; every box's Start sets it back to 0.
	/// </summary>
	public static int tut_box_count;

	public GameObject Box_blast_particle;
	private bool collion_with_box;
	
	public AudioSource box_blast_sound;
	
	public Collider[] en_colliders;
	public Particles_PlaceHolder particle_plcholder;

	// Use this for initialization
	void Start () {

		if(Application.loadedLevelName != "MenuPage"){
			particle_plcholder = GameObject.Find("Particle_PlaceHolder1").GetComponent<Particles_PlaceHolder>();
			
			collion_with_box = false;
			tut_box_count = 0;
			
			box_blast_sound = particle_plcholder.box_blast;
		}
		
	}
	
	// Update is called once per frame
	void Update () {	
		
		// After a hit, red_box_count goes up once per frame and the flag clears on the frame it
		// reaches 8. The child therefore shows for 8 frames before the box's own renderer returns.
		if (collion_with_box){
			red_box_count++;
			
			if (red_box_count > 7){
				collion_with_box = false;
				}
				transform.GetChild(0).gameObject.GetComponent<Renderer>().enabled = true;
				gameObject.GetComponent<Renderer>().enabled = false;
		}
		else{
			gameObject.GetComponent<Renderer>().enabled = true;
			transform.GetChild(0).gameObject.GetComponent<Renderer>().enabled = false;
		}
		
	}
	
	void OnTriggerEnter(Collider col){
		if(col.gameObject.tag == "bullet"){
			gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			collion_with_box = true;
			count++;
			red_box_count = 0;
			col.gameObject.SetActive(false);
			if(count >= 3){
				
				Instantiate(Box_blast_particle, col.transform.position + new Vector3(0,1,0), col.transform.rotation);

				if(!box_blast_sound.isPlaying && PlayerPrefs.GetInt("sfx_pressed") == 0){
					box_blast_sound.GetComponent<AudioSource>().Play();
				}
				
				
				if(gameObject.name == "Wooden_Box(Tut1)" || gameObject.name == "Wooden_Box(Tut2)" || gameObject.name == "Wooden_Box(Tut3)"){
				
					tut_box_count ++;
				}
				
				
				// Enemies with colliders within 4 units each get one more shot_count and the shot
				// flag; Enemy_HealthCount handles the damage.
				en_colliders = Physics.OverlapSphere(transform.position, 4f);
				
				foreach(Collider tmp in en_colliders){
					if(tmp.gameObject.tag == "Enemy"){
					
						tmp.GetComponent<Enemy_HealthCount>().shot_count ++;
						tmp.GetComponent<Enemy_HealthCount>().shot = true;
					
					}
				}
				
				Destroy(gameObject);
			}
		}
		
	}
}
