/*
 * Walks a NavMeshAgent through waypoints tagged WayPath and pauses at each one. Start collects the
 * waypoints in the order of their number suffix and heads for the one at index i. On arrival,
 * Update sets inc and then plays the attack animation for wait seconds. After that it advances i
 * and sets the next destination. Control passes to the Follow component, and this script disables
 * itself, once the player comes within 5 units or the route ends.
 */
using System.Collections.Generic;
using UnityEngine;

public class WayPathScript : MonoBehaviour {

    public NavMeshAgent waypath;
    public List<GameObject> MyTarget = new List<GameObject>();
    public bool inc;
    public bool onetime;
    public Transform Player;
    public float wait;
    public int i;
    public GameObject BombInst;
    public GameObject Cube000;

    // Use this for initialization
    void Start () {
        Player = GameObject.Find("Player").transform;
        onetime = false;
        wait = 3;
        Cube000 = GameObject.Find("Cube000");
        GameObject[] targets = GameObject.FindGameObjectsWithTag("WayPath");
        

        // Orders the targets by the number in their names: e runs from 0 to one less than the
        // count of tagged objects. With objects Waypath_0 and Waypath_2, only Waypath_0 is added,
        // because 2 is never reached. A duplicated name is added twice.
        for (int e = 0; e < targets.Length; e++)
        {
            for (int j = 0; j < targets.Length; j++)
            {
                if (targets[j].name == "Waypath_" + e)
                {
                    MyTarget.Add(targets[j]);
                }

            }
        }
        waypath = this.gameObject.GetComponent<NavMeshAgent>();
        // MyTarget must be non-empty and i must be a valid index, or this lookup fails.
        waypath.SetDestination(MyTarget[i].transform.position);

	}
	
	// Update is called once per frame
	void Update () {
        float dist = Vector3.Distance(Player.position, this.transform.position);
        print(dist);

        // Hands control to Follow; disabling this component stops its Update from running again.
        if (dist < 5)
        {
            this.gameObject.GetComponent<Follow>().enabled = true;
            this.enabled = false;
        }

        if (inc)
        {
            onetime = true;
            // Only indices 0 to 3 are visited, so at most four waypoints are used however many
            // exist; with fewer, the last one found ends the route.
            if (i < 3 && i < MyTarget.Count - 1)
            {
                // The countdown starts at 3 seconds, so at 60 frames per second the pause lasts
                // about 180 frames, and the attack animation is requested every frame.
                if (wait > 0)
                {
                    wait -= Time.deltaTime;
                    
                    this.GetComponent<Animation>().Play("Attack");
                }
                else
                {
                    onetime = false;
                    this.GetComponent<Animation>().Play("Walk");
                    i++;
                    setDest(i);
                    inc = false;
                    wait = 3;
                }
              
            }
            else
            {
                this.gameObject.GetComponent<Follow>().enabled = true;
                this.enabled = false;
            }
            
        }
        else if (waypath.remainingDistance <= 0.0f)
        {           
            inc = true;            
        }
	}
    void setDest(int l)
    {
        waypath.SetDestination(MyTarget[l].transform.position);
    }
   
    
}
