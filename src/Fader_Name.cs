/*
 * Fades the screen to a solid colour and back across a scene load by name, once start is set.
 * OnGUI draws a full-screen 1x1 texture at the static alpha and moves alpha. At full cover it
 * loads loadlevelname once and survives the load; OnLevelWasLoaded then switches to fading in, and
 * the object destroys itself when alpha reaches 0. Update keeps audio volume at 1 minus alpha.
 */
using UnityEngine;

public class Fader_Name : MonoBehaviour {


    public bool start ;
    public float fadeDamp;
    public string fadescene; 
    public Color fadecolor;
    public string loadlevelname;
    public bool isFadeIn;
    public int loadLevel;
    bool loadRequested;
   static public float alpha = 0f;
   
	// Use this for initialization
	void Start () 
    {
        PlayerPrefs.SetInt("Stop_Print" , 0);
	}
	
	// Update is called once per frame
	void Update () 
    {

        AudioListener.volume = 1 - alpha;
    }

    void OnGUI()
    {
        if (!start)
            return;

        GUI.color = new Color(GUI.color.r, GUI.color.g, GUI.color.b, alpha);
        Texture2D texture = new Texture2D(1, 1);
        texture.SetPixel(0, 0, fadecolor);
        texture.Apply();
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
        Destroy(texture);
        if (isFadeIn == true) 
        {
            alpha = Mathf.Lerp(alpha, -0.1f, 0.3f * Time.deltaTime);
        }
        else if(isFadeIn == false)
        {
          
            // The targets are 1.1 and -0.1 rather than 1 and 0 because Lerp only approaches its
            // target, so a target of exactly 1 or 0 would never let alpha reach the thresholds
            // checked below.
            alpha = Mathf.Lerp(alpha, 1.1f, fadeDamp * Time.deltaTime);
        }
        if (alpha >= 1f && !isFadeIn && !loadRequested)
        {
            loadRequested = true;
            Handheld.StartActivityIndicator();
            Application.LoadLevel("" + loadlevelname);
            DontDestroyOnLoad(this.gameObject);    
        }
        else if (alpha <= 0f && isFadeIn) 
        {
            Handheld.StopActivityIndicator();
            Destroy(this.gameObject);
            
        }
      
    }

    void OnLevelWasLoaded(int Level)
    {
        isFadeIn = true;
    }
}
