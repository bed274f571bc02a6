using UnityEngine;

	public class RateMe : MonoBehaviour
	{
		public RateMe()
		{
		}
	}
