using UnityEngine;

	public class PropManager : MonoBehaviour
	{

		private GameObject[] theFuel;

		private GameObject[] theTrucks;

		private MegaLoftLayerScatter[] theLayers;

		public PropManager()
		{

		}

		private void Start()
		{

			this.PlaceFuel();

		}

		private void PlaceNPCTrucks()
		{

			this.theTrucks = GameObject.FindGameObjectsWithTag("GameOver");

			GameObject[] array = this.theTrucks;

			for (int i = 0; i < array.Length; i++)
			{
				GameObject gameObject = array[i];

				MegaWalkLoft component = gameObject.GetComponent<MegaWalkLoft>();

				float num = Random.Range(0, 1000);

					num /= 100f;

				component.alpha = num;
			}

		}

		private void PlaceFuel()
		{

			this.theFuel = GameObject.FindGameObjectsWithTag("Fuel");

			GameObject[] array = this.theFuel;

			for (int i = 0; i < array.Length; i++)
			{

				GameObject gameObject = array[i];

				MegaWalkLoft component = gameObject.GetComponent<MegaWalkLoft>();

				float num = Random.Range(0, 100);

				num /= 100f;

				float num2 = Random.Range(0.26f, 0.36f);

				component.crossalpha = num2;

				component.alpha = num;

			}

		}
	}
