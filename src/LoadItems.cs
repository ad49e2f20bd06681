using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Walks two levels of children and keeps each grandchild's child at index 1.
/// </summary>
public class LoadItems : MonoBehaviour {
	
	public List<GameObject> listItms = new List<GameObject> ();
	// Use this for initialization
	void Start () {

		for(int i=0;i<	this.gameObject.transform.childCount;i++)
		{
			for(int j=0;j<this.gameObject.transform.GetChild(i).childCount;j++)
			{
				// Each grandchild needs at least two children, or GetChild(1) throws.
				listItms.Add(this.gameObject.transform.GetChild(i).transform.GetChild(j).transform.GetChild(1).transform.gameObject);
			}	
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
