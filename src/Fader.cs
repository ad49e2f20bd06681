using UnityEngine;

/// <summary>
/// Full-screen colour fade. A fade-out loads the scene numbered loadLevel; the object survives the
/// load and fades back in.
/// </summary>
public class Fader : MonoBehaviour {


    public bool start ;
    public float fadeDamp;
    public string fadescene; 
    public Color fadecolor;
    public string loadlevelname;
    public bool isFadeIn;
    public int loadLevel;
    bool loadRequested;
   /// <summary>
   /// Static, so every Fader shares one alpha value, and the audio volume follows it.
   /// </summary>
   static public float alpha = 0f;
   
	// Use this for initialization
	void Start () {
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
        // A new 1x1 texture is created on every GUI call and destroyed once drawn.
        Texture2D texture = new Texture2D(1, 1);
        texture.SetPixel(0, 0, fadecolor);
        texture.Apply();
        GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), texture);
        Destroy(texture);
        if (isFadeIn == true) 
        {
            // Lerps toward -0.1 and 2 rather than toward 0 and 1, so alpha actually crosses 0 and
            // 1 and the checks below fire.
            alpha = Mathf.Lerp(alpha, -0.1f, fadeDamp * Time.deltaTime);
        }
        else if(isFadeIn == false)
        {
          
            alpha = Mathf.Lerp(alpha, 2f, fadeDamp * Time.deltaTime);
        }
        if (alpha >= 1f && !isFadeIn && !loadRequested)
        {
            loadRequested = true;
            Handheld.StartActivityIndicator();
            // DontDestroyOnLoad keeps this object across the load so it can fade in. The load
            // is requested once, though alpha stays at or above 1 until the new scene is in.
            Application.LoadLevel(loadLevel);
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
        // Switches the surviving fader to fade-in in the new scene; it destroys itself once alpha
        // drops to 0.
        isFadeIn = true;
    }
}
