/*
 * Removes the ad banner through AdBinding once, when the component starts.
 */
using UnityEngine;


	public class DestroyAds : MonoBehaviour
	{
		private void Start()
		{
				AdBinding.destroyAdBanner();
		}

		private void Update()
		{
		}
	}
