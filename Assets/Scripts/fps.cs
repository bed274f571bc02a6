using System;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable()]
public class fps : MonoBehaviour
{
	
	// Attach this to a GUIText to make a frames/second indicator.
	// It calculates frames/second over each updateInterval, so the display does not
	// keep changing wildly.
	//
	// Instead of this, you can also use Time.smoothDeltaTime.
	
	public float updateInterval = 0.5F;
	
	private float accum = 0.0F;
	
	private int frames = 0;
	
	private float timeleft = 0.0F;
	
	public bool on = false;
	
	public virtual void  Start()
	{
		if (!on)
		{
			// Destroy takes effect after this frame, so the GUIText check below still runs.
			UnityEngine.Object.Destroy(gameObject);
		}
		
		if (!guiText)
		{
			print("FramesPerSecond needs a GUIText component!");
			enabled = false;
		}
		else
		{
			timeleft = updateInterval;
		}
	}
	
	public virtual void  Update()
	{
		timeleft -= Time.deltaTime;
		// Sums per-frame FPS scaled by timeScale; the average divides by frames, e.g. 30 frames
		// summing 1800 show 60.00.
		accum += Time.timeScale / Time.deltaTime;
		++frames;
		
		// Interval ended - update GUI text and start new interval
		if (!(timeleft > 0.0))
		{
			// display two fractional digits (f2 format)
			guiText.text = RuntimeServices.op_Addition(string.Empty, (accum / frames).ToString("f2"));
			timeleft = updateInterval;
			accum = 0.0F;
			frames = 0;
		}
	}
	
	public virtual void  Main()
	{
	}
}
