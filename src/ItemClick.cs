/*
 * Handles a click on a level-list item. It enables a shared multi-touch collider, stores the
 * item's 1-based position as "level", sets "levelinfo" to 1 and derives "World". Start must have
 * found that collider by name first.
 */
using UnityEngine;

public class ItemClick : MonoBehaviour {

	public LoadItems Total_level_parent;

	public GameObject LevelInfo;
	public GameObject levelinfosprite;
	public GameObject level_enemy_intro_sprite;
	public GameObject stars_parent;
	public GameObject BoxColliderForMultiTouch;
	int level;

	public UILabel level_info_lable_2;
	public UILabel star1_lable;
	public UILabel star2_lable;
	public UILabel star3_lable;

	public static bool level_info;

	void Start()
	{
		PlayerPrefs.SetInt ("levelinfo", 0);
		BoxColliderForMultiTouch = GameObject.Find ("ColliderEnabledForMultiTouch");
    }

	void Update ()
	{
		
	}

	public void Clicked()
	{
		BoxColliderForMultiTouch.GetComponent<BoxCollider> ().enabled = true;
		int tm;

		// IndexOf gives -1 when the item is not in listItms, so the level becomes 0. Level 0
		// matches no branch, so "World" keeps its old value. For example, index 2 becomes level 3.
		tm = Total_level_parent.listItms.IndexOf (gameObject);
		tm++;
		PlayerPrefs.SetInt ("level", tm);
		PlayerPrefs.SetInt("levelinfo", 1);

		// Levels 1–8 and 10 map to world 1. Levels 9, 11–17 and 20 map to world 2. Levels 18, 19
		// and above 20 map to world 4.
		if (PlayerPrefs.GetInt ("level") >= 1 && PlayerPrefs.GetInt ("level") <= 8 || PlayerPrefs.GetInt ("level") == 10) {
			PlayerPrefs.SetInt ("World", 1);
		} else if (PlayerPrefs.GetInt ("level") == 9 || PlayerPrefs.GetInt ("level") >= 11 && PlayerPrefs.GetInt ("level") <= 17 || PlayerPrefs.GetInt ("level") == 20) {
			PlayerPrefs.SetInt ("World", 2);
		} else if (PlayerPrefs.GetInt ("level") > 20 || PlayerPrefs.GetInt ("level") == 18 || PlayerPrefs.GetInt ("level") == 19) {
			PlayerPrefs.SetInt ("World", 4);
		}

		level_info = true;
		MenuPage_Script.BackToHome = 2;
	}
}
