/*
 * In Awake, for each direct child, stores that child's first child and the first child's third and
 * fourth children in three parallel lists, so index i refers to the same entry in each list.
 */
using UnityEngine;
using System.Collections.Generic;

public class LoadWeapenItems : MonoBehaviour {
	
	public List<GameObject> LoadWeapen_Items = new List<GameObject>();
	public List<GameObject> LoadWeapen_BuyBut = new List<GameObject>();
	public List<GameObject> LoadWeapen_EquipButt = new List<GameObject>();
	
	void Awake () {
		for(int i=0;i<this.gameObject.transform.childCount;i++)
		{
			LoadWeapen_Items.Add(this.gameObject.transform.GetChild(i).GetChild(0).transform.gameObject);
			LoadWeapen_BuyBut.Add(this.gameObject.transform.GetChild(i).GetChild(0).transform.GetChild(2).transform.gameObject);
			LoadWeapen_EquipButt.Add(this.gameObject.transform.GetChild(i).GetChild(0).transform.GetChild(3).transform.gameObject);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
