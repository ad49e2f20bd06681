/*
 * Walks two levels of children in Awake and, for each grandchild, records the grandchild and its
 * third and fourth children in three parallel lists at the same index. Entries follow child order,
 * then grandchild order. A grandchild with fewer than four children makes GetChild throw, which
 * stops the walk.
 */
using UnityEngine;
using System.Collections.Generic;

public class Load_market_items : MonoBehaviour {
	
	public List<GameObject> market_listItms = new List<GameObject> ();
	public List<GameObject> Market_buyButs = new List<GameObject>();
	public List<GameObject> Market_EquipButs = new List<GameObject>();
	
	void Awake () 
	{
		for(int i=0;i <	this.gameObject.transform.childCount;i++)
		{
			for(int j=0;j<this.gameObject.transform.GetChild(i).childCount;j++)
			{
				market_listItms.Add(this.gameObject.transform.GetChild(i).transform.GetChild(j).transform.gameObject);
				Market_buyButs.Add(this.gameObject.transform.GetChild(i).transform.GetChild(j).transform.GetChild(2).transform.gameObject);
				Market_EquipButs.Add(this.gameObject.transform.GetChild(i).transform.GetChild(j).transform.GetChild(3).transform.gameObject);
			}	
		}
	}

	void Start () {
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
