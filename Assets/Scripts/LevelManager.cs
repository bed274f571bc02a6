/*
 * Drains the truck's fuel once a second from Start and refills it to 100 on a Fuel trigger. An
 * empty tank or a GameOver trigger ends the game, which messages the info panel and the button
 * manager.
 */
using UnityEngine;
using System.Collections;

public class LevelManager : MonoBehaviour {

	public static bool gameEnded = false;

	public GameObject infoPanel;
	public GameObject buttonManager;

	public float fuelPerSecond = 5f;

	private float fuel;

	void Start () {

		gameEnded = false;
		fuel = 100f;

		StartCoroutine("BurnFuel");
	}

	IEnumerator BurnFuel()
	{
		while(!gameEnded)
		{
			yield return new WaitForSeconds(1);

			fuel -= fuelPerSecond;

			SendMessage("GetFuelFromLevelManager", fuel);

			if(fuel <= 0)
			{
				EndGame();
			}
		}
	}

	void OnTriggerEnter(Collider other)
	{
		if(other.tag == "Fuel")
		{
			fuel = 100f;
			other.gameObject.SetActive(false);
			infoPanel.SendMessage("Info", "Fuel Refilled!");
		}

		if(other.tag == "GameOver")
		{
			EndGame();
		}
	}

	void EndGame()
	{
		// This guard sends the game-over messages only once, even when more than one ending path
		// fires.
		if(gameEnded)
			return;

		gameEnded = true;

		infoPanel.SendMessage("GameOver");
		buttonManager.SendMessage("GameOver");
	}
}
