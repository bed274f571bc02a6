/*
 * Drives each game script through Player. Every test builds the objects its scene needs, runs
 * frames with Player.Frame or Player.Run, and checks labels, active flags, prefs or printed
 * output. The constructor clears the previous test's objects, pending loads, scenes, platform,
 * time scale and unlock flag, but the in-memory prefs and other statics carry over, so tests set
 * what they rely on and must run one at a time, as the assembly attribute requires. Printed swaps
 * Console.Out to capture what scripts and ads print.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job of shared/JOBS.md, each building the objects its scene would hold and running frames.
public class JobTests
{
	public JobTests()
	{
		// No builder is registered for "", so this only destroys the previous test's objects,
		// which sends OnDisable and OnDestroy, and empties the async load list.
		Application.LoadLevel("");
		Player.Scenes.Clear();
		Application.platform = RuntimePlatform.LinuxPlayer;
		Time.timeScale = 1;
		PrefManager.UnlockedGame = false;
	}

	/// <summary>
	/// Places objects at y 10; the crate test expects spawned crates at y 7, below their points.
	/// </summary>
	static GameObject Obj(string name, string tag = "Untagged", float z = 0) =>
		new GameObject(name) { tag = tag, transform = { position = new Vector3(0, 10, z) } };

	static void Frame() => Player.Frame(Player.Step);

	/// <summary>
	/// Captures everything the action writes to the console and restores the previous writer
	/// afterwards.
	/// </summary>
	static string Printed(Action run)
	{
		var output = Console.Out;
		var printed = new StringWriter();
		Console.SetOut(printed);
		run();
		Console.SetOut(output);
		return printed.ToString();
	}

	/// <summary>
	/// Gives every public GameObject field declared on ButtonManager its own object named after the
	/// field, so panel toggles can be checked through activeSelf; inherited fields are left alone.
	/// </summary>
	static ButtonManager Buttons()
	{
		var buttons = Obj("UI").AddComponent<ButtonManager>();
		foreach (var f in typeof(ButtonManager).GetFields().Where(f => f.DeclaringType == typeof(ButtonManager) && f.FieldType == typeof(GameObject)))
			f.SetValue(buttons, Obj(f.Name));
		return buttons;
	}

	[Theory, InlineData(true, "main_menu_free"), InlineData(false, "main_menu")]
	public void StartUpLoadsTheMenuOfItsBuild(bool free, string menu)
	{
		PlayerPrefs.SetInt("Unlock", 0);
		var loader = Obj("Loader");
		var slider = loader.AddComponent<UISlider>();
		loader.AddComponent<LoaderCheckPaidGame>().IsFree = free;
		// Runs four frames. The async load requested in the loader's Start gains 0.25 on each of
		// the three frames after it, which gives the expected 0.75.
		Player.Run(0.08f);
		Assert.Equal(0.75f, slider.sliderValue);
		// Two more frames: progress reaches 1 on the first, and the menu loads on the second.
		Player.Run(0.04f);
		Assert.Equal(menu, Application.loadedLevelName);
		Assert.Equal(!free, PrefManager.UnlockedGame);
	}

	[Fact]
	public void MenuButtonOpensTheLoadingScreenWhichLoadsTheLevel()
	{
		UISlider bar = null;
		int loads = 0;
		// The Loading builder keeps its bar so the test can read it, and the Level1 builder only
		// counts the loads.
		Player.Scenes["Loading"] = () => { bar = Obj("Bar").AddComponent<UISlider>(); bar.gameObject.AddComponent<LoadingBar>(); };
		Player.Scenes["Level1"] = () => loads++;
		Obj("Prefs").AddComponent<PrefManager>().NextSceneToLoad = "Level1";
		var button = Obj("Play").AddComponent<LoadScene>();
		button.SceneName = "Loading";
		// This wakes PrefManager and LoadScene before the button message arrives.
		Frame();
		button.SendMessage("OnSendMessage");
		// Five frames let the Loading bar fill; the Frame after the assertion loads Level1 once,
		// and ButtonReload loads it a second time.
		Player.Run(0.1f);
		Assert.Equal(1f, bar.sliderValue);
		Frame();
		Buttons().SendMessage("ButtonReload");
		Assert.Equal(2, loads);
	}

	[Fact]
	public void UrlButtonOpensTheAddress()
	{
		var button = Obj("Rate").AddComponent<LoadScene>();
		button.SceneName = "http://localhost/rate";
		button.loadUrl = true;
		Assert.Contains("http://localhost/rate", Printed(() => button.SendMessage("OnSendMessage")));
		// The level name is still the "" from the constructor, so opening the address loaded no
		// scene.
		Assert.Equal("", Application.loadedLevelName);
	}

	[Theory, InlineData(false), InlineData(true)]
	public void PanelsFollowTheButtons(bool unlocked)
	{
		PrefManager.UnlockedGame = unlocked;
		var b = Buttons();
		Frame();
		b.SendMessage("ButtonPause");
		// Pausing is expected to slow time, show the pause panel and hide the HUD and gameplay
		// panels; the upgrade panel shows only when the game is not unlocked.
		Assert.True(Time.timeScale < 1 && b.pause.activeSelf && !b.HUD.activeSelf && !b.gamePlay.activeSelf);
		Assert.Equal(!unlocked, b.upgradePanel.activeSelf);
		b.SendMessage("ButtonHelp");
		Assert.True(b.help.activeSelf);
		b.SendMessage("ButtonResume");
		Assert.True(Time.timeScale == 1 && !b.pause.activeSelf && !b.help.activeSelf && b.HUD.activeSelf && b.gamePlay.activeSelf);
	}

	[Theory]
	[InlineData("ButtonQuit", false, "levelMenu"), InlineData("ButtonQuit", true, "levelMenuPaid")]
	[InlineData("ButtonLoadSceneChoose", false, "levelMenuScenePaid"), InlineData("ButtonLoadGameChooser", false, "Loader")]
	[InlineData("ButtonLoadLevel1", false, "levelMenuGameMode"), InlineData("ButtonLoadShop", false, "Store")]
	public void NavigationButtonsLoadTheirScene(string button, bool unlocked, string scene)
	{
		PrefManager.UnlockedGame = unlocked;
		// No Frame is needed, because SendMessage calls the method directly even before Awake or
		// Start. No scene is registered, so LoadLevel only records the name.
		Buttons().SendMessage(button);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void ResetPutsTheVehicleBackOnItsStart()
	{
		// The heli starts 500 along z with some velocity; the reset should move it to the
		// StartPosition at z 7 and stop it.
		var heli = Obj("Heli", "heli", 500).AddComponent<Rigidbody>();
		heli.velocity = Vector3.forward;
		Obj("StartPosition", z: 7);
		var buttons = Buttons();
		Frame();
		buttons.SendMessage("ButtonResetHeli");
		Assert.True(heli.transform.position.z == 7 && heli.velocity.sqrMagnitude == 0);
	}

	[Fact]
	public void ChangeCameraMovesOnAndComesBack()
	{
		GameObject first = Obj("Near"), second = Obj("Far");
		// Only the first camera starts active, which matches the switcher's index of 0.
		second.SetActive(false);
		Obj("Camera").AddComponent<CameraSwitcher>().cameras = new[] { first, second };
		var buttons = Buttons();
		// With two cameras, the index goes 0 → 1 on the first press and (1 + 1) % 2 = 0 on the
		// second, so the first camera comes back.
		buttons.SendMessage("ButtonChangeCamera");
		Assert.True(!first.activeSelf && second.activeSelf);
		buttons.SendMessage("ButtonChangeCamera");
		Assert.True(first.activeSelf && !second.activeSelf);
	}

	[Theory, InlineData(0), InlineData(1)]
	public void PaidLookOnlyWhenUnlocked(int unlock)
	{
		PlayerPrefs.SetInt("Unlock", unlock);
		var bg = Obj("BG");
		var texture = bg.AddComponent<GUITexture>();
		var change = bg.AddComponent<BGChange>();
		change.paidTexture = new Texture();
		var holder = Obj("Upgrade");
		bg.AddComponent<CheckUnlock>().Holder = holder;
		Frame();
		// freeTexture is left null, so a locked game must show something other than the paid
		// texture, and the badge holder is hidden.
		Assert.Equal(unlock == 1, texture.texture == change.paidTexture);
		Assert.Equal(unlock == 1, holder.activeSelf);
	}

	[Theory, InlineData(RuntimePlatform.LinuxPlayer, true), InlineData(RuntimePlatform.Android, false)]
	public void HelpPictureForDesktopOnly(RuntimePlatform platform, bool mac)
	{
		// LinuxPlayer stands for a desktop build and should get the Mac help picture; Android
		// should not.
		Application.platform = platform;
		var texture = Obj("Help").AddComponent<GUITexture>();
		var help = texture.gameObject.AddComponent<LoadHelp>();
		help.textMac = new Texture();
		Frame();
		Assert.Equal(mac, texture.texture == help.textMac);
	}

	static (GameObject truck, InfoPanel info, ButtonManager buttons) Truck()
	{
		var truck = Obj("Truck", "Truck");
		truck.AddComponent<Rigidbody>().mass = 100;
		truck.AddComponent<Collider>();
		var info = Obj("Info").AddComponent<InfoPanel>();
		info.t = info.gameObject.AddComponent<UILabel>();
		var level = truck.AddComponent<LevelManager>();
		var buttons = Buttons();
		level.infoPanel = info.gameObject;
		level.buttonManager = buttons.gameObject;
		return (truck, info, buttons);
	}

	/// <summary>
	/// The Rate pref is expected to set the truck's drag to 0.08 when it is 1 and to 0 otherwise.
	/// </summary>
	[Theory, InlineData(0, 0f), InlineData(1, 0.08f)]
	public void HudShowsSpeedDistanceAndFuel(int rate, float drag)
	{
		PlayerPrefs.SetInt("Rate", rate);
		var body = Truck().truck.GetComponent<Rigidbody>();
		body.velocity = new Vector3(0, 0, 10);
		var hud = body.gameObject.AddComponent<DistanceAndSpeed>();
		hud.tSpeed = Obj("Speed").AddComponent<UILabel>();
		hud.tDistance = Obj("Distance").AddComponent<UILabel>();
		hud.speedo = Obj("Speedo").AddComponent<UISprite>();
		hud.fuel = Obj("Fuel").AddComponent<UISprite>();
		// One frame is enough for the HUD's labels and speedometer to be set from the 10-unit
		// velocity.
		Frame();
		Assert.Equal("SPEED : 8 DISTANCE : 8", hud.tSpeed.text + " " + hud.tDistance.text);
		Assert.Equal(18, hud.speedo.transform.localEulerAngles.z);
		Assert.Equal(drag, body.drag);
		// LevelManager reports the fuel through SendMessage on its own object, so the HUD on the
		// truck receives it. Start fell on the first frame, and ticks come every 50 frames, so by
		// frame 101 the fuel is 100 − 2 × 5 = 90 when the needle is read.
		Player.Run(2);
		Assert.Equal(-156, hud.fuel.transform.localEulerAngles.z);
	}

	[Fact]
	public void DistanceDrivenShowsSpeedAndDistanceFromTheStart()
	{
		var truck = Obj("Truck");
		// Nothing adds force or drag here, so the truck keeps a steady speed for the 75 frames of
		// Run(1.5).
		truck.AddComponent<Rigidbody>().velocity = new Vector3(0, 0, 1000);
		var text = truck.AddComponent<DistanceDriven>();
		text.tSpeed = truck.AddComponent<GUIText>();
		text.tDistance = Obj("Distance").AddComponent<GUIText>();
		Player.Run(1.5f);
		Assert.Equal("SPEED : 80000 DISTANCE : 80", text.tSpeed.text + " " + text.tDistance.text);
	}

	[Fact]
	public void FuelPickupFillsTheTankUntilItRunsEmpty()
	{
		var (truck, info, buttons) = Truck();
		var pickup = Obj("Pickup", "Fuel").AddComponent<Collider>();
		// 750 frames give ticks at frames 50 to 750, 15 ticks of 5, leaving 25 fuel when the
		// pickup refills it to 100.
		Player.Run(15);
		truck.SendMessage("OnTriggerEnter", pickup);
		Assert.Equal("Fuel Refilled!", info.t.text);
		Assert.False(pickup.gameObject.activeSelf);
		// 975 more frames give 19 ticks, leaving 5 fuel, so the game is still running; the next
		// second's tick brings it to 0 and ends the game.
		Player.Run(19.5f);
		Assert.False(LevelManager.gameEnded);
		Player.Run(1);
		// Ending should show the game-over panel, slow time and put a distance summary in the info
		// label.
		Assert.True(LevelManager.gameEnded && buttons.gameOverPanel.activeSelf && Time.timeScale < 1);
		Assert.StartsWith("Distance Driven", info.t.text);
	}

	[Fact]
	public void GameOverTruckEndsTheGame()
	{
		var (truck, info, buttons) = Truck();
		// gameEnded is static and may be left true by an earlier test; this Frame runs
		// LevelManager.Start, which clears it, so EndGame's guard does not skip.
		Frame();
		truck.SendMessage("OnTriggerEnter", Obj("Npc", "GameOver").AddComponent<Collider>());
		Assert.True(LevelManager.gameEnded && buttons.gameOverPanel.activeSelf);
	}

	[Fact]
	public void InfoShowsAMessageAndFadesItOut()
	{
		var info = Truck().info;
		// The message is sent before any frame; the fade tween should hold at 1 after one second
		// and reach 0 after the further 1.5.
		info.SendMessage("Info", "Hello");
		Player.Run(1);
		Assert.Equal(1, info.GetComponent<TweenAlpha>().value);
		Player.Run(1.5f);
		Assert.Equal(0, info.GetComponent<TweenAlpha>().value);
	}

	/// <summary>
	/// The stored best is 100. A run of 150 beats it and is saved as the new best; a run of 50
	/// leaves 100 in place and reports it.
	/// </summary>
	[Theory, InlineData(150, "Distance Driven : 150\n\nNew Furthest Driven : 150", 150), InlineData(50, "Distance Driven : 50\n\nFurthest Driven : 100", 100)]
	public void GameOverSummarySavesANewBest(float distance, string summary, float best)
	{
		PlayerPrefs.SetFloat("BestDistance", 100);
		// Sets the static distance directly, since no HUD exists in this scene.
		DistanceAndSpeed.distance = distance;
		var info = Truck().info;
		info.SendMessage("GameOver");
		Assert.Equal(summary, info.t.text);
		Assert.Equal(best, PlayerPrefs.GetFloat("BestDistance"));
	}

	static SpawnPool Crates()
	{
		// Registers the pool under the name SpeedBoost with inactive crate prefabs, so tag
		// searches see only the copies the Spawner makes.
		var pool = PoolManager.Pools["SpeedBoost"] = new SpawnPool();
		var boost = Obj("CrateBoost", "Crate");
		boost.AddComponent<SpeedBoostTrigger>();
		var slow = Obj("SpeedSlowdown", "Crate");
		slow.AddComponent<SpeedSlowTrigger>();
		foreach (var crate in new[] { boost, slow })
		{
			crate.AddComponent<Renderer>();
			crate.SetActive(false);
			pool.prefabs[crate.name] = crate.transform;
		}
		Obj("Spawner").AddComponent<SpeedBoost>();
		return pool;
	}

	[Fact]
	public void CratesGoBelowEachSpawnPoint()
	{
		Obj("Point1", "SpeedBoost", 100);
		Obj("Point2", "SpeedBoost", 200);
		Crates();
		Frame();
		var crates = GameObject.FindGameObjectsWithTag("Crate");
		// FindGameObjectsWithTag skips the inactive prefabs and lists the copies in the order they
		// were spawned, one for each point.
		Assert.Equal(new float[] { 100, 200 }, crates.Select(c => c.transform.position.z));
		Assert.All(crates, c => Assert.Equal(7, c.transform.position.y));
	}

	[Theory, InlineData("CrateBoost", "SpeedUp"), InlineData("SpeedSlowdown", "SlowDown")]
	public void CrateActsOnTheTruckForTwoSecondsThenDespawns(string name, string sound)
	{
		var truck = Truck().truck.GetComponent<Rigidbody>();
		truck.velocity = new Vector3(0, 0, 10);
		var pool = Crates();
		// The copy is spawned before the Frame, so that Frame wakes the crate's trigger script.
		var crate = pool.Spawn(pool.prefabs[name], Vector3.zero, new Quaternion());
		Frame();
		// The crate should play its sound, which AudioController prints, and hide its renderer at
		// once.
		Assert.Contains(sound, Printed(() => crate.SendMessage("OnTriggerEnter", truck.GetComponent<Collider>())));
		Assert.False(crate.renderer.enabled);
		Player.Run(1);
		// Within a second, a boost should push the speed from 10 past 100, and a slowdown should
		// set drag to 2.
		Assert.True(name == "CrateBoost" ? truck.velocity.z > 100 : truck.drag == 2);
		Player.Run(1.1f);
		// After about two seconds, the effect is undone and the crate is despawned, which
		// deactivates it.
		Assert.True(truck.drag == 0 && !crate.gameObject.activeSelf);
	}

	[Fact]
	public void TruckStartsOnOneOfItsStartPositions()
	{
		var truck = Obj("Truck").AddComponent<SetTruckPosition>();
		// Both starts are at z 40, so the check holds whichever one is picked.
		truck.startPositions = new[] { Obj("Start1", z: 40), Obj("Start2", z: 40) };
		Frame();
		Assert.Equal(40, truck.transform.position.z);
	}

	[Fact]
	public void FuelPickupsArePlacedAlongTheRoad()
	{
		var walks = Enumerable.Range(0, 5).Select(i => Obj("Fuel", "Fuel").AddComponent<MegaWalkLoft>()).ToArray();
		Obj("Props").AddComponent<PropManager>();
		Frame();
		// Each pickup should get a road position alpha in [0, 1) and a cross position between 0.26
		// and 0.36.
		Assert.All(walks, w => Assert.True(w.alpha >= 0 && w.alpha < 1 && w.crossalpha >= 0.26f && w.crossalpha <= 0.36f));
	}

	/// <summary>
	/// Hours 5 and 20 count as dark and turn the lights on; hour 12 turns them off.
	/// </summary>
	[Theory, InlineData(5, true), InlineData(12, false), InlineData(20, true)]
	public void LightsAreOnAtNight(float hour, bool dark)
	{
		var weather = Obj("Weather").AddComponent<Weather>();
		weather.sky = weather.gameObject.AddComponent<TOD_Sky>();
		weather.sky.Cycle.TimeOfDay = hour;
		weather.Lights = Obj("Lights");
		Frame();
		Assert.Equal(dark, weather.Lights.activeSelf);
	}

	[Fact]
	public void ObjectSpinsAboutY()
	{
		var spinner = Obj("Coin").AddComponent<RotateObject>();
		Player.Run(1);
		// Run(1) is 50 frames of 0.02 s, so 90 degrees means 1.8 a frame; the three-decimal
		// precision absorbs float drift.
		Assert.Equal(90, spinner.transform.localEulerAngles.y, 3);
	}

	[Theory, InlineData(true), InlineData(false)]
	public void FrameCounterShowsFramesASecondOrGoes(bool on)
	{
		var text = Obj("Fps").AddComponent<GUIText>();
		text.gameObject.AddComponent<fps>().on = on;
		Player.Run(0.6f);
		// A component converts to false once its object is destroyed. With the counter off, the
		// object is expected to be gone and the text unset; with it on, the fixed 0.02 s step
		// reads as 50.00 frames a second.
		Assert.Equal(on, (bool)text);
		Assert.Equal(on ? "50.00" : null, text.text);
	}

	[Theory, InlineData("quit"), InlineData("pause"), InlineData("unload")]
	public void LevelProgressIsSavedAndLoadedBack(string leave)
	{
		GameManager.levels = new[] { "1", "0" };
		GameManager.levelStars = new[] { "3" };
		var save = Obj("State").AddComponent<SaveState>();
		Frame();
		// Empties the saved levels after SaveState's first frame, so the later load sees only what
		// the chosen way of leaving saves.
		PlayerPrefsX.SetStringArray("levels", new string[0]);
		// Quit sends OnApplicationQuit, pause sends OnApplicationPause, and loading an empty level
		// destroys the object, which sends OnDisable and OnDestroy.
		if (leave == "quit") Player.Quit();
		else if (leave == "pause") save.SendMessage("OnApplicationPause", true);
		else Application.LoadLevel("");
		// The statics are nulled so that LoadState has to refill them from prefs.
		GameManager.levels = GameManager.levelStars = null;
		Obj("State").AddComponent<LoadState>();
		Frame();
		// Levels and stars come back in their own order, here "1", "0" and then "3".
		Assert.Equal(new[] { "1", "0", "3" }, GameManager.levels.Concat(GameManager.levelStars));
	}

	[Fact]
	public void OnlyTheChosenLevelScreenStays()
	{
		// Both screens carry the Levels tag; only the one named in screenToActivate should stay
		// active.
		GameObject city = Obj("City", "Levels"), desert = Obj("Desert", "Levels");
		GameManager.screenToActivate = "Desert";
		Obj("Screens").AddComponent<SetLevelVisible>();
		Frame();
		Assert.True(!city.activeSelf && desert.activeSelf);
	}

	[Fact]
	public void AdsShowFromTheSecondStartUntilPauseOrQuit()
	{
		// With the open counter at 0, the first manager's start shows no fullscreen ad. A second
		// manager woken on the next frame stands for a later launch and should show one, while
		// DestroyAds removes the banner.
		PlayerPrefs.SetInt("AppHasBeenOpened", 0);
		Obj("Ads").AddComponent<AdManagerRevMob>();
		Assert.DoesNotContain("fullscreen", Printed(Frame));
		var ads = Obj("Ads").AddComponent<AdManagerRevMob>();
		Obj("Menu").AddComponent<DestroyAds>();
		var printed = Printed(Frame);
		Assert.Contains("fullscreen", printed);
		Assert.Contains("banner removed", printed);
		ads.SendMessage("OnApplicationPause", true);
		// Pausing should reset the open counter to 0.
		Assert.Equal(0, PlayerPrefs.GetInt("AppHasBeenOpened"));
	}

	[Fact]
	public void RandomPosPrintsANumber()
	{
		Obj("Random").AddComponent<RandomPos>();
		// RandomPos should print a single whole number from 1 to 99 on its first frame.
		Assert.InRange(int.Parse(Printed(Frame)), 1, 99);
	}
}
