/*
 * Spawns en_particle where a bullet hits this object and deactivates the bullet instead of
 * destroying it.
 */
using UnityEngine;

public class env_effects : MonoBehaviour
{
	public GameObject en_particle;

	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnCollisionEnter(Collision col)
	{
		if (col.gameObject.tag == "bullet")
		{
			Object.Instantiate(en_particle, col.transform.position, col.transform.rotation);
			col.gameObject.SetActive(false);
		}
	}
}
