// The host's part of Unity: the scenes the game loads by name, then a drive from "Loader" to the game-over summary.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Creates an object at (0, 0, z) with the given tag; z spreads the start points and spawn
	/// points along the road.
	/// </summary>
	static GameObject Make(string name, string tag = "Untagged", float z = 0) =>
		new GameObject(name) { tag = tag, transform = { position = new Vector3(0, 0, z) } };

	/// <summary>
	/// Builds the menu scene; the Play button's LoadScene names Loading, and PrefManager names
	/// Level1 as the scene to load after it.
	/// </summary>
	static void Menu()
	{
		var background = Make("Background");
		background.AddComponent<GUITexture>();
		var look = background.AddComponent<BGChange>();
		look.freeTexture = new Texture();
		look.paidTexture = new Texture();
		background.AddComponent<CheckUnlock>().Holder = Make("PaidBadge");
		Make("Ads").AddComponent<AdManagerRevMob>();
		Make("Prefs").AddComponent<PrefManager>().NextSceneToLoad = "Level1";
		Make("Play").AddComponent<LoadScene>().SceneName = "Loading";
	}

	static void Level()
	{
		var truck = Make("Truck", "Truck");
		truck.AddComponent<Rigidbody>().mass = 2000;
		truck.AddComponent<Collider>();
		var hud = truck.AddComponent<DistanceAndSpeed>();
		hud.tSpeed = Make("Speed").AddComponent<UILabel>();
		hud.tDistance = Make("Distance").AddComponent<UILabel>();
		hud.speedo = Make("Speedo").AddComponent<UISprite>();
		hud.fuel = Make("FuelNeedle").AddComponent<UISprite>();
		truck.AddComponent<SetTruckPosition>().startPositions = new[] { Make("Start1", z: 0), Make("Start2", z: 50) };
		var level = truck.AddComponent<LevelManager>();
		var info = Make("Info").AddComponent<InfoPanel>();
		info.t = info.gameObject.AddComponent<UILabel>();
		level.infoPanel = info.gameObject;
		var buttons = Make("UI").AddComponent<ButtonManager>();
		level.buttonManager = buttons.gameObject;
		// Each name must be a public field of ButtonManager, because GetField returns null for any
		// other name and SetValue would then throw.
		foreach (var panel in new[] { "pause", "gamePlay", "HUD", "help", "upgradePanel", "freeFlightPanel", "timeChallengePanel", "gameOverPanel" })
			typeof(ButtonManager).GetField(panel).SetValue(buttons, Make(panel));

		// The crates are inactive prefabs in the pool named SpeedBoost, and the Spawner places
		// active copies at the SpeedBoost-tagged points at z 100 and 300.
		var pool = PoolManager.Pools["SpeedBoost"] = new SpawnPool();
		var boost = Make("CrateBoost", "Crate");
		boost.AddComponent<SpeedBoostTrigger>();
		var slow = Make("SpeedSlowdown", "Crate");
		slow.AddComponent<SpeedSlowTrigger>();
		foreach (var crate in new[] { boost, slow })
		{
			crate.AddComponent<Collider>();
			crate.AddComponent<Renderer>();
			// Keeping the prefab originals inactive means they never wake, and Find or tag
			// searches reach only the spawned copies.
			crate.SetActive(false);
			pool.prefabs[crate.name] = crate.transform;
		}
		Make("Point1", "SpeedBoost", 100);
		Make("Point2", "SpeedBoost", 300);
		Make("Spawner").AddComponent<SpeedBoost>();

		// Three Fuel-tagged pickups, each with a collider for the refill trigger and a loft walker
		// that PropManager places along the road.
		for (int i = 0; i < 3; i++) Make("Fuel", "Fuel").AddComponent<MegaWalkLoft>().gameObject.AddComponent<Collider>();
		Make("Props").AddComponent<PropManager>();

		var weather = Make("Weather").AddComponent<Weather>();
		weather.sky = weather.gameObject.AddComponent<TOD_Sky>();
		weather.sky.Cycle.TimeOfDay = 20;
		weather.Lights = Make("Lights");
		Make("Camera").AddComponent<CameraSwitcher>().cameras = new[] { Make("Chase"), Make("Cab") };
	}

	static void Main()
	{
		// LoadLevel destroys every object and then runs the builder registered under the scene's
		// name.
		Player.Scenes["Loader"] = () =>
		{
			var loader = Make("Loader");
			loader.AddComponent<UISlider>();
			loader.AddComponent<LoaderCheckPaidGame>().IsFree = true;
		};
		Player.Scenes["main_menu"] = Player.Scenes["main_menu_free"] = Menu;
		Player.Scenes["Loading"] = () =>
		{
			var bar = Make("LoadingBar");
			bar.AddComponent<UISlider>();
			bar.AddComponent<LoadingBar>();
		};
		Player.Scenes["Level1"] = Level;

		// With IsFree set, Loader reaches main_menu_free about six frames in, well within these 25
		// frames; the Play button then starts Loading, whose bar reaches Level1 within the next
		// 25.
		Application.LoadLevel("Loader");
		Player.Run(0.5f);
		GameObject.Find("Play").SendMessage("OnSendMessage");
		Player.Run(0.5f);

		var truck = GameObject.Find("Truck");
		var info = GameObject.Find("Info").GetComponent<UILabel>();
		string shown = info.text;
		// Each frame adds 4000 forward to the 2000-mass truck, so speed grows by 4000 × 0.02 /
		// 2000 = 0.04 a frame. At 5 fuel a second, with the refill at frame 750, the loop ends
		// near 35 seconds.
		for (int frame = 1; !LevelManager.gameEnded; frame++)
		{
			truck.GetComponent<Rigidbody>().AddRelativeForce(Vector3.forward * 4000);
			Player.Frame(Player.Step);
			if (frame == 250)
			{
				// Spawned copies keep their prefab's name and are active, so Find returns a copy
				// and never the inactive prefab; a boost copy is taken when one exists.
				var crate = GameObject.Find("CrateBoost") ?? GameObject.Find("SpeedSlowdown");
				// Player.Frame runs no collision checks, so the trigger is sent by hand to both
				// the crate and the truck.
				crate.SendMessage("OnTriggerEnter", truck.GetComponent<Collider>());
				truck.SendMessage("OnTriggerEnter", crate.GetComponent<Collider>());
			}
			// Frame 750 is 15 seconds in, when the tank is near a quarter full; the refill puts it
			// back to 100.
			if (frame == 750)
				truck.SendMessage("OnTriggerEnter", GameObject.FindGameObjectWithTag("Fuel").GetComponent<Collider>());
			if (frame % 250 == 0)
				Console.WriteLine(GameObject.Find("Speed").GetComponent<UILabel>().text + "   " + GameObject.Find("Distance").GetComponent<UILabel>().text);
			// Prints the info label each time it changes, such as the refill notice and the
			// game-over summary.
			if (info.text != shown)
				Console.WriteLine(shown = info.text);
		}
		// Quit sends OnApplicationQuit to the running behaviours and writes the prefs file.
		Player.Quit();
	}
}
