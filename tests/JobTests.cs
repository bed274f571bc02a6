using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of shared/JOBS.md, each building the objects its scene would hold and running frames.
public class JobTests
{
	public JobTests()
	{
		Player.Scenes.Clear();
		Application.LoadLevel("");
		Time.timeScale = 1;
		PrefManager.UnlockedGame = false;
	}

	[Theory, InlineData(true, "main_menu_free"), InlineData(false, "main_menu")]
	public void StartUpLoadsTheMenuOfItsBuild(bool free, string menu)
	{
		PlayerPrefs.SetInt("Unlock", 0);
		var loader = new GameObject("Loader");
		loader.AddComponent<UISlider>();
		loader.AddComponent<LoaderCheckPaidGame>().IsFree = free;
		Player.Run(0.2f);
		Assert.Equal(menu, Application.loadedLevelName);
		Assert.Equal(!free, PrefManager.UnlockedGame);
	}
}
