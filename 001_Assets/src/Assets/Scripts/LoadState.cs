using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable()]
public class LoadState : MonoBehaviour
{
	
	public virtual void  Start()
	{
	}
	
	public virtual void  Update()
	{
	}
	
	public virtual void  Main()
	{
	}
}
