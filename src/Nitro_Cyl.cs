/*
 * Explodes a canister when an object tagged bullet enters its trigger. It spawns a blast effect
 * and disables the bullet, then sets Follow.die on every Enemy-tagged collider within 4 units and
 * deactivates itself.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Nitro_Cyl : MonoBehaviour {
    public bool once;
    public GameObject nitro_blast;
    public Collider[] en_colliders;
    public Nitro_Manager nitro_managerScr;

	// Use this for initialization
	void Start () {
        once = false;
        nitro_managerScr = GameObject.Find("Nitro_Manager").GetComponent<Nitro_Manager>();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
    void OnTriggerEnter(Collider col)
    {
        if (col.gameObject.tag == "bullet")
        {
            Instantiate(nitro_blast, transform.position, transform.rotation);
            col.gameObject.SetActive(false);
            if (!once)
            {
                StartCoroutine(addExplo());
            }
        }

    }

    IEnumerator addExplo()
    {
        // Uses radius 4 with no layer mask; only colliders tagged Enemy are acted on.
        en_colliders = Physics.OverlapSphere(transform.position, 4f);
        
        foreach (Collider enemy_coll in en_colliders)
        {
            if (enemy_coll.gameObject.tag == "Enemy")
            {
                enemy_coll.GetComponent<Follow>().die = true;
            }
        }
        once = false;
        gameObject.SetActive(false);
        yield return new WaitForSeconds(2f);
    }
}
