/*
 * Declares a component with only an empty constructor, so it adds no behaviour.
 */
using SimpleJSON;
using UnityEngine;

	public class StoreHandler : MonoBehaviour
	{
		public StoreHandler()
		{
		}

		
	}
