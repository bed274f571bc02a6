/*
 * Slowdown counterpart of the boost crate: when a Truck enters, the truck's drag is set to 2 for
 * two seconds, and afterwards the crate despawns through SpeedBoost.Instance.
 */
using UnityEngine;
using System.Collections;

public class SpeedSlowTrigger : MonoBehaviour {

	private Rigidbody truckRigidbody;

	public bool boosting = false;
	
	void Start () {
		
		truckRigidbody = GameObject.Find("Truck").GetComponent<Rigidbody>();
		
	}

	void OnTriggerEnter(Collider other)
	{
		print (other.tag);

		if(other.tag == "Truck")
		{
			if(!boosting)
			{

				StartCoroutine("RunBoost");

				AudioController.Play("SlowDown");

				transform.renderer.enabled = false;

			}
		}
		
	}
	
	IEnumerator RunBoost()
	{
		boosting = true;

		truckRigidbody.drag = 2f;

		yield return new WaitForSeconds(2f);

		// Drag is set to 0 rather than back to its earlier value, so the 0.08 that
		// DistanceAndSpeed sets when Rate is 1 is replaced.
		truckRigidbody.drag = 0f;

		boosting = false;

			SpeedBoost.Instance.UnSpawn(gameObject.transform);
	}
	
}
