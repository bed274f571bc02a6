/*
 * On start, moves this object to the position and rotation of a randomly picked entry in
 * startPositions. The array must not be empty, and the integer Range covers every index.
 */
using UnityEngine;

public class SetTruckPosition : MonoBehaviour {
	
	public GameObject[] startPositions;

	// Use this for initialization
	void Start () {	
		
		GameObject start = startPositions[Random.Range(0,startPositions.Length)];

		gameObject.transform.position = start.transform.position;
		gameObject.transform.rotation = start.transform.rotation;

	}
}
