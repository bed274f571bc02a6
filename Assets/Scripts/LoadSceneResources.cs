/*
 * Start and LoadSkyBox have empty bodies, so attaching this component adds no behaviour.
 */
using UnityEngine;

	public class LoadSceneResources : MonoBehaviour
	{
		private void Start()
		{
		}

		private void LoadSkyBox(string folderName)
		{
		}
	}
