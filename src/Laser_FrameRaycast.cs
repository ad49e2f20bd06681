/*
 * Each frame casts a ray from Gun_pos along its negative local right axis. On a hit, End_Pos moves
 * to the hit point's x and z and keeps its own height.
 */
using UnityEngine;

public class Laser_FrameRaycast : MonoBehaviour {

	public GameObject Gun_pos;
	public Transform End_Pos;
	public Transform line_coll;

	void Start ()
	{
		
	}

	void Update ()
	{
		RaycastHit hit;
		if (Physics.Raycast (new Vector3 (Gun_pos.transform.position.x, Gun_pos.transform.position.y, Gun_pos.transform.position.z),-Gun_pos.transform.right, out hit))
		{
			End_Pos.transform.position = new Vector3(hit.point.x, End_Pos.position.y, hit.point.z);
		}
	}

	public void getHitInfo()
	{
		
	}
}
