/*
 * Runs a survival mode of twenty numbered waves, and only when the saved "World" preference is 3.
 * Each frame, Update checks whether the kill counter has reached area_coll.Totalenemy_count. When
 * it has, Update stops the En_Spawn spawners, and Wave_Inc advances area_coll.wavecount and sets
 * the next kill target through Reset_Parameters. While PauseScr.z_time is 1, the block for each
 * area flag that is set runs its health-pack timer. Once a wave's delay has passed, that block
 * shows the wave's GameObject and enables its spawner group. One pooled health-pack object is
 * moved, shown and hidden by every area, and all areas share the ispartical flag, so only one pack
 * is placed at a time.
 */
using UnityEngine;

public class Survival_Waves : MonoBehaviour {

	/// <summary>
	/// Kill target used for wave 20. Start sets it to 100, and it grows by Follow.EnemyWaveCount
	/// each time Wave_Inc lands on wave 20: if that value were 10, it would go 110, then 120.
	/// </summary>
	public int enemyCountSurv;
	/// <summary>
	/// Fifteen placement points found by name in Start. Each area draws from its own block of
	/// three, such as indices 0–2 for area 0 and 12–14 for area 4.
	/// </summary>
	private GameObject[] Heath_pack_pos;
	/// <summary>
	/// Twenty objects named Wave0 to Wave19, so waves[n-1] is the object shown when wave n starts.
	/// </summary>
	private GameObject[] waves;
	public GameObject boxs;
    public GameObject health_box;
	/// <summary>
	/// Set when the kill target is met. While it is true, Update calls Wave_Inc, and
	/// Reset_Parameters clears it again, so the wave advances once per target reached.
	/// </summary>
	public bool isIncwave;
	/// <summary>
	/// True while no health pack is placed. It is shared by all areas, so a pack placed in one area
	/// holds back every other area until some area's timer passes its upper limit and resets the
	/// flag.
	/// </summary>
	public bool ispartical;
	public int enemies_on_screen;
	public int enemy_num;

	/// <summary>
	/// Static wave number, set inside each wave block only once that wave's object is shown, so it
	/// trails area_coll.wavecount for a short time after a change. Wave_Inc passes it to
	/// Enemy_Powers.
	/// </summary>
	public static int WaveCount;
	/// <summary>
	/// Health-pack timers, one per area, from timer0 for area 0 to timer6 for area 6. Each area's
	/// block zeroes the previous area's timer, so returning to an area restarts its count.
	/// </summary>
	[HideInInspector] public float timer0;
	[HideInInspector] public float timer1;
	[HideInInspector] public float timer2;
	[HideInInspector] public float timer3;
	[HideInInspector] public float timer4;
	[HideInInspector] public float timer5;
	[HideInInspector] public float timer6;
	[HideInInspector] public float timer7;
	[HideInInspector] public float timer8;
	/// <summary>
	/// Kills counted toward the current wave. Update compares it with area_coll.Totalenemy_count
	/// and sets it back to 0 once the target is reached.
	/// </summary>
	public float Wavekill_count;
	public float Enemy_GenTime;
	/// <summary>
	/// The wave delay clocks are not reset between waves. wavetimes serves waves 1–6, wavetimes1
	/// serves waves 7–12 and wavetimes2 serves waves 13–20. Each wave's thresholds start from where
	/// the previous wave clamped the clock: wave 2 starts from 2 and waits until the clock passes
	/// 4.
	/// </summary>
	[HideInInspector] public float wavetimes;
	[HideInInspector] public float wavetimes1;
	[HideInInspector] public float wavetimes2;
	[HideInInspector] public float wavetimes3;
	[HideInInspector] public float wavetimes4;
	[HideInInspector] public float wavetimes5;

	public Area_coll area_coll;

    public GameObject en_powers;

	public GameObject NewTrees;
	public GameObject Box_Clone;
	/// <summary>
	/// While true, the current area's health-pack timer stops advancing.
	/// </summary>
	[HideInInspector]  public bool IsheathTime;
	[HideInInspector]  public bool IsheathTime1;
	[HideInInspector]  public bool IsheathTime2;
	[HideInInspector]  public bool IsheathTime3;
	[HideInInspector]  public bool IsheathTime4;
	[HideInInspector]  public bool IsheathTime5;
	[HideInInspector]  public bool IsheathTime6;
    /// <summary>
    /// The one health-pack instance, created in Start from health_box. After that it is only moved,
    /// shown and hidden, never created again.
    /// </summary>
    public GameObject health_packPool;
	void  Start (){
        this.enemyCountSurv = 100;
		// GameObject.Find returns only active objects, so Wave0 to Wave19 must be active in the
		// scene when Start runs. Each one is found first and then hidden, which keeps its
		// reference for later activation. A name that is not found leaves null, and the SetActive
		// call on it then throws.
		waves = new GameObject[20];
		for (int i = 0; i < waves.Length; i++) {
		 	waves [i] = GameObject.Find ("Wave" + i);
			waves [i].SetActive (false);

		}
		// The placement points are only looked up, never hidden, and a name that is not found
		// stays null until an area picks that index.
		Heath_pack_pos = new GameObject[15];
		for (int i = 0; i < Heath_pack_pos.Length; i++) {

			Heath_pack_pos [i] = GameObject.Find ("Heath_pack_pos" + i);
		}
		enemies_on_screen =6; 
		enemy_num = 0;
		// Outside world 3 the component disables itself, so Update never runs. The rest of Start
		// still executes, including the health-pack instantiation at the end.
		if (PlayerPrefs.GetInt ("World") != 3) {
			this.enabled = false;
		}
        ispartical = true;
        // area_coll, en_powers and NewTrees are looked up only in world 3. Update reads area_coll
        // on every frame, so it relies on this branch having run.
        if (PlayerPrefs.GetInt("World") == 3)
        {
            
            IsheathTime = false;
            IsheathTime1 = false;
            IsheathTime2 = false;
            IsheathTime3 = false;
            IsheathTime4 = false;
            IsheathTime5 = false;
            IsheathTime6 = false;
            NewTrees = GameObject.Find ("tree(Clone)");
            en_powers = GameObject.Find("Enemy_Powers");
            area_coll =GameObject.Find("Area_Decider").GetComponent<Area_coll>();
         
		}
        // Created in every world at this object's transform. healthPack_Inst and the area timers
        // reuse this single instance rather than creating more.
        health_packPool = (GameObject)Instantiate (health_box,  transform.position,  transform.rotation);
	}
	/// <summary>
	/// Each frame completes a wave when its kill target is met and advances to the next one. It
	/// then runs the area health-pack and wave-start logic, and finally checks the wave-10
	/// achievement.
	/// </summary>
	void  Update (){
		// Reaching the target switches off spawners 0 to 34, so no enemies appear between waves.
		// The next wave's block re-enables its own group after its delay.
		if (Wavekill_count >= area_coll.Totalenemy_count) {
			Wavekill_count = 0f;
			isIncwave = true;
			area_coll.enemy_span_pos[0].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[1].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[2].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[3].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[4].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[5].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[6].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[7].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[16].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[8].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[9].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[10].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[11].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[12].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[13].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[14].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[15].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[16].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[17].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[18].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[19].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[20].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[21].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[22].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[23].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[24].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[25].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[26].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[27].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[28].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[29].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[30].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[31].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[32].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[33].GetComponent<En_Spawn>().enabled = false;
			area_coll.enemy_span_pos[34].GetComponent<En_Spawn>().enabled = false;
			
		}
		
		// Runs in the same frame the target is met. Reset_Parameters inside Wave_Inc clears the
		// flag, so this runs once per completed wave.
		if (isIncwave == true) {

			Wave_Inc();

		} 

		
		
		// Timers, health packs and wave starts advance only while PauseScr.z_time is exactly
		// 1.00f. The kill check above and the achievement check below run whatever its value.
		if (PauseScr.z_time.Equals(1.00f))
        {
			
			if (area_coll.isarea0 == true) 
			{
				// Area 0's timer counts seconds. Between 10 and 20 seconds one pack is placed at a
				// random point from 0 to 2, chosen because Random.Range excludes its integer upper
				// bound.
				if(IsheathTime == false)
				{
					timer0+= Time.deltaTime;
				}
	        
	        
				if (timer0 >10  && timer0 <20) {
					if(ispartical== true)
					{
						healthPack_Inst(Heath_pack_pos [UnityEngine.Random.Range (0, 3)].transform);
						Box_Clone =boxs;
						ispartical = false;
					}

		                } else if (timer0 > 20) {
					// Past 20 the pack is hidden and the timer restarts at a random whole number
					// from 0 to 19. A restart at 15 places the next pack on the following frame,
					// while a restart at 0 waits 10 seconds.
					timer0 = UnityEngine.Random.Range (0, 20);
					health_packPool.SetActive(false);
					ispartical = true;
					
				}
				// Wave 1 on the shared clock: past 1 second waves[0] is shown and its scale grows
				// by 1 on every frame. Past 2 seconds spawners 0–2 are enabled. Clamping the clock
				// at 2 keeps both conditions true, so the growth and enabling repeat every frame
				// until the wave ends.
				if (area_coll.wavecount == 1) 
				{
					WaveCount=1;
					wavetimes+=Time.deltaTime;
					if(wavetimes >1)
					{

						waves[0].gameObject.SetActive(true);
						waves[0].transform.localScale+=new Vector3(1,1,1);
					}

					if(wavetimes >2)
					{
						area_coll.enemy_span_pos[0].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[1].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[2].GetComponent<En_Spawn>().enabled = true;
						wavetimes=2;
					}
				

				}

				// Wave 2 continues from the clamp of 2 left by wave 1. It waits about 2 more
				// seconds for the clock to pass 4, then shows waves[1] and enables spawners 0–2 in
				// the same step.
				if (area_coll.wavecount == 2) 
				{
					WaveCount=2;
					wavetimes+=Time.deltaTime;
					if(wavetimes >4)
					{
				  
						waves[1].gameObject.SetActive(true);
						waves[1].transform.localScale+=new Vector3(1,1,1);

					  


						area_coll.enemy_span_pos[0].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[1].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[2].GetComponent<En_Spawn>().enabled = true;
						wavetimes=4;
					}

				}





					
			}
			
			// Entering area 1 zeroes area 0's timer. Area 1 places packs from points 3–5 between
			// 15 and 30 seconds, then restarts its timer at 0, 1 or 2, so the next pack comes
			// after roughly 13 to 15 seconds.
			if (area_coll.isarea1 == true) 
			{
				timer0 = 0f;
				if(IsheathTime == false)
				{
					timer1+= Time.deltaTime;
				}

				if (timer1 >15  && timer1 <30) {

					
					if(ispartical== true)
					{
						healthPack_Inst(Heath_pack_pos[UnityEngine.Random.Range(3, 6)].transform);
					
						ispartical = false;
						
					}
					
					
					
				} else if (timer1 > 30) {
					health_packPool.SetActive(false);
					timer1 = UnityEngine.Random.Range(0, 3);
				
					ispartical = true;
					
					
				}
				// Wave 3 starts from 4 on the shared clock. waves[2] shows once the clock passes
				// 6, about 2 seconds in, and spawners 3–10 start past 9, about 5 seconds in.
				if (area_coll.wavecount == 3) 
				{

					wavetimes+=Time.deltaTime;
					if(wavetimes >6)
					{
				  
						waves[2].gameObject.SetActive(true);
						waves[2].transform.localScale+=new Vector3(1,1,1);
						WaveCount=3;
					}
					
					if(wavetimes >9)
					{


						area_coll.enemy_span_pos[3].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[4].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[5].GetComponent<En_Spawn>().enabled = true;

						area_coll.enemy_span_pos[6].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[7].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[8].GetComponent<En_Spawn>().enabled = true;

						area_coll.enemy_span_pos[9].GetComponent<En_Spawn>().enabled = true;

						area_coll.enemy_span_pos[10].GetComponent<En_Spawn>().enabled = true;

						wavetimes=9;
					}
					
				}

				// Wave 4 starts from the clamp of 9. It shows waves[3] and enables spawners 3 and
				// 4 past 11, then enables spawners 5–10 past 12.
				if (area_coll.wavecount == 4) 
				{
					wavetimes+=Time.deltaTime;
					if(wavetimes >11)
					{

						waves[3].gameObject.SetActive(true);
					  waves[3].transform.localScale+=new Vector3(1,1,1);
						

						area_coll.enemy_span_pos[3].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[4].GetComponent<En_Spawn>().enabled = true;
						
						WaveCount=4;
					}

					if(wavetimes >12)
					{

						area_coll.enemy_span_pos[5].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[6].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[7].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[8].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[9].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[10].GetComponent<En_Spawn>().enabled = true;

						wavetimes=12;
					}
					
				}





				
			}
			// Wave 5 starts from 12. waves[4] shows past 14 and spawners 3–10 start past 15, and
			// the clock is then held at 15 for wave 6.
			if (area_coll.wavecount == 5) 
			{
				wavetimes+=Time.deltaTime;
				if(wavetimes >14)
				{


					waves[4].gameObject.SetActive(true);
					waves[4].transform.localScale+=new Vector3(1,1,1);

					WaveCount=5;
				}
				
				if(wavetimes >15)
				{


					area_coll.enemy_span_pos[3].GetComponent<En_Spawn>().enabled = true;
					
					area_coll.enemy_span_pos[4].GetComponent<En_Spawn>().enabled = true;
					
					area_coll.enemy_span_pos[5].GetComponent<En_Spawn>().enabled = true;
					
					area_coll.enemy_span_pos[6].GetComponent<En_Spawn>().enabled = true;
					
					area_coll.enemy_span_pos[7].GetComponent<En_Spawn>().enabled = true;
					
					area_coll.enemy_span_pos[8].GetComponent<En_Spawn>().enabled = true;
					
					area_coll.enemy_span_pos[9].GetComponent<En_Spawn>().enabled = true;
					
					area_coll.enemy_span_pos[10].GetComponent<En_Spawn>().enabled = true;
					
					wavetimes=15;
				}
				
			}
			// Area 2 zeroes area 1's timer and places packs from points 6–8. Like area 0, and
			// unlike areas 1 and 3–6, its timer restarts at a random value from 0 to 19.
			if (area_coll.isarea2 == true) 
			{
				timer1 = 0f;
				if(IsheathTime == false)
				{
					timer2+= Time.deltaTime;
				}
				
				if (timer2 >15  && timer2 <30) {
					
					
					if(ispartical== true)
					{
						healthPack_Inst(Heath_pack_pos[UnityEngine.Random.Range(6, 9)].transform);
						
						ispartical = false;
						
					}
					
					
					
				} else if (timer2 > 30) {
					health_packPool.SetActive(false);
					timer2 = UnityEngine.Random.Range(0, 20);
					ispartical = true;
					
					
				}



				// Wave 6 starts from 15. waves[5] shows past 17 and spawners 11–18 start past 18.
				// This is the last wave timed on wavetimes.
				if (area_coll.wavecount == 6) 
				{




					wavetimes+=Time.deltaTime;
					if(wavetimes >17)
					{


						waves[5].gameObject.SetActive(true);
						waves[5].transform.localScale+=new Vector3(1,1,1);
						

						WaveCount=6;

					}
					
					if(wavetimes >18)
					{


						area_coll.enemy_span_pos[11].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[12].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[13].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[14].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[15].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[16].GetComponent<En_Spawn>().enabled = true;

						area_coll.enemy_span_pos[17].GetComponent<En_Spawn>().enabled = true;
				
						area_coll.enemy_span_pos[18].GetComponent<En_Spawn>().enabled = true;

						wavetimes=18;
					}
					
				}

				// Wave 7 moves to wavetimes1, which starts at 0, so its thresholds drop back to 1
				// second for waves[6] and 4 seconds for spawners 13–18.
				if (area_coll.wavecount == 7) 
				{


					wavetimes1+=Time.deltaTime;
					if(wavetimes1 >1)
					{

						waves[6].gameObject.SetActive(true);
						waves[6].transform.localScale+=new Vector3(1,1,1);

						WaveCount=7;
					}
								
					if(wavetimes1 >4)
					{

						area_coll.enemy_span_pos[13].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[14].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[15].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[16].GetComponent<En_Spawn>().enabled = true;

						area_coll.enemy_span_pos[17].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[18].GetComponent<En_Spawn>().enabled = true;
						wavetimes1=4;
					}
					
				}
				

			}
			
			// Area 3 zeroes area 2's timer, places packs from points 9–11, and restarts its timer
			// at 0 to 2 after 30 seconds.
			if (area_coll.isarea3 == true) 
			{
				timer2 = 0f;
				if(IsheathTime == false)
				{
					timer3+= Time.deltaTime;
				}
				
				if (timer3 >15  && timer3 <30) {
					
					
					if(ispartical== true)
					{
						healthPack_Inst(Heath_pack_pos[UnityEngine.Random.Range(9, 12)].transform);
						
						ispartical = false;
						
					}
					
					
					
				} else if (timer3 > 30) {
					health_packPool.SetActive(false);
					timer3 = UnityEngine.Random.Range(0, 3);
					
					ispartical = true;
					
					
				}

				// Wave 8 starts from the clamp of 4, so it waits 3 seconds for waves[7] and 4
				// seconds for spawners 19–26.
				if (area_coll.wavecount == 8) 
				{
					

					wavetimes1+=Time.deltaTime;
					if(wavetimes1 >7)
					{


						waves[7].gameObject.SetActive(true);
						waves[7].transform.localScale+=new Vector3(1,1,1);

						WaveCount=8;
					}
					
					if(wavetimes1 >8)
					{

						area_coll.enemy_span_pos[19].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[20].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[21].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[22].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[23].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[24].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[25].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[26].GetComponent<En_Spawn>().enabled = true;
						
						wavetimes1 =8;
					}
					
				}


				// Wave 9 starts from 8. waves[8] shows after 2 seconds and spawners 19–26 start
				// after 3 seconds.
				if (area_coll.wavecount == 9) 
				{


					wavetimes1+=Time.deltaTime;
					if(wavetimes1 >10)
					{


						waves[8].gameObject.SetActive(true);
						waves[8].transform.localScale+=new Vector3(1,1,1);

						WaveCount=9;
					}


					if(wavetimes1 >11)
					{

						area_coll.enemy_span_pos[19].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[20].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[21].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[22].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[23].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[24].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[25].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[26].GetComponent<En_Spawn>().enabled = true;
						
						wavetimes1 =11;
					}
					
				}

				// Wave 10 starts from 11 and follows the same 2-second and 3-second pattern,
				// ending with the clock clamped at 14.
				if (area_coll.wavecount == 10) 
				{



					wavetimes1+=Time.deltaTime;
					if(wavetimes1 >13)
					{


						waves[9].gameObject.SetActive(true);
						waves[9].transform.localScale+=new Vector3(1,1,1);

						WaveCount=10;
					}

	
					if(wavetimes1 >14)
					{

						area_coll.enemy_span_pos[19].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[20].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[21].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[22].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[23].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[24].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[25].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[26].GetComponent<En_Spawn>().enabled = true;
						
						wavetimes1 =14;
					}
					
				}
				// Wave 11 starts from 14. waves[10] shows past 16 and spawners 19–26 start past
				// 17.
				if (area_coll.wavecount == 11) 
				{


					wavetimes1+=Time.deltaTime;
					if(wavetimes1 >16)
					{

						waves[10].gameObject.SetActive(true);
						waves[10].transform.localScale+=new Vector3(1,1,1);
						
						WaveCount=11;
					}

				
					if(wavetimes1 >17)
					{

						area_coll.enemy_span_pos[19].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[20].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[21].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[22].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[23].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[24].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[25].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[26].GetComponent<En_Spawn>().enabled = true;
						
						wavetimes1 =17;
					}
					
				}

				
			}
			


			
			// Area 4 zeroes area 3's timer and places packs from points 12–14, the last block of
			// the fifteen.
			if (area_coll.isarea4 == true) 
			{
				timer3 = 0f;
				if(IsheathTime == false)
				{
					timer4+= Time.deltaTime;
				}
				
				if (timer4 >15  && timer4 <30) {
					
					
					if(ispartical== true)
					{
						healthPack_Inst(Heath_pack_pos[UnityEngine.Random.Range(12, 15)].transform);
						
						ispartical = false;
						
					}
					
					
					
				} else if (timer4 > 30) {
					health_packPool.SetActive(false);
					timer4 = UnityEngine.Random.Range(0, 3);
				
					ispartical = true;
					
					
				}


				// Wave 12 starts from 17. waves[11] shows past 19 and spawners 27–34 start past
				// 20. This is the last wave timed on wavetimes1.
				if (area_coll.wavecount == 12) 
				{
					wavetimes1+=Time.deltaTime;
					if(wavetimes1 >19)
					{


						waves[11].gameObject.SetActive(true);
						waves[11].transform.localScale+=new Vector3(1,1,1);

						WaveCount=12;
					}
					if(wavetimes1 >20)
					{

						area_coll.enemy_span_pos[27].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[28].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[29].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[30].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[31].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[32].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[33].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[34].GetComponent<En_Spawn>().enabled = true;
						
						wavetimes1 =20;
					}


					
				}
				// Wave 13 moves to wavetimes2, which starts at 0, so waves[12] shows after 1
				// second and spawners 27–34 start after 2 seconds.
				if (area_coll.wavecount == 13) 
				{

					

					wavetimes2+=Time.deltaTime;
					if(wavetimes2 >1)
					{

						waves[12].gameObject.SetActive(true);
						waves[12].transform.localScale+=new Vector3(1,1,1);

						WaveCount=13;
					}
				
					if(wavetimes2 >2)
					{

						area_coll.enemy_span_pos[27].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[28].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[29].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[30].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[31].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[32].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[33].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[34].GetComponent<En_Spawn>().enabled = true;
						
						wavetimes2 =2;
					}
					
				}

				// Wave 14 starts from 2. waves[13] shows past 3 and spawners 27–34 start past 4.
				if (area_coll.wavecount == 14) 
				{



					wavetimes2+=Time.deltaTime;
					if(wavetimes2 >3)
					{


						waves[13].gameObject.SetActive(true);
						waves[13].transform.localScale+=new Vector3(1,1,1);

						WaveCount=14;
					}
				
					if(wavetimes2 >4)
					{

						area_coll.enemy_span_pos[27].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[28].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[29].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[30].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[31].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[32].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[33].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[34].GetComponent<En_Spawn>().enabled = true;
						
						wavetimes2 =4;
					}
					
				}



				
			}
			// Area 5 zeroes area 4's timer and reuses points 3–5, the same block that area 1 uses.
			if (area_coll.isarea5 == true) 
			{
				timer4 = 0f;
				if(IsheathTime == false)
				{
					timer5+= Time.deltaTime;
				}
				
				if (timer5 >15  && timer5 <30) {
					
					
					if(ispartical== true)
					{
						healthPack_Inst(Heath_pack_pos[UnityEngine.Random.Range(3, 6)].transform);
						
						ispartical = false;
						
					}
					
					
					
				} else if (timer5 > 30) {
					health_packPool.SetActive(false);
					timer5 = UnityEngine.Random.Range(0, 3);
				
					ispartical = true;
					
					
				}

				// Wave 15 starts from 4. waves[14] shows past 6 and spawners 3–10 start past 7.
				if (area_coll.wavecount == 15) 
				{

					wavetimes2+=Time.deltaTime;
					if(wavetimes2 >6)
					{
						 
				
						waves[14].gameObject.SetActive(true);
						waves[14].transform.localScale+=new Vector3(1,1,1);

						WaveCount=15;
					}
				
					if(wavetimes2 >7)
	                {
						area_coll.enemy_span_pos[3].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[4].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[5].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[6].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[7].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[8].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[9].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[10].GetComponent<En_Spawn>().enabled = true;


						wavetimes2 =7;
					}
					
				}
				// Wave 16 starts from 7. waves[15] shows past 9 and spawners 3–10 start past 10.
				if (area_coll.wavecount == 16) 
				{

					wavetimes2+=Time.deltaTime;
					if(wavetimes2 >9)
					{

						waves[15].gameObject.SetActive(true);
						waves[15].transform.localScale+=new Vector3(1,1,1);

						WaveCount=16;
					}
				
					if(wavetimes2 >10)
					{
						area_coll.enemy_span_pos[3].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[4].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[5].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[6].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[7].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[8].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[9].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[10].GetComponent<En_Spawn>().enabled = true;



						wavetimes2 =10;
					}
					
				}

				// Wave 17 starts from 10. waves[16] shows past 11 and spawners 3–10 start past 12.
				if (area_coll.wavecount == 17) 
				{

					wavetimes2+=Time.deltaTime;
					if(wavetimes2 >11)
					{

						waves[16].gameObject.SetActive(true);
						waves[16].transform.localScale+=new Vector3(1,1,1);

						WaveCount=17;
					}
				
					if(wavetimes2 >12)
					{

						area_coll.enemy_span_pos[3].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[4].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[5].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[6].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[7].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[8].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[9].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[10].GetComponent<En_Spawn>().enabled = true;

						
						wavetimes2 =12;
					}
					
				}


				
			}
			// Area 6 zeroes area 5's timer and reuses points 6–8, the same block that area 2 uses.
			// Its timer restarts at 0 to 2.
			if (area_coll.isarea6 == true) 
			{
				timer5 = 0f;
				if(IsheathTime == false)
				{
					timer6+= Time.deltaTime;
				}
				
				if (timer6 >15  && timer6 <30) {
					
					
					if(ispartical== true)
					{
						healthPack_Inst(Heath_pack_pos[UnityEngine.Random.Range(6, 9)].transform);
						
						ispartical = false;
						
					}
					
					
					
				} else if (timer6 > 30) {
					health_packPool.SetActive(false);
					timer6 = UnityEngine.Random.Range(0, 3);
					
					ispartical = true;
					
					
				}

				// Wave 18 starts from 12. waves[17] shows past 14 and spawners 11–18 start past
				// 15.
				if (area_coll.wavecount == 18) 
				{


					wavetimes2+=Time.deltaTime;
					if(wavetimes2 >14)
					{


						waves[17].gameObject.SetActive(true);
						waves[17].transform.localScale+=new Vector3(1,1,1);

						WaveCount=18;
					}
					
					if(wavetimes2 >15)
					{

						area_coll.enemy_span_pos[11].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[12].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[13].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[14].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[15].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[16].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[17].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[18].GetComponent<En_Spawn>().enabled = true;

						wavetimes2 =15;
					}
					
				}

				// Wave 19 starts from 15. waves[18] shows past 16 and spawners 11–18 start past
				// 17.
				if (area_coll.wavecount == 19) 
				{


					wavetimes2+=Time.deltaTime;
					if(wavetimes2 >16)
					{


						waves[18].gameObject.SetActive(true);
						waves[18].transform.localScale+=new Vector3(1,1,1);

						WaveCount=19;
					}
					
					if(wavetimes2 >17)
					{

						area_coll.enemy_span_pos[11].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[12].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[13].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[14].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[15].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[16].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[17].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[18].GetComponent<En_Spawn>().enabled = true;

						
						wavetimes2 =17;
					}
					
				}


				
			}
			
			// Area 7 has no health-pack timer and only starts wave 20. Starting from 17, waves[19]
			// shows past 19 and spawners 19–26 start past 20. In later rounds at the capped wave
			// 20, the clock is already at 20, so the spawners switch off at the kill check and
			// come back on in the same frame.
			if (area_coll.isarea7 == true) {
				if(area_coll.wavecount == 20) 
				{


					wavetimes2+=Time.deltaTime;
					if(wavetimes2 >19)
					{
						waves[19].gameObject.SetActive(true);
						waves[19].transform.localScale+=new Vector3(1,1,1);

						WaveCount=20;
					}
					if(wavetimes2 >20)
					{
						area_coll.enemy_span_pos[19].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[20].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[21].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[22].GetComponent<En_Spawn>().enabled = true;
				
						area_coll.enemy_span_pos[23].GetComponent<En_Spawn>().enabled = true;
			
						area_coll.enemy_span_pos[24].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[25].GetComponent<En_Spawn>().enabled = true;
						
						area_coll.enemy_span_pos[26].GetComponent<En_Spawn>().enabled = true;
						
						wavetimes2=20;
					}

				
				}

				
			}


			
			
		}
		// Once the wave number is at least 10 and Ray_cast.health is at least 50, this stores
		// wave10Health and calls AllAchivCall. It does so on every frame while the conditions hold
		// and the Achievment33 preference is still 0.
		if(area_coll.wavecount >=10 && Ray_cast.health >=50 && PlayerPrefs.GetInt("Achievment33") == 0)
		{
			PlayerPrefs.SetInt("wave10Health", 1);
			AchievementsScript.Instance.AllAchivCall();
			
		}
	}
	/// <summary>
	/// Advances area_coll.wavecount by one, capped at 20, then notifies Enemy_Powers. It then sets
	/// the new wave's kill target from a fixed table: 5, 7, 10, 12 and 15 for waves 1–5; 20 to 50
	/// in steps of 5 for waves 6–12; then 53, 55, and 60 to 80 in steps of 5 for waves 13–19.
	/// </summary>
	public void Wave_Inc (){
		if (area_coll.wavecount < 20) {
			area_coll.wavecount = area_coll.wavecount + 1;
		}
        // SendMessage calls en_powers_survival on the Enemy_Powers object with the static
        // WaveCount. The wave blocks update WaveCount only later, so it still holds the wave just
        // finished: 3 when wavecount has just become 4.
        en_powers.SendMessage("en_powers_survival", WaveCount);
		switch (area_coll.wavecount) {
		case 0:
			if (area_coll.wavecount == 1) {
				Reset_Parameters (5);
			}
			break;
		case 1:
			if (area_coll.wavecount == 1) {
				Reset_Parameters (5);
			}
			break;
			
		case 2:
			if (area_coll.wavecount == 2) {
				Reset_Parameters (7);
			}
			break;
			
		case 3:
			if (area_coll.wavecount == 3) {
				Reset_Parameters (10);
			}
			break;
			
		case 4:
			if (area_coll.wavecount == 4) {
				Reset_Parameters (12);
			}
			break;
			
		case 5:
			if (area_coll.wavecount == 5) {
				Reset_Parameters (15);
			}
			break;
			
		case 6:
			if (area_coll.wavecount == 6) {
				Reset_Parameters (20);
			}
			break;
			
		case 7:
			if (area_coll.wavecount == 7) {
				Reset_Parameters (25);
			}
			break;
			
		case 8:
			if (area_coll.wavecount == 8) {
				Reset_Parameters (30);
			}
			break;
			
		case 9:
			if (area_coll.wavecount == 9) {
				Reset_Parameters (35);
			}
			break;
		case 10:
			if (area_coll.wavecount == 10) {
				Reset_Parameters (40);
			}
			break;
			
		case 11:
			if (area_coll.wavecount == 11) {
				Reset_Parameters (45);
			}
			break;
		case 12:
			if (area_coll.wavecount == 12) {
				Reset_Parameters (50);
			}
			break;
		case 13:
			if (area_coll.wavecount == 13) {
				Reset_Parameters (53);
			}
			break;
		 case 14:
			if (area_coll.wavecount == 14) {
				Reset_Parameters (55);
			}
			break;
			
		case 15:
			if (area_coll.wavecount == 15) {
				Reset_Parameters (60);
			}
			break;
			
		case 16:
			if (area_coll.wavecount == 16) {
				Reset_Parameters (65);
			}
			break;
			
		case 17:
			if (area_coll.wavecount == 17) {
				Reset_Parameters (70);
			}
			break;
			
		case 18:
			if (area_coll.wavecount == 18) {
				Reset_Parameters (75);
			}
			break;
			
		case 19:
			if (area_coll.wavecount == 19) {
				Reset_Parameters (80);
			}
			break;
			
		// At the cap every further completion lands here again, so the target grows by
		// Follow.EnemyWaveCount each round. Starting from 100, a value of 10 gives 110, then 120.
		case 20:
			if (area_coll.wavecount == 20) {
                enemyCountSurv = enemyCountSurv + Follow.EnemyWaveCount;
                Reset_Parameters(enemyCountSurv);
                Debug.Log("enemyCountSurv" + this.enemyCountSurv);
			}
			break;
			
			
			
		}
	}
	/// <summary>
	/// Starts a wave's count. It zeroes area_coll.enemy_gen_count, installs the new kill target,
	/// and clears isIncwave so Update stops calling Wave_Inc until the target is met again.
	/// </summary>
	public void Reset_Parameters (int tot_en_cnt){
		area_coll.enemy_gen_count = 0;
		area_coll.Totalenemy_count = tot_en_cnt;
		isIncwave = false;
	}
	/// <summary>
	/// Places the single pooled pack at the given point's position and rotation and shows it.
	/// Calling it while a pack is already out moves that pack rather than adding another.
	/// </summary>
	public void healthPack_Inst(Transform pos)
	{
        health_packPool.transform.position = pos.position;
        health_packPool.transform.rotation = pos.rotation;
        health_packPool.SetActive(true);
	
	
	}
}
