/*
 * Each frame, turns Lights on and sets isDark when the sky's time of day is after 18 or before 7,
 * and turns them off otherwise.
 */
using UnityEngine;

public class Weather : MonoBehaviour {

	public static bool weatherEnabled = false;

	public TOD_Sky sky;
	public TOD_Animation an;
	
	public TOD_Time t;

	public TOD_Weather w;

	public GameObject Lights;

public	bool isDark = false;
	
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	
		// Both bounds are strict, so 18.5 counts as dark while exactly 18 or 7 counts as light.
		if(sky.Cycle.TimeOfDay > 18 || sky.Cycle.TimeOfDay < 7f)
		{
			isDark = true;
			Lights.SetActive(true);
		}else{
			isDark = false;
			Lights.SetActive(false);
		}
	}
}
