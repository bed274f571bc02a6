/*
 * On start, it marks the game unlocked in preferences unless IsFree is set, copies that state into
 * PrefManager.UnlockedGame, and loads the paid or free main menu asynchronously. Every 0.01
 * seconds, count copies the load progress to the UISlider.
 */
using UnityEngine;

	public class LoaderCheckPaidGame : MonoBehaviour
	{

		public AsyncOperation loadOp;

		public bool IsFree;

		private UISlider slider;

		public LoaderCheckPaidGame()
		{
		}

		private void Start()
		{

			if(!IsFree)
			{
				PlayerPrefs.SetInt("Unlock",1);
			}

			// Even with IsFree set, a stored Unlock of 1 from an earlier run still unlocks the
			// game.
			if(PlayerPrefs.GetInt("Unlock") == 1)
			{
				
				PrefManager.UnlockedGame = true;
			}
	
			string levelName;

			if(PrefManager.UnlockedGame)
			{
				levelName = "main_menu";

			}else{
				levelName = "main_menu_free";
			}

			PlayerPrefs.Save();
	
	
			this.slider = base.gameObject.GetComponent<UISlider>();
	
			this.loadOp = Application.LoadLevelAsync(levelName);
	
		
			base.InvokeRepeating("count", 0.01f, 0.01f);

		}

		private void count()
		{
			this.slider.sliderValue = this.loadOp.progress;
		}

	}
