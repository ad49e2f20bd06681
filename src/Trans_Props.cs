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
			// Only one colour is saved; exit restores just its alpha, so each object keeps its own
			// RGB when two HideObj objects overlap at once.
			orig_color = col.gameObject.GetComponent<Renderer>().material.color;
			// The fade keeps the hidden object's RGB and changes only alpha.
			Color temp = orig_color;
			temp.a = hide_factor;
			col.gameObject.GetComponent<Renderer>().material.color = temp;
		}
	}

	void OnTriggerExit(Collider col)
	{
		if (col.gameObject.tag == "HideObj") 
		{
				Color temp = col.gameObject.GetComponent<Renderer>().material.color;
				temp.a = orig_color.a;
				col.gameObject.GetComponent<Renderer>().material.color = temp;
		}
	}
}
