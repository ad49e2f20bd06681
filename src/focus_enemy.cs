/*
 * Drives an intro sequence for World 1 levels 1 and 2. Once the game starts it spawns Plant1, and
 * after explo_time seconds it shows en_text1 and spawns an explosion above this object. Awake
 * picks the per-level timing and the two other focus objects, and Start disables their focus_enemy
 * so only this one runs. generated and gen2 make each spawn happen once.
 */
using UnityEngine;

public class focus_enemy : MonoBehaviour
{
	public GameObject Plant1;

	public GameObject plant_explo;

	public GameObject f1;

	public GameObject f2;

	public GameObject f3;

	public GameObject f4;

	public bool generated;

	public bool gen2;

	public float timer1;

	public float explo_time;

	public GameObject en_text1;

	public GameObject en_text2;

	private void Awake()
	{
		generated = false;
		en_text1 = GameObject.Find("En_Text1");
		en_text2 = GameObject.Find("En_Text2");
		if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 1)
		{
			explo_time = 7.2f;
			f1 = GameObject.Find("Focus_EnemiesW1L2");
			f2 = GameObject.Find("Focus_EnemiesW1L5");
		}
		if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 2)
		{
			explo_time = 5.2f;
			f1 = GameObject.Find("Focus_EnemiesW1L1");
			f2 = GameObject.Find("Focus_EnemiesW1L5");
			en_text1.GetComponent<UISprite>().spriteName = "pumpkin";
		}
		if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 5)
		{
			explo_time = 4.2f;
			f1 = GameObject.Find("Focus_EnemiesW1L1");
			f2 = GameObject.Find("Focus_EnemiesW1L2");
		}
	}

	private void Start()
	{
		generated = false;
		en_text1 = GameObject.Find("En_Text1");
		en_text2 = GameObject.Find("En_Text2");
		f1.GetComponent<focus_enemy>().enabled = false;
		f2.GetComponent<focus_enemy>().enabled = false;
		// Overrides Awake's 7.2 for level 1, so that level waits 8 seconds.
		if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 1)
		{
			explo_time = 8f;
		}
		if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 2)
		{
			explo_time = 5.2f;
		}
		if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 5)
		{
			explo_time = 4.2f;
		}
	}

	private void Update()
	{
		if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 1)
		{
			if (Timer_Player.start_game && !generated)
			{
				Rigidbody rigidbody = Object.Instantiate(Plant1, new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z), base.transform.rotation) as Rigidbody;
				generated = true;
			}
			if (!gen2)
			{
				// timer1 counts from the first frame, not from start_game, so the explosion comes
				// explo_time seconds after the component starts updating.
				if (timer1 < explo_time)
				{
					timer1 += Time.deltaTime;
					// Returning leaves Update entirely, so nothing else runs until the timer
					// passes explo_time.
					return;
				}
				en_text1.GetComponent<Animator>().SetBool("enter", true);
				// Spawned 1.5 units above this object and 0.1 units toward negative z.
				Object.Instantiate(plant_explo, new Vector3(base.transform.position.x, base.transform.position.y + 1.5f, base.transform.position.z - 0.1f), base.transform.rotation);
				gen2 = true;
			}
		}
		// Level 5 only sets values in Awake and Start; Update does nothing there.
		if (PlayerPrefs.GetInt("World") != 1 || PlayerPrefs.GetInt("level") != 2)
		{
			return;
		}
		if (Timer_Player.start_game && !generated)
		{
			Rigidbody rigidbody2 = Object.Instantiate(Plant1, new Vector3(base.transform.position.x, base.transform.position.y, base.transform.position.z), base.transform.rotation) as Rigidbody;
			generated = true;
		}
		if (!gen2)
		{
			if (timer1 < explo_time)
			{
				timer1 += Time.deltaTime;
				return;
			}
			en_text1.GetComponent<Animator>().SetBool("enter", true);
			Object.Instantiate(plant_explo, new Vector3(base.transform.position.x, base.transform.position.y + 1.5f, base.transform.position.z - 0.1f), base.transform.rotation);
			gen2 = true;
		}
	}
}
