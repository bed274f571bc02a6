/*
 * When an object tagged Truck enters the crate's trigger, the crate hides its renderer, plays a
 * sound and pushes the truck forward on every physics step for two seconds. It then returns itself
 * to the pool through SpeedBoost.Instance.
 */
using UnityEngine;
using System.Collections;

public class SpeedBoostTrigger : MonoBehaviour {

	private Rigidbody truckRigidbody;

	public bool boosting = false;

	void Start () {

			truckRigidbody = GameObject.Find("Truck").GetComponent<Rigidbody>();

	}

	void OnTriggerEnter(Collider other)
	{

		if(other.tag == "Truck")
		{
			// The boosting flag stops a second entry from restarting a boost that is already
			// running.
			if(!boosting)
			{
			
				StartCoroutine("RunBoost");

				AudioController.Play("SpeedUp");

				transform.renderer.enabled = false;


			}
		}

	}

	IEnumerator RunBoost()
	{
			boosting = true;

			yield return new WaitForSeconds(2f);

			boosting = false;

			SpeedBoost.Instance.UnSpawn(gameObject.transform);
	}

	private void FixedUpdate()
	{
		if(!boosting)
		{
			return;
		}

		// The force acts along the truck's local forward axis, 50000 on every FixedUpdate while
		// boosting.
		truckRigidbody.AddRelativeForce(Vector3.forward * 50000);


	}
}
