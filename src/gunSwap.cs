/*
 * Caches the Animator of the object tagged zombiePlayer, and on each click steps Gun_No through 0,
 * 1, 2, 3, then back to 0.
 */
using UnityEngine;

public class gunSwap : MonoBehaviour {
	
	public int Gun_No   ;
	
	public   GameObject   zombiePlayer ;

	public Animator player_anim;
	
	void Start()
	
	{
		zombiePlayer  =  GameObject.FindGameObjectWithTag("zombiePlayer") ;
		player_anim=zombiePlayer.gameObject.GetComponent<Animator>();
	}
	
	void  OnClick() 
	{
		if(Gun_No<3)
		{
			Gun_No++;
		}
		else
		{
			Gun_No= 0;
		}
			
	}
	
}
