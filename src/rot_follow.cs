/*
 * Keeps the tree_rot particle emission off until the child named tree has a Follow component whose
 * start_rot is set.
 */
using UnityEngine;

public class rot_follow : MonoBehaviour {

	public Transform tree;
	public Transform tree_rot;

	void Start () {
		tree = transform.FindChild("tree");
		tree_rot.gameObject.GetComponent<ParticleSystem>().enableEmission = false;
	}
	

	void Update () {
	
		if(tree != null)
		{
			if(tree.GetComponent<Follow>().start_rot)
			{
				tree_rot.gameObject.GetComponent<ParticleSystem>().enableEmission = true;
			}
			
		}
		else
		{

		}
	}
}
