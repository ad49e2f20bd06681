/*
 * Pre-creates inactive coin and bag objects at this object's position in Start and publishes
 * itself through the static instance. coin_spawn and bag_spawn each reactivate the first inactive
 * item at the given position, and do nothing when every pooled item is active.
 */
using UnityEngine;
using System.Collections.Generic;

public class Bag_Coin_Pool : MonoBehaviour {

	public GameObject coin;
	public GameObject bag;
	
	public int coin_pool_count = 0;
	public int Bag_pool_count = 0;
	
	public List<GameObject> coin_list = new List<GameObject>();
	public List<GameObject> bag_list = new List<GameObject>();

	public static Bag_Coin_Pool instance;
	
	
	
	void Start () {
		// The instance is assigned in Start, so callers that run before this Start cannot reach it
		// yet.
		instance = this;
		for (int i = 0; i < coin_pool_count; i++) {
			
			GameObject _coin = (GameObject)Instantiate (coin, new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
			coin_list.Add (_coin);
			_coin.SetActive (false);
		}		
		for (int i = 0; i < Bag_pool_count; i++) {
			
			GameObject _bag = (GameObject)Instantiate (bag, new Vector3 (transform.position.x, transform.position.y, transform.position.z), Quaternion.identity);
			bag_list.Add (_bag);
			_bag.SetActive (false);
		}	
	}
	
	

	void Update () {
	
	}

	
	public void coin_spawn(Vector3 pos){

		// The bound is coin_pool_count, which equals coin_list's length only as long as nothing
		// but Start adds to the list.
		for (int i = 0; i < coin_pool_count; i++) {
			
			if(coin_list[i].activeInHierarchy == false){
				coin_list[i].transform.position = pos;
				coin_list[i].SetActive(true);
				break;
			}
		}
	}
	
	
	
	public void bag_spawn(Vector3 pos){
		
		for (int i = 0; i < bag_list.Count; i++) {
			
			if(bag_list[i].activeInHierarchy == false){
				
				bag_list[i].transform.position = pos;
				bag_list[i].SetActive(true);
				break;
			}
		}
	}
	
}
