/*
 * Spins its object every frame about the axes whose flags are set.
 */
using UnityEngine;

public class rot_key : MonoBehaviour {

	public bool x;
	public bool y;
	public bool z;

	public bool load;
	public float speedx;
	public float speedy;
	public float speedz;
	
	void Start () {
	
	}
	

	void Update () {
	
		// With all three flags set, the object turns here and again in each per-axis block below.
		if(x && y && z)
		{
			transform.Rotate(speedx,speedy,speedz);
		}

		if(y)
		{
			if(this.gameObject.tag == "heli_body")
			{
				// Objects tagged heli_body ignore speedy and turn -10 degrees every frame.
				transform.Rotate(0,-10,0);
			}
			else
			{
				transform.Rotate(0,speedy,0);
			}
		}

		if(z)
		{
			if(this.gameObject.tag == "v_body")
			{
				if(DemoRpgCharaCS.start_walk)
				{
					transform.Rotate(0,0,2);
				}
			}

			else if(!load)
			{
				transform.Rotate(0,0,2);
			}
			else
			{
				transform.Rotate(0,0,speedz);
			}
		}

		if(x)
		{
			transform.Rotate(speedx,0,0);


		}
	}
}
