/*
 * When it receives OnSendMessage, it opens SceneName as a URL if loadUrl is set, and otherwise
 * loads it as a scene.
 */
using UnityEngine;

public class LoadScene :MonoBehaviour {

	public bool loadUrl = false;

	public string SceneName = string.Empty;


	private void Start()
	{
	}

	private void Update()
	{
	}

	private void OnSendMessage()
	{
		if(this.loadUrl)
		{
			Application.OpenURL(this.SceneName);
		}else{
			Application.LoadLevel(this.SceneName);
		}
	}
}
