/*
 * Static holder for the unlock flag and the scene to load. Awake stores this instance and copies
 * NextSceneToLoad into currentLevelName, which LoadingBar and ButtonReload read.
 */
using UnityEngine;

	public class PrefManager : MonoBehaviour
	{

		public static PrefManager Instance;

		public static bool UnlockedGame = false;

		public string NextSceneToLoad;

		public static string currentLevelName;

		public PrefManager()
		{
		}

		private void Awake()
		{
			PrefManager.Instance = this;
			PrefManager.currentLevelName = this.NextSceneToLoad;

		}

		private void Update()
		{

		}
	}
