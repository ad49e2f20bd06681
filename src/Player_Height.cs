/*
 * Each frame while the saved World is 4, holds this object's y at 39.1 and keeps x and z.
 */
using UnityEngine;

public class Player_Height : MonoBehaviour
{

	void Start ()
	{
	
	}

	void Update () {

        if (PlayerPrefs.GetInt("World") == 4) {
            transform.position = new Vector3(transform.position.x, 39.1f, transform.position.z);
        }
	
	}
}
