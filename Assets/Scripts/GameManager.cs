/*
 * Holds static state shared between scenes: arrays of level and star strings that start out empty,
 * and a screen name; Main has an empty body.
 */
using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable()]
public class GameManager : MonoBehaviour
{
	
	public static string[] levels = new string[0];
	
	public static string[] levelStars = new string[0];
	
	public static string screenToActivate;
	
	public virtual void  Main()
	{
	}
}
