/*
 * Collects animators and panels from the main menu, world-selection and two sub-level components
 * into static fields in Start, so other scripts can reach them by class name. It also hides the
 * back button and every world-selection panel, so the scene opens on the menu; the two world
 * animators are the only world-selection items left untouched.
 */
using UnityEngine;

public class InstAnimator : MonoBehaviour
{
    public static Animator tapplays, titles, bgs;
    public static GameObject greens, buttonss, welcomes, w1s, w2s, bonuslevels;
    public static Animator world1s, world2s;
    public static Animator levelSelects, levelselect_texts, zombiecools, level2Selects, level2select_texts, zombie2cools;
    public MainMenu menu;
    public WorldSelection WorldSelect;
    public SubLevelOne sublevelOne;
    public SubLevelTwo sublevelTwo;
    /// <summary>
    /// Shared by all instances and reset to 0 each time Start runs.
    /// </summary>
    public static int switchkey;
    public GameObject back;
    public static GameObject backs;

    // Use this for initialization
    void Start()
    {
        switchkey = 0;
        // Other code reads the static copy; the instance field only supplies the reference.
        backs = back;
        backs.SetActive(false);
        tapplays = menu.tapplay;
        titles = menu.title;
        bgs = menu.bg;

        bonuslevels = WorldSelect.bonusLevel;
        bonuslevels.SetActive(false);
        greens = WorldSelect.green;
        greens.SetActive(false);
        buttonss = WorldSelect.buttons;
        buttonss.SetActive(false);
        welcomes = WorldSelect.welcome;
        welcomes.SetActive(false);
        w1s = WorldSelect.w1;
        w1s.SetActive(false);
        w2s = WorldSelect.w2;
        w2s.SetActive(false);
        world1s = WorldSelect.world1;
        world2s = WorldSelect.world2;

        levelSelects = sublevelOne.levelSelect;
        levelselect_texts = sublevelOne.levelselect_text;
        zombiecools = sublevelOne.zombiecool;
        level2Selects = sublevelTwo.levelSelect;
        level2select_texts = sublevelTwo.levelselect_text;
        zombie2cools = sublevelTwo.zombiecool;
    }
}
