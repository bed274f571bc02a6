using UnityEngine;

public class RandomPos : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Integer Range excludes the max, so this prints 1 to 99.
		print (Random.Range(1,100));
		
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
