/*
 * Spins the object about its local Y axis at 90 degrees per second, whatever the frame rate.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable()]
public class RotateObject : MonoBehaviour
{
	
	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
		transform.Rotate(0f, 90 * Time.deltaTime, 0f);
	}
	
	public virtual void  Main()
	{
	}
}
