/*
 * Handles a shop button. Gun1, Gun2 and Gun3 each label their price tag "Purchased" and subtract
 * price from the static coinsUHave, but they share one purchased flag, so only the first call on a
 * Shop instance has any effect. Update refreshes the coin label and disables the button while
 * nothing is purchased and the coins are below the price, for example 800 against 1000.
 */
using UnityEngine;

public class Shop : MonoBehaviour {

	private UIButton button;

	public int price = 1000;

    /// <summary>
    /// Static, so every Shop instance draws from the same balance, which starts at 5000.
    /// </summary>
    public static int coinsUHave = 5000;

	private UILabel totalCoins;
    private UILabel g_1;
    private UILabel g_2;
    private UILabel g_3;
	private bool purchased;

	void Start () {

		totalCoins = GameObject.Find("TotalCoin").GetComponent<UILabel>();

     button = gameObject.GetComponent<UIButton>();
		
        g_1 = GameObject.Find("price_tag1").GetComponent<UILabel>();
        g_2 = GameObject.Find("price_tag2").GetComponent<UILabel>();
        g_3 = GameObject.Find("price_tag3").GetComponent<UILabel>();
	
    }
	
	void Update () {
	totalCoins.text = "Coins :" + coinsUHave;
     if(!purchased && coinsUHave < price){
     button.isEnabled = false;
     }
	}

	public void Gun1()
	{
		if(!purchased)
		{
			g_1.text = "Purchased";
            coinsUHave -= price;
			purchased = true;
		}
	}
    public void Gun2()
    {
        if (!purchased)
        {
            g_2.text = "Purchased";
            coinsUHave -= price;
            purchased = true;
        }
    }
    public void Gun3()
    {
        if (!purchased)
        {
            g_3.text = "Purchased";
            coinsUHave -= price;
            purchased = true;
        }
    }
}
