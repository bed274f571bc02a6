/*
 * On Awake, deactivates each object tagged Levels except the one whose name equals
 * GameManager.screenToActivate.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable()]
public class SetLevelVisible : MonoBehaviour
{
	
	public GameObject[] levels;
	
	public virtual void  Awake()
	{
		// Only active objects are found, so already-hidden levels stay untouched.
		levels = GameObject.FindGameObjectsWithTag("Levels");
		int item = 0;
		int count = levels.Length;
		while(item < count)
		{
			if (GameManager.screenToActivate != levels[item].name)
			{
				levels[item].SetActive(false);
			}
			item++;
		}
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  Main()
	{
	}
}
