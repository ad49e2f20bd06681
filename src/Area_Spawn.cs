using UnityEngine;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Collects the spawn areas and sorts them by name.
/// </summary>
public class Area_Spawn : MonoBehaviour {

	public List<GameObject> areas;
	public bool[] a;
	public GameObject[] temp_areas;

	public bool continues;

	void Start () 
	{
		continues = false;

		// Outside world 3 this array stays empty, so no area is added to the list below.
		temp_areas = new GameObject[0];

		if (PlayerPrefs.GetInt ("World") == 3) 
		{
			// Sorting by name gives the areas a stable index order that does not depend on
			// scene-search order.
			temp_areas = GameObject.FindGameObjectsWithTag("Area_L1").OrderBy(go=>go.name).ToArray();

			a = new bool[temp_areas.Length];

			Area_coll.diff_area = temp_areas.Length;
		}
		
		for (int i = 0; i < temp_areas.Length; i++) 
		{
			areas.Add (temp_areas [i]);
		}

		areas = areas.OrderBy (go => go.name).ToList ();
	}
}
