using UnityEngine;

/// <summary>
/// Fades HideObj-tagged objects to alpha hide_factor while they overlap this trigger, then restores
/// their colour on exit.
/// </summary>
public class Trans_Props : MonoBehaviour {

	public Color orig_color;
	public float hide_factor;
	// Use this for initialization
	void Start () 
	{
		orig_color = this.gameObject.GetComponent<Renderer>().material.color;
		hide_factor = 0.3f;
	}
	
	// Update is called once per frame
	void Update () 
	{
		
	}

	void OnTriggerEnter(Collider col)
	{

		if (col.gameObject.tag == "HideObj") 
		{
			// Only one colour is saved, so overlapping two HideObj objects at once restores both
			// to the colour of the last one entered.
			orig_color = col.gameObject.GetComponent<Renderer>().material.color;
			// The fade keeps this object's RGB, not the hidden object's, and changes only alpha.
			Color temp = this.gameObject.GetComponent<Renderer>().material.color;
			temp.a = hide_factor;
			col.gameObject.GetComponent<Renderer>().material.color = temp;
		}
	}

	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "HideObj") 
		{
				col.gameObject.GetComponent<Renderer>().material.color = orig_color;
		}
	}
}
