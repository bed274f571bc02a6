/*
 * Chooses the background texture at start: paidTexture when the stored Unlock value is 1,
 * otherwise freeTexture.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable()]
public class BGChange : MonoBehaviour
{
	
	public Texture freeTexture;
	public Texture paidTexture;
	
	public virtual void  Start()
	{
		// A missing Unlock key reads as 0, so the free texture is used.
		if (PlayerPrefs.GetInt("Unlock") == 1)
		{
			gameObject.guiTexture.texture = this.paidTexture;
		}
		else
		{
			gameObject.guiTexture.texture = this.freeTexture;
		}
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  Main()
	{
	}
}
