/*
 * Runs the opening of World 1 levels 3 and 4. Once the game timer starts, it spawns two plants
 * beside this object. After explo_time seconds, it plays the entry animation on two dialogue
 * objects and spawns an explosion effect at each plant's x position. Awake finds the dialogue
 * objects by name, sets their sprites for the saved level and disables the same script on the
 * other level's focus object; Start repeats the sprite and timer setup. The flags generated and
 * gen2 make each spawn happen once, and both level branches in Update share them along with
 * timer1.
 */
using UnityEngine;

public class Focus2_enemy : MonoBehaviour
{
    //palnt to be generated initially
    public GameObject Plant1;
    public GameObject Plant2;
    public GameObject plant_explo;

    //to prevent regeneration
    public bool generated = false;
    public bool gen2 = false;

    //timers for the dialogues
    public float timer1 = 0;
    public float explo_time;

    //for the dialogues
    public GameObject en_text1;
    public GameObject en_text2;

    //for the script 
    public GameObject focus2;

    //to set sprites for the level 
    void Awake()
    {
        generated = false;
        // The sprite calls in Awake and Start and the Animator calls in Update all go through
        // these two objects found by name.
        en_text1 = GameObject.Find("En_Text3");
        en_text2 = GameObject.Find("En_Text4");

        //for w1l3

        if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 3)
        {
            focus2 = GameObject.Find("Focus_EnemiesW1L4");
            // For level 3 the W1L4 focus object's copy of this script is turned off, and the
            // reverse for level 4, so the other level's copy stops running its Update.
            focus2.GetComponent<Focus2_enemy>().enabled = false;
            explo_time = 4.2f;
            en_text1.GetComponent<UISprite>().spriteName = "crazy-jalap";
            en_text2.GetComponent<UISprite>().spriteName = "creeps";
        }

        //for w1l4
        if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 4)
        {
            focus2 = GameObject.Find("Focus_EnemiesW1L3");
            focus2.GetComponent<Focus2_enemy>().enabled = false;
            explo_time = 4.2f;
            en_text1.GetComponent<UISprite>().spriteName = "lavender";
            en_text2.GetComponent<UISprite>().spriteName = "coolato";

        }



    }

    void Start()
    {
        // Unity runs Start after the Awake of every object in the scene, so the sprites and
        // explo_time set here are the ones in place when Update begins.
        generated = false;

        //for w1l3

        if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 3)
        {
            explo_time = 4.2f;
            en_text1.GetComponent<UISprite>().spriteName = "crazy-jalap";
            en_text2.GetComponent<UISprite>().spriteName = "creeps";

        }
        //for w1l4
        if (PlayerPrefs.GetInt("World") == 1 && PlayerPrefs.GetInt("level") == 4)
        {
            explo_time = 4.2f;
            en_text1.GetComponent<UISprite>().spriteName = "lavender";
            en_text2.GetComponent<UISprite>().spriteName = "coolato";

        }
    }

    /// <summary>
    /// Update checks Ray_cast's world and levell values rather than the saved preferences Awake and
    /// Start read, so nothing here happens unless those values also name World 1 level 3 or 4.
    /// </summary>
    void Update()
    {
        //for w1l3

        if (Ray_cast.world == 1 && Ray_cast.levell == 3)
        {
            //this function is used to generate the level initically

            if (Timer_Player.start_game)
            {
                if (generated == false)
                {
                    // The plants go one unit left and right of this object at its height and
                    // rotation; the explosions below use the same x offsets, 1.5 higher and 0.1
                    // lower in z.
                    Rigidbody clone2 = Instantiate(Plant1, new Vector3(this.transform.position.x - 1f, this.transform.position.y, this.transform.position.z), transform.rotation) as Rigidbody;
                    Rigidbody clone3 = Instantiate(Plant2, new Vector3(this.transform.position.x + 1f, this.transform.position.y, this.transform.position.z), transform.rotation) as Rigidbody;
                    generated = true;
                }
            }

            // The explosion countdown sits outside the start_game check, so it counts from the
            // first frame this script updates, not from when the plants appear. With explo_time
            // 4.2, the animations and explosions fire on the first frame where timer1 has reached
            // 4.2, even if start_game is still false.
            if (gen2 == false)
            {
                if (timer1 < explo_time)
                {
                    timer1 += Time.deltaTime;
                }
                else
                {
                    // Setting the enter flag on both Animators starts the dialogue entries at the
                    // same moment as the explosions.
                    en_text1.GetComponent<Animator>().SetBool("enter", true);
                    en_text2.GetComponent<Animator>().SetBool("enter", true);
                    Instantiate(plant_explo, new Vector3(this.transform.position.x - 1f, this.transform.position.y + 1.5f, this.transform.position.z - 0.1f), transform.rotation);
                    Instantiate(plant_explo, new Vector3(this.transform.position.x + 1f, this.transform.position.y + 1.5f, this.transform.position.z - 0.1f), transform.rotation);
                    gen2 = true;
                }
            }





        }

        //for W1L4
        if (Ray_cast.world == 1 && Ray_cast.levell == 4)
        {
            // This is the same sequence as level 3, with the same prefabs, offsets, flags and
            // timer; only the sprites chosen in Awake and Start differ.
            if (Timer_Player.start_game)
            {
                if (generated == false)
                {
                    Rigidbody clone2 = Instantiate(Plant1, new Vector3(this.transform.position.x - 1f, this.transform.position.y, this.transform.position.z), transform.rotation) as Rigidbody;
                    Rigidbody clone3 = Instantiate(Plant2, new Vector3(this.transform.position.x + 1f, this.transform.position.y, this.transform.position.z), transform.rotation) as Rigidbody;
                    generated = true;
                }
            }

            if (gen2 == false)
            {
                if (timer1 < explo_time)
                {
                    timer1 += Time.deltaTime;
                }
                else
                {
                    en_text1.GetComponent<Animator>().SetBool("enter", true);
                    en_text2.GetComponent<Animator>().SetBool("enter", true);
                    Instantiate(plant_explo, new Vector3(this.transform.position.x - 1f, this.transform.position.y + 1.5f, this.transform.position.z - 0.1f), transform.rotation);
                    Instantiate(plant_explo, new Vector3(this.transform.position.x + 1f, this.transform.position.y + 1.5f, this.transform.position.z - 0.1f), transform.rotation);
                    gen2 = true;
                }
            }

        }
    }

}
