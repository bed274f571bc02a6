// Stand-in for NGUI: the labels, sprites, slider and alpha tween that the scripts set.
using UnityEngine;

public class UILabel : MonoBehaviour { public string text; }

public class UISprite : MonoBehaviour { }

public class UISlider : MonoBehaviour
{
	public int numberOfSteps;
	public float sliderValue;
}

// Fades its value to the alpha it was begun with, over the duration, in real time.
public class TweenAlpha : MonoBehaviour
{
	public float value, alpha, duration;

	public static TweenAlpha Begin(GameObject go, float duration, float alpha)
	{
		var tween = go.GetComponent<TweenAlpha>() ?? go.AddComponent<TweenAlpha>();
		tween.duration = duration;
		tween.alpha = alpha;
		return tween;
	}

	void Update()
	{
		float step = Time.deltaTime / Time.timeScale / duration;
		value += System.Math.Clamp(alpha - value, -step, step);
	}
}
