/*
 * Switches the in-game UI between play, pause, help and game-over states by toggling panel
 * GameObjects and setting Time.timeScale, and sends menu buttons to scene loads. Paused states set
 * the time scale to 0.01 rather than 0, and ButtonResume puts it back to 1. Several scene choices
 * depend on PrefManager.UnlockedGame. Start calls ButtonResume, so every scene opens in the play
 * state.
 */
using UnityEngine;

public class ButtonManager : MonoBehaviour {
	
	public GameObject pause;
	public GameObject gamePlay;
	public GameObject HUD;
	public GameObject help;
	public GameObject upgradePanel;
	
	
	public GameObject locationsPanel;
	
	public GameObject freeFlightPanel;
	
	public GameObject timeChallengePanel;

	public GameObject timeChallengeClockPanel;
	
	public GameObject gameOverPanel;
	
	public GameObject coinsPanel;
	
	
	
	public string level;
	
	public Transform heli;
	
	// Use this for initialization
	void Start () {
		
		
		// The tagged lookup is optional; when no "heli" object exists, heli keeps its inspector
		// value, and ButtonResetHeli needs it to be set.
		if(GameObject.FindGameObjectWithTag("heli"))
		{
			heli = GameObject.FindGameObjectWithTag("heli").transform;
		}
		
		ButtonResume();
	}
	


	void Update () {
	}
	
	public void ButtonResetHeli()
	{
			// Needs a scene object named "StartPosition". Zeroing both velocities stops the body
			// from carrying its old motion after it is moved.
			heli.position = GameObject.Find("StartPosition").transform.position;
			heli.rotation = GameObject.Find("StartPosition").transform.rotation;
			heli.rigidbody.velocity = Vector3.zero;
			
			heli.rigidbody.angularVelocity = Vector3.zero;
		
	}
	
	void ButtonHelp()
	{
		// Time runs at a hundredth of normal speed while help is shown.
		Time.timeScale = 0.01f;
		
		help.SetActiveRecursively(true);
		
		HUD.SetActiveRecursively(false);
		gamePlay.SetActiveRecursively(false);
	}
	
	void ButtonPause()
	{
			Time.timeScale = 0.01f;
		
		pause.SetActiveRecursively(true);
		
		HUD.SetActiveRecursively(false);
		gamePlay.SetActiveRecursively(false);
		
			// The upgrade offer appears in the pause menu only for players who have not unlocked
			// the game.
			if(PrefManager.UnlockedGame)
			{
				upgradePanel.SetActiveRecursively(false);
			}else{
				
				upgradePanel.SetActiveRecursively(true);
			
			}
	}
	
	void GameOver()
	{
			Time.timeScale = 0.01f;
			gameOverPanel.SetActiveRecursively(true);
	}
	
	void ButtonResume()
	{
		

		Time.timeScale = 1f;
		
		// With no pause panel assigned, only the time scale is reset and no other panel is
		// touched.
		if(pause == null)
			return;
		
		pause.SetActiveRecursively(false);
		HUD.SetActiveRecursively(true);
		gamePlay.SetActiveRecursively(true);
		help.SetActiveRecursively(false);
		
		freeFlightPanel.SetActiveRecursively(false);
		timeChallengePanel.SetActiveRecursively(false);
		
	}
	
	void ButtonQuit()
	{
		
		if(PrefManager.UnlockedGame)
		{
			Application.LoadLevel("levelMenuPaid");
		}else{
			Application.LoadLevel("levelMenu");
		}
	
	}
	
	void ButtonReload()
	{
		print("LEvel");
		// Reloads the scene held in PrefManager.currentLevelName, which PrefManager.Awake sets.
		Application.LoadLevel(PrefManager.currentLevelName);
	}
	
	void ButtonChangeCamera()
	{
		// Needs a GameObject named "Camera" with a ChangeCamera receiver.
		GameObject.Find("Camera").SendMessage("ChangeCamera");
	}
	
	void ButtonLoadSceneChoose()
	{
		
		if(PrefManager.UnlockedGame)
		{
			Application.LoadLevel("levelMenuScenePaid");
		}else{
			Application.LoadLevel("levelMenuScenePaid");
		}
		
		
	}
	
	void ButtonLoadGameChooser()
	{
		
		if(PrefManager.UnlockedGame)
		{
			Application.LoadLevel("Loader");
		}else{
			Application.LoadLevel("Loader");
		}
		
		
	}
	
	void ButtonLoadLevel1()
	{
			
			if(PrefManager.UnlockedGame)
			{
				Application.LoadLevel("levelMenuGameMode");
			}else{
				Application.LoadLevel("levelMenuGameMode");
			}
	}

		void ButtonLoadShop()
	{

			Application.LoadLevel("Store");

	}
}
