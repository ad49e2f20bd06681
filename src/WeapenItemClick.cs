/*
 * Records which weapon button was pressed by finding this object's position in the loaded buy or
 * equip button lists. It then raises a static flag for the market script to act on.
 */
using UnityEngine;

public class WeapenItemClick : MonoBehaviour
{
    public LoadWeapenItems load_WeapenItem;
    public static bool weapen_clicked;
    public static int weapenIndex;

    public static bool weapen_BuyClick;
    public static bool weapen_EquipClick;
    public static int weapen_BuyIndex;
    public static int weapen_EquipIndex;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void Weapen_buyClicked()
    {
        // IndexOf gives -1 when this object is not in the list. The index otherwise doubles as the
        // weapon number in PlayerPrefs keys.
        weapen_BuyIndex = load_WeapenItem.LoadWeapen_BuyBut.IndexOf(this.gameObject);
        weapen_BuyClick = true;
    }

    public void weapen_EquipClicked()
    {
        weapen_EquipIndex = load_WeapenItem.LoadWeapen_EquipButt.IndexOf(this.gameObject);

        weapen_EquipClick = true;

    }

}
