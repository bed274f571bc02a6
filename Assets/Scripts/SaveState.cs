/*
 * Writes GameManager's level list and stars to player preferences under the keys LoadState reads,
 * on pause, quit or disable.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable()]
public class SaveState : MonoBehaviour
{
	
	/// <summary>
	/// Unity calls this on resume as well (pauseStatus false), so both transitions save.
	/// </summary>
	public virtual void  OnApplicationPause(bool pauseStatus)
	{
		print("App has quit paused...");
		Save();
		
	}
	
	public virtual void  OnApplicationQuit()
	{
		Save();
		print("App has quit... savin");
	}
	
	public virtual void  OnDisable()
	{
		Save();
		print("Scene has quit... savin");
	}
	
	public virtual void  Save()
	{
		PlayerPrefsX.SetStringArray("levels", GameManager.levels);
		PlayerPrefsX.SetStringArray("levelStars", GameManager.levelStars);
	}
	
	public virtual void  Main()
	{
	}
}
