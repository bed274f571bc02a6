/*
 * Copies the saved level list and level star arrays from player preferences into GameManager's
 * static fields on start.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable()]
public class LoadState : MonoBehaviour
{
	
	public virtual void  Start()
	{
		GameManager.levels = PlayerPrefsX.GetStringArray("levels");
		GameManager.levelStars = PlayerPrefsX.GetStringArray("levelStars");
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  Main()
	{
	}
}
