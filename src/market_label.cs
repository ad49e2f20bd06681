/*
 * Sets the Price_label child's text for the market item whose id is in text. A saved string other
 * than "0" under that id is shown; otherwise a fixed price is chosen by id.
 */
using UnityEngine;
using System.Collections.Generic;

public class market_label : MonoBehaviour {
	
	public string text = null;
	public UILabel label;

private static Dictionary< string , int> rq;
	
	// Use this for initialization
	void Start () {
		
		label = transform.FindChild("Price_label").GetComponent<UILabel>();
		// When text is null the whole lookup is skipped; ids missing from the switch leave the
		// label unchanged.
		if(text != null)
		
		if(PlayerPrefs.GetString(text) != "0"){ label.text = PlayerPrefs.GetString(text);
					}
		else
		 {
			switch (text) {
			case "stack_of_gold":
				label.text = "Rs 60.00";
				break;
			case "bag_of_gold":
				label.text = "Rs 90.00";
				break;
			case "gold_chest":
				label.text = "Rs 120.00";
				break;
			case "remove_ads":
				label.text = "Rs 60.00";
				break;
			case "unlock_all_levels":
				label.text = "Rs 300.00";
				break;
			case "unlock_level_10":
				label.text = "Rs 60.00";
				break;
			case "unlock_level_20":
				label.text = "Rs 60.00";
				break;
			case "unlock_level_30":
				label.text = "Rs 60.00";
				break;

			default:
				break;
			}
		
		}
	}
	
	
	
	void Update () {
		
		
	}
}
