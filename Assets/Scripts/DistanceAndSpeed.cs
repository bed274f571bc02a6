/*
 * A coroutine reads the rigidbody speed once per second, adds it to a static running distance, and
 * updates the speed and distance labels and the speedometer and fuel gauge rotations. Fuel arrives
 * through GetFuelFromLevelManager. Start resets distance to 0, and InfoPanel reads it at game
 * over.
 */
using UnityEngine;
using System.Collections;

public class DistanceAndSpeed : MonoBehaviour {

    public static float distance = 0;
	
	private Vector3 startPosition;
	private Vector3 currentPosition;
	
	private Vector3 truckSpeed;
	
	public UILabel tSpeed;
	public UILabel tDistance;
	
	public UISprite speedo;
  	public UISprite fuel;
	
	public GUIText fuelGUILabel;
	
	private float fuelAmount;
	
	Transform thisTransform;
	
	Rigidbody thisRigidbody;
	
	private float seconds;
	
	void Start () {
		
		distance = 0f;
		
		thisTransform = gameObject.transform;
		startPosition = transform.position;
		
		thisRigidbody = rigidbody;
		
		if(PlayerPrefs.GetInt("Rate") == 1)
		{
			rigidbody.drag = 0.08f;
		}
		
		StartCoroutine("CalcDist");
	}
	
	void GetFuelFromLevelManager(float _fuel)
	{
			fuelAmount = _fuel;
	}
	
	IEnumerator CalcDist()
	{
		while(true)
		{		
							
				// The speed figure is squared velocity times 0.08; at 10 m/s this gives 100 * 0.08
				// = 8.
				float vel = rigidbody.velocity.sqrMagnitude * 0.08f;
				float thisDistance = Mathf.Floor(vel) * seconds;
				
				// Distance is the sum of the floored per-second speed readings, so it is always a
				// whole number.
				distance += Mathf.Floor(vel);
				
				float mag = (startPosition- thisTransform.position).sqrMagnitude* 0.00008f;
				
				tSpeed.text = "SPEED : " + Mathf.Floor(vel).ToString();
				tDistance.text = "DISTANCE : " + distance.ToString();
				speedo.transform.localEulerAngles = new Vector3(0,0,-Mathf.Floor(vel-26f));

 
				// A fuel amount of 50 gives -floor(38)*2 = -76. The gauge moves only while the
				// angle is nonzero and above -220, which means fuel below 122 and outside [12,13).
				float newFuelAngle = -Mathf.Floor(fuelAmount-12f)*2;
				
				if(newFuelAngle != 0 && newFuelAngle > -220f)
				{
					fuel.transform.localEulerAngles = new Vector3(0,0,newFuelAngle);
				}
				

				

			yield return new WaitForSeconds(1);
			seconds++;

		}
	}
}
