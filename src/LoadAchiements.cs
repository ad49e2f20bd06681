/*
 * At Start, adds each direct child of this object to AchievementItems and records the list size in
 * TotalAchvmnts.
 */
using UnityEngine;
using System.Collections.Generic;

public class LoadAchiements : MonoBehaviour {
	
	public List<GameObject> AchievementItems = new List<GameObject>();
	public int TotalAchvmnts; 
	
	void Start () 
	{
		for(int i=0;i<=this.gameObject.transform.childCount-1;i++)
		{
			AchievementItems.Add(this.gameObject.transform.GetChild(i).transform.gameObject);
			// With no children this never runs, and TotalAchvmnts keeps its earlier value.
			TotalAchvmnts = AchievementItems.Count;
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
