/*
 * Once a second, writes floored speed and distance-from-start readings to two GUIText labels.
 * Start caches the transform and start position before launching the CalcDist loop, which runs
 * while the object is active.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using Boo.Lang.Runtime;
using Boo.Lang;

[Serializable()]
public class DistanceDriven : MonoBehaviour
{
	
	public virtual void  Start()
	{
		this.thisTransform = gameObject.transform;
		this.startPosition = transform.position;
		this.thisRigidbody = rigidbody;
		StartCoroutine("CalcDist");
	}
	
	public virtual IEnumerator  CalcDist()
	{
		while (true)
		{
			// Squared magnitudes keep readings quadratic: velocity 10 gives 100 * 0.08 = 8.
			float vel = rigidbody.velocity.sqrMagnitude * 0.08F;
			// A 100-unit offset gives 10000 * 0.00008 = 0.8, which floors to 0.
			float mag = (startPosition - thisTransform.position).sqrMagnitude * 0.00008F;
			tSpeed.text = RuntimeServices.op_Addition("SPEED : ", Mathf.Floor(vel).ToString());
			tDistance.text = RuntimeServices.op_Addition("DISTANCE : ", Mathf.Floor(mag).ToString());
			yield return new WaitForSeconds(1);
		}
	}
	
	public virtual void  Main()
	{
	}
	
	public UnityEngine.Vector3 startPosition;
	
	public UnityEngine.Vector3 currentPosition;
	
	public float truckSpeed;
	
	public UnityEngine.GUIText tSpeed;
	
	public UnityEngine.GUIText tDistance;
	
	private UnityEngine.Transform thisTransform;
	
	private UnityEngine.Rigidbody thisRigidbody;
}
