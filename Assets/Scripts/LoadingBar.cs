/*
 * Loads the scene named in PrefManager.currentLevelName asynchronously and copies its progress to
 * the UISlider each frame.
 */
using UnityEngine;

public class LoadingBar : MonoBehaviour {

	public AsyncOperation loadOp;

	private UISlider slider;
	

	private void Start()
	{

		this.slider = base.gameObject.GetComponent<UISlider>();
		
		this.loadOp = Application.LoadLevelAsync(PrefManager.currentLevelName);
	}

	private void Update()
	{
		if(this.slider == null)
		{
			return;
		}

		if(this.loadOp != null)
		{
			this.slider.numberOfSteps = 100;

			// Progress above 0.85 draws as a full bar, so 0.87 shows as 1.
			if (this.loadOp.progress > 0.85)
			{
				this.slider.sliderValue = 1f;
			}
			else
			{
				this.slider.sliderValue = this.loadOp.progress;
			}
		}
	}

	
}
