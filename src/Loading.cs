/*
 * Sets the UI root height from the camera aspect, then reads the Load value from PlayerPrefs and
 * starts an asynchronous scene load with the device activity indicator showing. The coroutine
 * stops the indicator once progress reaches 0.9, and Update stops it once the operation is done.
 */
using UnityEngine;
using System.Collections;

public class Loading : MonoBehaviour {
	
	public AsyncOperation async;
	public UISprite fore_bg;
	public bool once;
	public Camera cam;
	public UIRoot uiRoot;
	
	// Use this for initialization
	void Start () 
	{
		// An aspect below 1.6, such as 4:3 at 1.33, gets height 990; 16:9 at 1.78 gets 800.
		if(cam.aspect <1.6f)
		{
			uiRoot.manualHeight = 990;
		}
		else
		{
			uiRoot.manualHeight=800;
		}
		
		Handheld.SetActivityIndicatorStyle (AndroidActivityIndicatorStyle.Small);
		switch (PlayerPrefs.GetString("Load"))
		{
		// Tutorial and World1 both load World1. A value with no case starts nothing, and async
		// stays null.
		case "Tutorial":
			Handheld.StartActivityIndicator();
			async = Application.LoadLevelAsync("World1");
			StartCoroutine(LoadLevelProgress(async)); 
			break;
		case "World1":
			Handheld.StartActivityIndicator();
			async = Application.LoadLevelAsync("World1");
			StartCoroutine(LoadLevelProgress(async)); 
			break;
		case "World2":
			Handheld.StartActivityIndicator();
			async = Application.LoadLevelAsync("World2_BKP");
			StartCoroutine(LoadLevelProgress(async)); 
			break;
		case "World3_Levels":
			Handheld.StartActivityIndicator();
			async = Application.LoadLevelAsync("World3_Levels");
			StartCoroutine(LoadLevelProgress(async));
			break;
		case "World3":
			Handheld.StartActivityIndicator();
			async = Application.LoadLevelAsync("World3");
			StartCoroutine(LoadLevelProgress(async));
			break;
		case "MenuPage":
			Handheld.StartActivityIndicator();
			async = Application.LoadLevelAsync("MenuPage");
			StartCoroutine(LoadLevelProgress(async));
			break;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(async != null && async.isDone)
		{
			Handheld.StopActivityIndicator();
		}
	}
	
	
	IEnumerator LoadLevelProgress(AsyncOperation async) 
	{
		while(!async.isDone) {
			float loadProgress = async.progress;
			
			if(loadProgress>=0.9f)
			{
				Handheld.StopActivityIndicator();
				break;
			}
			else
			{
				yield return null;
			}
			
		}
		
		yield return async;
   }
}
