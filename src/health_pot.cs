/*
 * Sets up the blood health pot state for the current stage: it reads the saved World and level,
 * finds the Player-tagged object and its Ray_cast script, sizes the two sprite arrays to 8 and 10
 * slots, and picks pot_cnt from a fixed world-and-level table. All of this happens once in Start.
 */
using UnityEngine;
using Facebook.Unity;
using UnityStandardAssets.ImageEffects;


// Control the blood health pot 
public class health_pot : MonoBehaviour {


	public UISprite[] bl_hl  ;
	public UISprite[] bl_pot    ;
	public GameObject Player;
	public Ray_cast ray_scr ;
	public int world ;
	public int level ;

	public int pot_cnt;



	void Start () {

		// PlayerPrefs returns 0 for a missing key, which matches no branch below, so pot_cnt then
		// keeps its serialized value.
		world =  PlayerPrefs.GetInt("World");
		level = PlayerPrefs.GetInt("level");

		
		// An object tagged Player must exist, or the GetComponent call on the next line throws.
		Player = GameObject.FindGameObjectWithTag("Player");
		ray_scr = Player.GetComponent<Ray_cast>();

		  // Sized to 8 and 10 slots, keeping the sprites the Inspector assigned.
		  System.Array.Resize(ref bl_hl, 8) ;

		  System.Array.Resize(ref bl_pot, 10) ;


		int x1=0;
		int y1=1;
		while (x1!=8)
		{
			x1++;
			y1++;
		}
		
		
		
		int x2=0;
		int y2=1;
		while (x2!=10)
		{
			x2++;
			y2++;
		}



		// Each branch rereads PlayerPrefs rather than world and level; the table gives level 1
		// three pots, 2 five, 3 seven, 4 eight, and 5 to 10 seven, so World 1 level 4 yields 8.
		if(PlayerPrefs.GetInt("World") == 1  && PlayerPrefs.GetInt("level") == 1)
		{
			pot_cnt=3;
		}

		if(PlayerPrefs.GetInt("World") == 1  && PlayerPrefs.GetInt("level") == 2)
		{
			pot_cnt=5;
		}
		
		if(PlayerPrefs.GetInt("World") == 1  && PlayerPrefs.GetInt("level") == 3)
		{
			pot_cnt=7;
		}
		if(PlayerPrefs.GetInt("World") == 1  && PlayerPrefs.GetInt("level") == 4)
		{
			pot_cnt=8;
		}
		
		if(PlayerPrefs.GetInt("World") == 1  && PlayerPrefs.GetInt("level") == 5)
		{
			pot_cnt=7;
		}
		
		
		
		if(PlayerPrefs.GetInt("World") == 1  && PlayerPrefs.GetInt("level") == 6)
		{
			pot_cnt=7;
		}
		if(PlayerPrefs.GetInt("World") == 1  && PlayerPrefs.GetInt("level") == 7)
		{
			pot_cnt=7;
		}
		
		if(PlayerPrefs.GetInt("World") == 1  && PlayerPrefs.GetInt("level") == 8)
		{
			pot_cnt=7;
		}
		
		
		
		if(PlayerPrefs.GetInt("World") == 1  && PlayerPrefs.GetInt("level") == 9)
		{
			pot_cnt=7;
		}
		if(PlayerPrefs.GetInt("World") == 1  && PlayerPrefs.GetInt("level") == 10)
		{
			pot_cnt=7;
		}
		
		
		
		// World 2 repeats the World 1 counts level for level.
		if(PlayerPrefs.GetInt("World") == 2  && PlayerPrefs.GetInt("level") == 1)
		{
			pot_cnt=3;
		}
		
		if(PlayerPrefs.GetInt("World") == 2  && PlayerPrefs.GetInt("level") == 2)
		{
			pot_cnt=5;
		}
		
		if(PlayerPrefs.GetInt("World") == 2  && PlayerPrefs.GetInt("level") == 3)
		{
			pot_cnt=7;
		}
		if(PlayerPrefs.GetInt("World") == 2  && PlayerPrefs.GetInt("level") == 4)
		{
			pot_cnt=8;
		}
		
		if(PlayerPrefs.GetInt("World") == 2 && PlayerPrefs.GetInt("level") == 5)
		{
			pot_cnt=7;
		}
		
		
		
		if(PlayerPrefs.GetInt("World") == 2  && PlayerPrefs.GetInt("level") == 6)
		{
			pot_cnt=7;
		}
		if(PlayerPrefs.GetInt("World") == 2  && PlayerPrefs.GetInt("level") == 7)
		{
			pot_cnt=7;
		}
		
		if(PlayerPrefs.GetInt("World") == 2 && PlayerPrefs.GetInt("level") == 8)
		{
			pot_cnt=7;
		}
		
		
		
		if(PlayerPrefs.GetInt("World") == 2 && PlayerPrefs.GetInt("level") == 9)
		{
			pot_cnt=7;
		}
		if(PlayerPrefs.GetInt("World") == 2  && PlayerPrefs.GetInt("level") == 10)
		{
			pot_cnt=7;
		}
		

	}
	

	void Update () {
	}
}
