/*
 * Turns off the current camera object and turns on the next one, wrapping from the last to the
 * first.
 */
using UnityEngine;

public class CameraSwitcher : MonoBehaviour {

	public GameObject[] cameras;

	private int current = 0;

	void ChangeCamera()
	{
		cameras[current].SetActive(false);

		current = (current + 1) % cameras.Length;

		cameras[current].SetActive(true);
	}
}
