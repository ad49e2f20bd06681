/*
 * Builds the pause panel's star-goal display once, in Start, from values saved in PlayerPrefs. For
 * world 3 and for levels 10, 20 and 30 it hides the star widgets and shows the survival text
 * instead. For other levels, a per-level switch either fills three goal strings (health, coins,
 * time) or writes fixed label texts directly. The saved star count for the level then turns on
 * that many star children. A saved three-letter tag decides which goal goes in which label slot
 * and which icon sits beside it. Update does nothing.
 */
using UnityEngine;
using System.Xml.Serialization;
using System.Text;

public class PausePage_Script : MonoBehaviour
{
    /// <summary>
    /// Parent whose first three children are the earned-star markers, switched on in index order to
    /// match the saved star count, so it needs at least three children.
    /// </summary>
    public GameObject stars_parent;
    public GameObject starImage;
    public GameObject StarDetails;
    /// <summary>
    /// Shown only in the else branch of Start, in place of the three star objects above.
    /// </summary>
    public GameObject survivalPauseText;

    /// <summary>
    /// Read from the "level" key at Start; it selects the goal values, the star-count key
    /// "levelstar"+level and the ordering tag key "level"+level.
    /// </summary>
    private int level;

    /// <summary>
    /// Goal texts set by the first switch and copied into the labels by the tag switch; levels
    /// whose case writes labels directly, and levels with no case at all, leave these null.
    /// </summary>
    private string heathDescription;
    private string coinsDescription;
    private string TimeDescription;

    // starRatings
    public UILabel star1_lable;
    public UILabel star2_lable;
    public UILabel star3_lable;
    /// <summary>
    /// Icons beside the three labels; each gets HealthBg, coinsbg or timerbg so that it matches the
    /// kind of goal shown in the label of the same slot.
    /// </summary>
    public UISprite star1_icon;
    public UISprite star2_icon;
    public UISprite star3_icon;

    void Start()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so with no saved level no case below
        // matches and the goal strings stay null.
        level = PlayerPrefs.GetInt("level");

        // World 3, or level 10, 20 or 30, skips all star setup and goes to the else branch that
        // shows only the survival text.
        if (PlayerPrefs.GetInt("World") != 3 && level != 10 && level != 20 && level != 30)
        {

            stars_parent.SetActive(true);
            starImage.SetActive(true);
            StarDetails.SetActive(true);
            survivalPauseText.SetActive(false);


            // Most cases set the three goal strings for later ordering; cases 12, 23 and 29 write
            // time-formatted texts and 18 and 19 write plain numbers straight into the labels, and
            // those levels are kept out of the tag switch below so the direct text is not
            // overwritten.
            switch (level)
            {
                case 1:
                    heathDescription = "50";
                    coinsDescription = "500";
                    TimeDescription = "0:10";
                    break;
                case 2:
                    heathDescription = "50";
                    coinsDescription = "600";
                    TimeDescription = "0:10";
                    break;
                case 3:
                    heathDescription = "50";
                    coinsDescription = "800";
                    TimeDescription = "0:30";
                    break;
                case 4:
                    heathDescription = "50";
                    coinsDescription = "900";
                    TimeDescription = "0:20";
                    break;
                case 5:
                    heathDescription = "50";
                    coinsDescription = "800";
                    TimeDescription = "0:30";
                    break;
                case 6:
                    heathDescription = "50";
                    coinsDescription = "1000";
                    TimeDescription = "0:20";
                    break;
                case 7:
                    heathDescription = "50";
                    coinsDescription = "1000";
                    TimeDescription = "0:20";
                    break;
                case 8:
                    heathDescription = "50";
                    coinsDescription = "900";
                    TimeDescription = "0:20";
                    break;
                case 9:
                    heathDescription = "50";
                    coinsDescription = "1000";
                    TimeDescription = "0:25";
                    break;
                case 10:
                    star1_lable.text = string.Empty;
                    star2_lable.text = string.Empty;
                    star3_lable.text = string.Empty;
                    break;
                case 11:
                    heathDescription = "60";
                    coinsDescription = "800";
                    TimeDescription = "0:20";
                    break;
                case 12:
                    star1_lable.text = "0:50";
                    star2_lable.text = "1:10";
                    star3_lable.text = "1:30";
                    break;
                case 13:
                    heathDescription = "60";
                    coinsDescription = "900";
                    TimeDescription = "0:45";
                    break;
                case 14:
                    heathDescription = "60";
                    coinsDescription = "1000";
                    TimeDescription = "0:45";
                    break;
                case 15:
                    heathDescription = "60";
                    coinsDescription = "1000";
                    TimeDescription = "0:25";
                    break;
                case 16:
                    heathDescription = "60";
                    coinsDescription = "1100";
                    TimeDescription = "0:45";
                    break;
                case 17:
                    heathDescription = "60";
                    coinsDescription = "1100";
                    TimeDescription = "0:45";
                    break;
                case 18:
                    star1_lable.text = "50";
                    star2_lable.text = "100";
                    star3_lable.text = "150";
                    break;
                case 19:
                    star1_lable.text = "50";
                    star2_lable.text = "100";
                    star3_lable.text = "150";
                    break;
                case 20:
                    star1_lable.text = string .Empty;
                    star2_lable.text = string.Empty;
                    star3_lable.text = string.Empty;
                    break;
                case 21:
                    heathDescription = "70";
                    coinsDescription = "1000";
                    TimeDescription = "0:55";
                    break;
                case 22:
                    heathDescription = "70";
                    coinsDescription = "1200";
                    TimeDescription = "0:50";
                    break;
                case 23:
                    star1_lable.text = "0:50";
                    star2_lable.text = "1:10";
                    star3_lable.text = "1:30";
                    break;
                case 24:
                    heathDescription = "70";
                    coinsDescription = "2000";
                    TimeDescription = "0:60";
                    break;
                case 25:
                    heathDescription = "40";
                    coinsDescription = "1200";
                    TimeDescription = "0:50";
                    break;
                case 26:
                    heathDescription = "55";
                    coinsDescription = "2000";
                    TimeDescription = "0:50";
                    break;
                case 27:
                    heathDescription = "50";
                    coinsDescription = "2500";
                    TimeDescription = "0:45";
                    break;
                case 28:
                    heathDescription = "50";
                    coinsDescription = "2500";
                    TimeDescription = "0:40";
                    break;
                case 29:
                    star1_lable.text = "0:50";
                    star2_lable.text = "1:10";
                    star3_lable.text = "1:45";
                    break;
                case 30:
                    star1_lable.text = string.Empty;
                    star2_lable.text = string.Empty;
                    star3_lable.text = string.Empty;
                    break;
                default:
                    break;
            }

            // These three star-count keys are set to 0 every time this branch runs, before the
            // level's own count is read below.
            PlayerPrefs.SetInt("levelstar10", 0);
            PlayerPrefs.SetInt("levelstar20", 0);
            PlayerPrefs.SetInt("levelstar30", 0);

            // A count of 1 to 3 turns on that many of the first three children in order and turns
            // off the rest, and 0 turns all three off; any other value leaves their active state
            // as it was. Example: a saved 2 shows children 0 and 1 and hides child 2.
            switch (PlayerPrefs.GetInt("levelstar" + level))
            {
                case 0:
                    stars_parent.transform.GetChild(0).gameObject.SetActive(false);
                    stars_parent.transform.GetChild(1).gameObject.SetActive(false);
                    stars_parent.transform.GetChild(2).gameObject.SetActive(false);
                    break;
                case 1:
                    stars_parent.transform.GetChild(0).gameObject.SetActive(true);
                    stars_parent.transform.GetChild(1).gameObject.SetActive(false);
                    stars_parent.transform.GetChild(2).gameObject.SetActive(false);
                    break;
                case 2:
                    stars_parent.transform.GetChild(0).gameObject.SetActive(true);
                    stars_parent.transform.GetChild(1).gameObject.SetActive(true);
                    stars_parent.transform.GetChild(2).gameObject.SetActive(false);
                    break;
                case 3:
                    stars_parent.transform.GetChild(0).gameObject.SetActive(true);
                    stars_parent.transform.GetChild(1).gameObject.SetActive(true);
                    stars_parent.transform.GetChild(2).gameObject.SetActive(true);
                    break;
            }

            // Levels 18 and 19 show health icons in all three slots and levels 12, 23 and 29 show
            // timer icons, matching the single kind of value their labels were given in the first
            // switch.
            if (level == 18 || level == 19)
            {
                star1_icon.spriteName = "HealthBg";
                star2_icon.spriteName = "HealthBg";
                star3_icon.spriteName = "HealthBg";
            }
            else if (level == 12 || level == 23 || level == 29)
            {
                star1_icon.spriteName = "timerbg";
                star2_icon.spriteName = "timerbg";
                star3_icon.spriteName = "timerbg";
            }
            else if (level != 10 && level != 20 && level != 30 && level != 12 && level != 18 && level != 19 && level != 23 && level != 29)
            {

                // Reached by every level not handled by the two branches above. The key
                // "level"+level, e.g. "level3", holds a tag whose letters give the slot order: h
                // is health, c is coins, t is time. Example: level 3 with "thc" puts "0:30", "50"
                // and "800" in slots 1 to 3 beside timerbg, HealthBg and coinsbg.
                string starTag = PlayerPrefs.GetString("level" + level);
                switch (starTag)
                {
                    case "hct":
                        star1_lable.text = heathDescription;
                        star2_lable.text = coinsDescription;
                        star3_lable.text = TimeDescription;
                        star1_icon.spriteName = "HealthBg";
                        star2_icon.spriteName = "coinsbg";
                        star3_icon.spriteName = "timerbg";
                        break;
                    case "htc":
                        star1_lable.text = heathDescription;
                        star2_lable.text = TimeDescription;
                        star3_lable.text = coinsDescription;
                        star1_icon.spriteName = "HealthBg";
                        star2_icon.spriteName = "timerbg";
                        star3_icon.spriteName = "coinsbg";
                        break;
                    case "cth":
                        star1_lable.text = coinsDescription;
                        star2_lable.text = TimeDescription;
                        star3_lable.text = heathDescription;
                        star1_icon.spriteName = "coinsbg";
                        star2_icon.spriteName = "timerbg";
                        star3_icon.spriteName = "HealthBg";
                        break;
                    case "thc":
                        star1_lable.text = TimeDescription;
                        star2_lable.text = heathDescription;
                        star3_lable.text = coinsDescription;
                        star1_icon.spriteName = "timerbg";
                        star2_icon.spriteName = "HealthBg";
                        star3_icon.spriteName = "coinsbg";
                        break;
                    case "tch":
                        star1_lable.text = TimeDescription;
                        star2_lable.text = coinsDescription;
                        star3_lable.text = heathDescription;
                        star1_icon.spriteName = "timerbg";
                        star2_icon.spriteName = "coinsbg";
                        star3_icon.spriteName = "HealthBg";
                        break;
                    // Sets icons before labels, unlike the other cases; the two groups of
                    // assignments are independent, so the order does not change the result.
                    case "cht":
                        star1_icon.spriteName = "coinsbg";
                        star2_icon.spriteName = "HealthBg";
                        star3_icon.spriteName = "timerbg";
                        star1_lable.text = coinsDescription;
                        star2_lable.text = heathDescription;
                        star3_lable.text = TimeDescription;
                        break;
                    // A missing key or any tag not listed above gets the same layout as "hct":
                    // health, coins, time.
                    default:
                        star1_lable.text = heathDescription;
                        star2_lable.text = coinsDescription;
                        star3_lable.text = TimeDescription;
                        star1_icon.spriteName = "HealthBg";
                        star2_icon.spriteName = "coinsbg";
                        star3_icon.spriteName = "timerbg";
                        break;
                }

            }
        }
        else
        {
        
            // Only the survival text is shown; labels, icons and the star children are left
            // untouched.
            stars_parent.SetActive(false);
            starImage.SetActive(false);
            StarDetails.SetActive(false);
            survivalPauseText.SetActive(true);
        
        }

    }

    /// <summary>
    /// Empty; the display is set once in Start and is not refreshed while the panel stays active.
    /// </summary>
    void Update()
    {

    }
}
