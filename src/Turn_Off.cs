/*
 * Keeps only one spawn object per scene active, chosen from the saved "level" and "Tutorial"
 * values. Awake works out the name of the object that should survive and stores it in text. Start
 * then deactivates this object if its name differs from text, unless tower is set. If "Tutorial"
 * is anything other than 1, text becomes Spawn_L0 for every object. Levels 18 and 19 skip the
 * lookup table and decide by the level flag and the object's own name. On those two levels an
 * object named Tower is switched off as well.
 */
using UnityEngine;

public class Turn_Off : MonoBehaviour
{
    /// <summary>
    /// Name of the single object allowed to stay active, compared with gameObject.name in Start. A
    /// level with no case, such as 31, leaves its serialized value untouched.
    /// </summary>
    public string text;
    public bool tunzu;
    /// <summary>
    /// Used only on levels 18 and 19. When false, text becomes Path_18 or Path_19, which can never
    /// equal the required name Spawn_L18 or Spawn_L19, so Start deactivates that object.
    /// </summary>
    public bool level;
    /// <summary>
    /// Exempts the object from both level-name branches and from the name check in Start.
    /// </summary>
    public bool tower;


    void Awake()
    {
        // Only the exact value 1 takes this path; any other value, including an unset key, falls
        // to the else branch.
        if (PlayerPrefs.GetInt("Tutorial") == 1)
        {
            if (PlayerPrefs.GetInt("level") != 18 && PlayerPrefs.GetInt("level") != 19 && !tower)
            {
                // Maps level n to the name "Spawn_L" + n, so level 5 gives Spawn_L5, and Start
                // then disables the Spawn_L3 object.
                switch (PlayerPrefs.GetInt("level"))
                {
                    case 0:
                        text = "Spawn_L0";
                        break;
                    case 1:
                        text = "Spawn_L1";
                        break;
                    case 2:
                        text = "Spawn_L2";
                        break;
                    case 3:
                        text = "Spawn_L3";
                        break;
                    case 4:
                        text = "Spawn_L4";
                        break;
                    case 5:
                        text = "Spawn_L5";
                        break;
                    case 6:
                        text = "Spawn_L6";
                        break;
                    case 7:
                        text = "Spawn_L7";
                        break;
                    case 8:
                        text = "Spawn_L8";
                        break;
                    case 9:
                        text = "Spawn_L9";
                        break;
                    case 10:
                        text = "Spawn_L10";
                        break;
                    case 11:
                        text = "Spawn_L11";
                        break;
                    case 12:
                        text = "Spawn_L12";
                        break;
                    case 13:
                        text = "Spawn_L13";
                        break;
                    case 14:
                        text = "Spawn_L14";
                        break;
                    case 15:
                        text = "Spawn_L15";
                        break;
                    case 16:
                        text = "Spawn_L16";
                        break;
                    case 17:
                        text = "Spawn_L17";
                        break;
                    case 20:
                        text = "Spawn_L20";
                        break;
                    case 21:
                        text = "Spawn_L21";
                        break;
                    case 22:
                        text = "Spawn_L22";
                        break;
                    case 23:
                        text = "Spawn_L23";
                        break;
                    case 24:
                        text = "Spawn_L24";
                        break;
                    case 25:
                        text = "Spawn_L25";
                        break;
                    case 26:
                        text = "Spawn_L26";
                        break;
                    case 27:
                        text = "Spawn_L27";
                        break;
                    case 28:
                        text = "Spawn_L28";
                        break;
                    case 29:
                        text = "Spawn_L29";
                        break;
                    case 30:
                        text = "Spawn_L30";
                        break;
                }

            }
            else if (!tower)
            {
                if (level)
                {
                    // The level and the object's name must both match. On level 18, an object
                    // named Spawn_L19 leaves text unchanged and is then disabled in Start.
                    if (PlayerPrefs.GetInt("level") == 18 && gameObject.name == "Spawn_L18")
                    {
                        text = "Spawn_L18";
                    }
                    else if (PlayerPrefs.GetInt("level") == 19 && gameObject.name == "Spawn_L19")
                    {
                        text = "Spawn_L19";
                    }

                }
                else
                {
                    if (PlayerPrefs.GetInt("level") == 18 && gameObject.name == "Spawn_L18")
                    {
                        text = "Path_18";
                    }
                    else if (PlayerPrefs.GetInt("level") == 19 && gameObject.name == "Spawn_L19")
                    {
                        text = "Path_19";
                    }
                }
            }
            // Checked on the tutorial-complete path whatever tower is set to. Only the name check
            // in Start honours tower, so a Tower object is still hidden on levels 18 and 19.
            if (gameObject.name == "Tower")
            {
                if (PlayerPrefs.GetInt("level") == 18 || PlayerPrefs.GetInt("level") == 19)
                {
                    gameObject.SetActive(false);
                }
            }


        }
        else
        {
            // With the tutorial unfinished, every non-tower object other than Spawn_L0 fails the
            // name check in Start.
            text = "Spawn_L0";
            gameObject.SetActive(true);

        }
    }
    void Start()
    {
        // Relies on Awake having set text first, because Awake always runs before Start on the
        // same object.
        if (gameObject.name != text && !tower)
        {
            this.gameObject.SetActive(false);
        }
    }
    void Update()
    {

    }
}
