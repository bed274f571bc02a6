/*
 * Starts the ad SDK when the component starts and decides whether to show a fullscreen ad, using
 * the "AppHasBeenOpened" preference as a launch flag. Start sets the flag to 1 when it reads 0,
 * and pausing or quitting writes it back to 0. A fullscreen ad is requested only when Start finds
 * the flag already at 1.
 */
using System;
using System.Collections.Generic;
using SimpleJSON;
using UnityEngine;

public class AdManagerRevMob : MonoBehaviour
{
	public bool bannerOnBottom = true;
	
	
	private bool AlwaysShowRevMob = true;
	
	private bool IadDidShow;
	private bool HasStartedRevMob;
	
	
	
	public bool IsDebug;
	public bool ShowRevMobBanner;
	
	public bool IsAndroid;
	
	private RevMob revmob; 

  
	private RevMobIOSBanner revmobBanner;

	private RevMobIOSFullscreen iosFullScreen;
	
	
	 /// <summary>
	 /// App ids keyed by platform name, passed to RevMob.Start as they are.
	 /// </summary>
	 private static readonly Dictionary<string,string> appIds =
          new Dictionary<string,string>() {
				{"Android","YOUR_ANDROID_REVMOB_APP_ID"},
				{"IOS","YOUR_IOS_REVMOB_APP_ID"}
          };
	
	
	
	private void OnApplicationPause(bool pause)
    {
        PlayerPrefs.SetInt("AppHasBeenOpened",0);
		print("app pause");
    }
	
	private void OnApplicationQuit()
    {
       
		 print("app Quit");
		 PlayerPrefs.SetInt("AppHasBeenOpened",0);
		
    }
	
	private void OnEnable()
	{	
		
	}
	void OnDestroy()
	{
		if(revmob != null)
		{
			print("rev was destroyed");
			revmob = null;
		}
	}
	
	void OnDisable()
	{
		if(revmob != null)
		{
			print("rev was removed");
			revmob = null;
		}

	}
	
	void Start () {
		revmob = RevMob.Start(appIds);
		
		int number = UnityEngine.Random.Range(0,5);
		
		//first time showing ad
		if(PlayerPrefs.GetInt("AppHasBeenOpened") == 0)
		{
				PlayerPrefs.SetInt("AppHasBeenOpened",1);
		
		}else{
			
				// While AlwaysShowRevMob is true this branch always runs. Otherwise Range(0,5)
				// yields 0 to 4, which gives a one-in-five chance.
				if(number == 0 || AlwaysShowRevMob)
				{
					revmob.ShowFullscreen();
				}
		}
		
	}

}
