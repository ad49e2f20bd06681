/*
 * Shows a frames-per-second reading on the label found by the name FPS_Text. A coroutine samples
 * the rate once a second, and Update copies the latest sample to the label every frame.
 */
using UnityEngine;
using System.Collections;

public class FPS : MonoBehaviour
{
    public float accum = 0;
    public float width1;
    public float width2;
    public float height1;
    public float height2;
    public int buildNo;
    private int level_no;
    public UILabel fps_label;
    
    
	// Use this for initialization
	void Start () 
	{
        StartCoroutine(fpps());
        level_no = PlayerPrefs.GetInt("level");
        fps_label = GameObject.Find("FPS_Text").GetComponent<UILabel>();
	}

    IEnumerator fpps()
    {
        for (; ; )
        {
            // The reading comes from the single frame the coroutine resumes on and is not an
            // average: a 0.02 s frame shows as 50.
            accum = 1 / Time.deltaTime;
            yield return new WaitForSeconds(1);
        }
        
    }
  
    void Update()
    {
        if(fps_label != null)
        {
            fps_label.text="FPS:"+ accum;
        }
    }
    void OnGUI()
    {
    }
}
