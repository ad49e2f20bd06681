/*
 * Drives the two tutorial hint buttons through static flags. Awake finds the player component and
 * both buttons, resets the flags so the move hint is off and the aim hint is on, and leaves
 * everything visible only while "Tutorial" is 0. Update turns the move hint on after three
 * tutorial boxes are counted. It turns each hint off once the player starts walking or shooting,
 * then copies both flags onto the buttons' visibility every frame.
 */
using UnityEngine;

public class Tut_Button_control : MonoBehaviour {
    /// <summary>
    /// Static so other scripts can read them; every Awake resets them to move off and aim on.
    /// </summary>
    public static bool dragMove_On;
    public static bool aimShoot_On;

    public GameObject dragMove_Button;
    public GameObject aimShoot_Button;

    public DemoRpgCharaCS demorpg_GO;

	// Use this for initialization
	void Awake () {
        demorpg_GO = GameObject.FindGameObjectWithTag("playerDemo").GetComponent<DemoRpgCharaCS>();

        dragMove_On = false;
        aimShoot_On = true;

        dragMove_Button = GameObject.Find("Drag_Move");
        aimShoot_Button = GameObject.Find("aim_shoot");

        if (PlayerPrefs.GetInt("Tutorial") == 0)
        {
            this.gameObject.SetActive(true);
            if (dragMove_Button != null && aimShoot_Button != null)
            {
                dragMove_Button.SetActive(true);
                aimShoot_Button.SetActive(true);
            }
        }
        else
        {
            this.gameObject.SetActive(false);
            if (dragMove_Button != null && aimShoot_Button != null)
            {
                dragMove_Button.SetActive(false);
                aimShoot_Button.SetActive(false);
            }
        }
        
	}

    void Start()
    {

    }
	
	// Update is called once per frame
	void Update () {
        // Resetting the counter to zero means this fires once per three boxes; it also lets the
        // player's walk show again.
        if (box_blast.tut_box_count == 3)
        {
            box_blast.tut_box_count = 0;
            dragMove_On = true;
            demorpg_GO.tut_hide_walk = false;
        }
        // Tested after the box check, so a walk already started in the same frame switches the
        // move hint straight back off.
        if (DemoDualStickShooterCharaCS.start_walk)
        {
            dragMove_On = false;
        }
        if (DemoDualStickShooterCharaCS.start_shoot)
        {
            aimShoot_On = false;
        }
        if (aimShoot_On == false)
        {
            aimShoot_Button.SetActive(false);

        }
        else
        {
            aimShoot_Button.SetActive(true);
        }
        if (dragMove_On == true)
        {
            dragMove_Button.SetActive(true);

        }
        else
        {
            dragMove_Button.SetActive(false);
        }       

	}
}
