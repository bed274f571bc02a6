/*
 * At start, places each Fuel-tagged prop along its loft by giving its MegaWalkLoft a random alpha
 * and crossalpha. PlaceNPCTrucks does the same for objects tagged "GameOver" using a wider alpha
 * range.
 */
using UnityEngine;

	public class PropManager : MonoBehaviour
	{

		private GameObject[] theFuel;

		private GameObject[] theTrucks;

		private MegaLoftLayerScatter[] theLayers;

		private void Start()
		{

			this.PlaceFuel();

		}

		private void PlaceNPCTrucks()
		{

			this.theTrucks = GameObject.FindGameObjectsWithTag("GameOver");

			for (int i = 0; i < this.theTrucks.Length; i++)
			{
				MegaWalkLoft walkLoft = this.theTrucks[i].GetComponent<MegaWalkLoft>();

				// The integer Range excludes its maximum, so 0 to 999 divided by 100 gives 0 to
				// 9.99.
				float alpha = Random.Range(0, 1000);

					alpha /= 100f;

				walkLoft.alpha = alpha;
			}

		}

		private void PlaceFuel()
		{

			this.theFuel = GameObject.FindGameObjectsWithTag("Fuel");

			for (int i = 0; i < this.theFuel.Length; i++)
			{

				MegaWalkLoft walkLoft = this.theFuel[i].GetComponent<MegaWalkLoft>();

				// The integer range 0 to 99 divided by 100 gives 0 to 0.99 in steps of 0.01.
				float alpha = Random.Range(0, 100);

				alpha /= 100f;

				walkLoft.crossalpha = Random.Range(0.26f, 0.36f);

				walkLoft.alpha = alpha;

			}

		}
	}
