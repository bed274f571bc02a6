using UnityEngine;

	public class LoadSceneResources : MonoBehaviour
	{
		public LoadSceneResources()
		{
		}

		private void Start()
		{
		}

		private void LoadSkyBox(string folderName)
		{
		}
	}
