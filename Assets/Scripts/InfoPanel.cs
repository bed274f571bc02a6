/*
 * Fades a label panel in to show a message, then fades it out two seconds later through
 * Invoke("Remove"). At game over it shows the distance driven and saves it to "BestDistance" when
 * it beats the stored best.
 */
using UnityEngine;

public class InfoPanel : MonoBehaviour
{
	public UILabel t;

	void Info(string message)
	{
		TweenAlpha.Begin(gameObject, 0.3f, 1f);
		this.t.text = message;
		Invoke("Remove", 2f);
	}

	void GameOver()
	{
		float best = Mathf.Floor(PlayerPrefs.GetFloat("BestDistance"));
		string bestText = "\n\nFurthest Driven : " + best;

		// The comparison uses the floored stored best, so a stored 120.7 counts as 120 and a
		// distance of 121 beats it.
		if (DistanceAndSpeed.distance > best)
		{
			bestText = "\n\nNew Furthest Driven : " +DistanceAndSpeed.distance;

			PlayerPrefs.SetFloat("BestDistance",DistanceAndSpeed.distance);
		}

		this.t.text = "Distance Driven : " + DistanceAndSpeed.distance + bestText;
		TweenAlpha.Begin(gameObject, 0.3f, 1f);
	}

	void Remove()
	{
		TweenAlpha.Begin(gameObject, 0.3f, 0f);
	}

}
