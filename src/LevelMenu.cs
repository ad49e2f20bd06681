/*
 * Level-select screen: on start it reads the chosen world from the "World" preference, keeps the
 * "gun" preference in step with eight inspector flags, and draws ten level buttons plus a Back
 * button with immediate-mode GUI. A level button stores its number both in the static
 * Ray_cast.level and in the "level" preference, then loads the scene for the current world. The
 * world is read only once, in Start, so later clicks use that cached value.
 */
using UnityEngine;

public class LevelMenu : MonoBehaviour {
	/// <summary>
	/// Copied from the "World" preference in Start; only 1 and 2 lead anywhere, and any other value
	/// makes every level button do nothing.
	/// </summary>
	public int world;
	/// <summary>
	/// Inspector flags picking the weapon; when several are set the highest-numbered one wins
	/// because its SetInt runs last, e.g. gun1 and gun5 both true store 5.
	/// </summary>
	public bool gun0;
	public bool gun1;
	public bool gun2;
	public bool gun3;
	public bool gun4;
	public bool gun5;
	public bool gun6;
	public bool gun7;

	void Start () {
		world = PlayerPrefs.GetInt("World");

		// With no flag set, the stored weapon falls back to 3.
		if (!gun0 && !gun1 && !gun2 && !gun3 && !gun4 && !gun5 && !gun6 && !gun7) {
			PlayerPrefs.SetInt("gun", 3);
		}
		if (gun0)
			PlayerPrefs.SetInt("gun", 0);
		if (gun1)
			PlayerPrefs.SetInt("gun", 1);
		if (gun2)
			PlayerPrefs.SetInt("gun", 2);
		if (gun3)
			PlayerPrefs.SetInt("gun", 3);
		if (gun4)
			PlayerPrefs.SetInt("gun", 4);
		if (gun5)
			PlayerPrefs.SetInt("gun", 5);
		if (gun6)
			PlayerPrefs.SetInt("gun", 6);
		if (gun7)
			PlayerPrefs.SetInt("gun", 7);
	}
	
	void Update () {
				// Same writes as Start, repeated every frame so flags toggled in the inspector at
				// runtime reach the preference at once.
				if (!gun0 && !gun1 && !gun2 && !gun3 && !gun4 && !gun5 && !gun6 && !gun7) {
			PlayerPrefs.SetInt("gun", 3);
		}
		if (gun0)
			PlayerPrefs.SetInt("gun", 0);
		if (gun1)
			PlayerPrefs.SetInt("gun", 1);
		if (gun2)
			PlayerPrefs.SetInt("gun", 2);
		if (gun3)
			PlayerPrefs.SetInt("gun", 3);
		if (gun4)
			PlayerPrefs.SetInt("gun", 4);
		if (gun5)
			PlayerPrefs.SetInt("gun", 5);
		if (gun6)
			PlayerPrefs.SetInt("gun", 6);
		if (gun7)
			PlayerPrefs.SetInt("gun", 7);
	}
	
	void OnGUI () {
		// Buttons are 210 by 50 and stacked 60 pixels apart starting at y 10, so Level10 sits at y
		// 550; GUI.Button returns true only on the pass that handles the click.
		if (GUI.Button(new Rect(Screen.width / 2 - 80, 10 , 210, 50), "Level1")) {
			// World 1 loads build scene 2 and world 2 loads scene 3; both branches set the static
			// level and the preference before loading.
			if(world == 1)
			{
				Ray_cast.level = 1;
				PlayerPrefs.SetInt("level", 1);
				Application.LoadLevel(2);
			}
			if(world == 2)
			{
				Ray_cast.level = 1;
				PlayerPrefs.SetInt("level", 1);
				Application.LoadLevel(3);
			}
		}

		if (GUI.Button(new Rect(Screen.width / 2 - 80, 70,  210, 50), "Level2")) {
			if(world == 1)
			{
				Ray_cast.level = 2;
				PlayerPrefs.SetInt("level", 2);
				Application.LoadLevel(2);
			}
			if(world == 2)
			{
				Ray_cast.level = 2;
				PlayerPrefs.SetInt("level", 2);
				Application.LoadLevel(3);
			}
		}

		if (GUI.Button(new Rect(Screen.width / 2 - 80, 130,  210, 50), "Level3")) {
			if(world == 1)
			{
				Ray_cast.level = 3;
				PlayerPrefs.SetInt("level", 3);
				Application.LoadLevel(2);
			}
			if(world == 2)
			{
				Ray_cast.level = 3;
				PlayerPrefs.SetInt("level", 3);
				Application.LoadLevel(3);
			}
		}

		if (GUI.Button(new Rect(Screen.width / 2 - 80, 190,  210, 50), "Level4")) {
			if(world == 1)
			{
				Ray_cast.level = 4;
				PlayerPrefs.SetInt("level", 4);
				Application.LoadLevel(2);
			}
			if(world == 2)
			{
				Ray_cast.level = 4;
				PlayerPrefs.SetInt("level", 4);
				Application.LoadLevel(3);
			}
		}

		if (GUI.Button(new Rect(Screen.width / 2 - 80, 250,  210, 50), "Level5")) {
			if(world == 1)
			{
				Ray_cast.level = 5;
				PlayerPrefs.SetInt("level", 5);
				Application.LoadLevel(2);
			}
			if(world == 2)
			{
				Ray_cast.level = 5;
				PlayerPrefs.SetInt("level", 5);
				Application.LoadLevel(3);
			}
		}

		if (GUI.Button(new Rect(Screen.width / 2 - 80, 310,  210, 50), "Level6")) {
			if(world == 1)
			{
				Ray_cast.level = 6;
				PlayerPrefs.SetInt("level", 6);
				Application.LoadLevel(2);
			}
			if(world == 2)
			{
				Ray_cast.level = 6;
				PlayerPrefs.SetInt("level", 6);
				Application.LoadLevel(3);
			}
		}

		if (GUI.Button(new Rect(Screen.width / 2 - 80, 370,  210, 50), "Level7")) {
			if(world == 1)
			{
				Ray_cast.level = 7;
				PlayerPrefs.SetInt("level", 7);
				Application.LoadLevel(2);
			}
			if(world == 2)
			{
				Ray_cast.level = 7;
				PlayerPrefs.SetInt("level", 7);
				Application.LoadLevel(3);
			}
		}

		if (GUI.Button(new Rect(Screen.width / 2 - 80, 430,  210, 50), "Level8")) {
			if(world == 1)
			{
				Ray_cast.level = 8;
				PlayerPrefs.SetInt("level", 8);
				Application.LoadLevel(2);
			}
			if(world == 2)
			{
				Ray_cast.level = 8;
				PlayerPrefs.SetInt("level", 8);
				Application.LoadLevel(3);
			}
		}

		if (GUI.Button(new Rect(Screen.width / 2 - 80, 490,  210, 50), "Level9")) {
			if(world == 1)
			{
				Ray_cast.level = 9;
				PlayerPrefs.SetInt("level", 9);
				Application.LoadLevel(2);
			}
			if(world == 2)
			{
				Ray_cast.level = 9;
				PlayerPrefs.SetInt("level", 9);
				Application.LoadLevel(3);
			}
		}

		if (GUI.Button(new Rect(Screen.width / 2 - 80, 550,  210, 50), "Level10")) {
			if(world == 1)
			{
				Ray_cast.level = 10;
				PlayerPrefs.SetInt("level", 10);
				Application.LoadLevel(2);
			}
			if(world == 2)
			{
				Ray_cast.level = 10;
				PlayerPrefs.SetInt("level", 10);
				Application.LoadLevel(3);
			}
		}

		// Returns to build scene 0 without changing any preference.
		if (GUI.Button(new Rect(130, 100, 50, 30), "Back")) {
			Application.LoadLevel(0);
		}

	}

	}
