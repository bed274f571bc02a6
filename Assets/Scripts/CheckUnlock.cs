/*
 * Each time the component is enabled, it shows Holder when the "Unlock" preference equals 1 and
 * hides Holder otherwise.
 */
using UnityEngine;

public class CheckUnlock : MonoBehaviour {

	public bool ShowIfUnlocked;
	
	public GameObject Holder;
	

	void OnEnable () {
		
		if(PlayerPrefs.GetInt("Unlock") == 1)
		{
					Holder.SetActiveRecursively(true);
					
					print("go");
		}else{
			
			Holder.SetActiveRecursively(false);			
			
		}
	}
	
	void Update () {
	
	}
}
