using UnityEngine;

public class InfoPanel : MonoBehaviour
{
	public UILabel t;

	public InfoPanel()
	{
		
	}

	void Info(string message)
	{
		TweenAlpha.Begin(gameObject, 0.3f, 1f);
		this.t.text = message;
		Invoke("Remove", 2f);
	}

	void GameOver()
	{
		float num = Mathf.Floor(PlayerPrefs.GetFloat("BestDistance"));
		string text = string.Empty;
		string text2 = "\n\nFurthest Driven : " + num;

		if (DistanceAndSpeed.distance > num)
		{
			text2 = "\n\nNew Furthest Driven : " +DistanceAndSpeed.distance;

			PlayerPrefs.SetFloat("BestDistance",DistanceAndSpeed.distance);
		}

		text = text + "Distance Driven : " + DistanceAndSpeed.distance;

		this.t.text = text + text2;
		TweenAlpha.Begin(gameObject, 0.3f, 1f);
	}

	void Remove()
	{
		TweenAlpha.Begin(gameObject, 0.3f, 0f);
	}

}
