/*
 * Throws a short burst of bone pieces once, about a second after TurnNoPar is set true from
 * elsewhere. Three prefabs are spawned with small position offsets. Each gets the same local
 * launch velocity, turned by a different object rotation, and each is destroyed after two seconds.
 */
using UnityEngine;

public class DeathBodyParts : MonoBehaviour {
    public bool TurnNoPar;
	public GameObject Bone;
	public GameObject Bone2;
	public GameObject Bone3;
    public GameObject Bone4;
    public GameObject Bone5;
	public float timer;
	
	// Use this for initialization
	void Start () {
		TurnNoPar=false;
	}
	
	// Update is called once per frame
	void Update () {
		if (TurnNoPar == true) {
			// Accumulates time only while armed. The burst happens on the first frame after more
			// than one second has passed.
			timer += Time.deltaTime;
			if(timer > 1){
				// The object is rotated to 0, 90 and 180 degrees around Y before each spawn, so
				// TransformDirection turns the same local (1, 4, 1) into three different world
				// directions. The object keeps the last rotation of 180 degrees.
				this.gameObject.transform.rotation = Quaternion.Euler(0,0,0);
                // and spawn it off!
                GameObject clone;
                clone = Instantiate(Bone, new Vector3(transform.position.x+0.3f, transform.position.y, transform.position.z), Quaternion.identity) as GameObject;
                clone.GetComponent<Rigidbody>().velocity = transform.TransformDirection(new Vector3(1, 4, 1));
                Destroy(clone, 2);
				this.gameObject.transform.rotation = Quaternion.Euler(0,90,0);
                GameObject clone1;
                clone1 = Instantiate(Bone2, new Vector3(transform.position.x, transform.position.y+0.4f, transform.position.z), Quaternion.identity) as GameObject;
                clone1.GetComponent<Rigidbody>().velocity = transform.TransformDirection(new Vector3(1, 4, 1));
                Destroy(clone1, 2);
				this.gameObject.transform.rotation = Quaternion.Euler(0,180,0);
                GameObject clone2;
                clone2 = Instantiate(Bone3, new Vector3(transform.position.x, transform.position.y-0.3f, transform.position.z-0.3f), Quaternion.identity) as GameObject;
                clone2.GetComponent<Rigidbody>().velocity = transform.TransformDirection(new Vector3(1, 4, 1));
                Destroy(clone2, 2);
					// Resetting both the timer and the flag limits each arming to one burst.
					timer=0;
					TurnNoPar=false;
			}
		}
	}
}
