using UnityEngine;


	public class DestroyAds : MonoBehaviour
	{
		public DestroyAds()
		{
		}

		private void Start()
		{
				AdBinding.destroyAdBanner();
		}

		private void Update()
		{
		}
	}
