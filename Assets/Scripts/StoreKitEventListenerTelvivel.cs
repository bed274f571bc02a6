/*
 * Declares a component with only an empty constructor, so it adds no behaviour.
 */
using UnityEngine;

	public class StoreKitEventListenerTelvivel : MonoBehaviour
	{
		public StoreKitEventListenerTelvivel()
		{
		}
	}
