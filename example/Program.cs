// The example: plays Unity's part for the game. It builds each scene's objects as the editor would,
// runs the frames, and turns actions typed one a line into taps, button presses, the back key and
// turns of the phone, printing the game's state after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program {

	// The UI buttons, each with the menuScript handler that its onClick names.
	static Dictionary<string, string> buttons = new Dictionary<string, string> {
		{ "play", "PlayGame" }, { "howTo", "howTo" }, { "about", "About" }, { "back", "aboutPanelBack" },
		{ "reset", "aboutPanelReset" }, { "volumeOn", "volumeOn" }, { "volumeOff", "volumeOff" }, { "foundBug", "foundBug" }
	};

	public static void Main() {
		Console.WriteLine(Open());
		string line;
		while (!Application.quit && (line = Console.ReadLine()) != null) {
			Console.WriteLine(Do(line));
		}
	}

	// Starts the game in the main menu.
	public static string Open() {
		Engine.build = Scene;
		SceneManager.LoadScene("mainMenu");
		Engine.Frame();
		return State();
	}

	// The objects of a scene, as the editor holds them.
	public static void Scene(string name) {
		menuScript menu = new GameObject("menu").AddComponent<menuScript>();
		menu.menuPanel = new GameObject("menuPanel");
		menu.aboutPanel = new GameObject("aboutPanel");
		menu.resetMSG = new GameObject("resetMSG");
		menu.vOn = new GameObject("vOn");
		menu.vOff = new GameObject("vOff");
		menu.portSkybox = new Material { name = "portrait" };
		menu.landSkybox = new Material { name = "landscape" };
		if (name != "mainScene") {
			return;
		}
		GameObject cam = new GameObject("camera");
		cam.AddComponent<Camera>().orthographicSize = 5;
		cam.AddComponent<camScript>();
		new GameObject("ball").AddComponent<ballScript>();
		GameObject platform = new GameObject("platform");
		platform.AddComponent<SpriteRenderer>();
		Engine.objects.Remove(platform);
		Sprite fall = new Sprite { name = "fall" }, rotate = new Sprite { name = "rotate" }, move = new Sprite { name = "move" };
		GameObject spawner = new GameObject("spawner");
		spawnScript course = spawner.AddComponent<spawnScript>();
		course.spawnObject = platform;
		course.spriteFall = fall;
		course.spriteRotate = rotate;
		course.spriteMove = move;
		spawnClouds clouds = spawner.AddComponent<spawnClouds>();
		clouds.spawnObject = platform;
		clouds.spriteFall = fall;
		clouds.spriteRotate = rotate;
		clouds.spriteMove = move;
	}

	// Carries out one action, runs a frame (and the next, when a scene is loading) and tells the state.
	public static string Do(string line) {
		string[] words = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string action = words.FirstOrDefault() ?? "";
		string arg = words.Length > 1 ? words[1] : "";
		float number;
		bool isNumber = float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out number);
		string[] turns = { "Portrait", "PortraitUpsideDown", "LandscapeLeft", "LandscapeRight" };
		if (action == "tap") {
			Engine.Tap(Screen.width / 2, Screen.height / 2);
		} else if (buttons.ContainsKey(action)) {
			Engine.Call(Find<menuScript>(), buttons[action]);
		} else if (action == "escape") {
			Engine.PressBack();
		} else if (action == "rotate" && turns.Contains(arg)) {
			Screen.orientation = Enum.Parse<ScreenOrientation>(arg);
		} else if (action == "wait" && isNumber && number >= 0) {
			for (int n = 1; n < number * 60; n++) {
				Engine.Frame();
			}
		} else if (action == "land") {
			Land();
		} else if (action == "clouds" && (arg == "on" || arg == "off")) {
			spawnClouds.spawnCloudOnOff = arg == "on";
		} else if (action == "length" && isNumber) {
			ballScript.length = number;
		} else {
			Console.WriteLine("unknown action or bad number: " + line);
		}
		Engine.Frame();
		if (Engine.next != null) {
			Engine.Frame();
		}
		return State();
	}

	// The collision that Unity's physics would send when the ball lands on the nearest falling platform.
	static void Land() {
		ballScript ball = Find<ballScript>();
		fallingPlatform nearest = ball == null ? null : Engine.objects.Select(o => o.GetComponent<fallingPlatform>()).Where(p => p != null)
			.OrderBy(p => { Vector3 d = p.transform.position + ball.transform.position * -1; return d.x * d.x + d.y * d.y; }).FirstOrDefault();
		if (nearest == null) {
			Console.WriteLine("no falling platform to land on");
			return;
		}
		Engine.Call(nearest, "OnCollisionEnter2D", new Collision2D());
	}

	public static T Find<T>() {
		return Engine.objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
	}

	public static string Kind(GameObject platform) {
		if (platform.GetComponent<fallingPlatform>() != null) {
			return "falling";
		}
		if (platform.GetComponent<movingPlatform>() != null) {
			return "moving right";
		}
		if (platform.GetComponent<movingPlatformLeft>() != null) {
			return "moving left";
		}
		return platform.transform.rotation.eulerAngles.z != 0 ? "tilted" : "plain";
	}

	// One line: the scene, the panels shown, the volume, the skybox, the banner, the camera, the platforms by kind and where the falling ones are.
	public static string State() {
		menuScript menu = Find<menuScript>();
		GameObject[] panels = { menu.menuPanel, menu.aboutPanel, menu.resetMSG, menu.vOn, menu.vOff };
		string state = SceneManager.GetActiveScene().name
			+ " | shown: " + string.Join(" ", panels.Where(o => o.activeSelf).Select(o => o.name))
			+ " | volume " + AudioListener.volume + " | skybox " + RenderSettings.skybox?.name
			+ " | banner " + (menuScript.bannerView?.ToString() ?? "none");
		Camera cam = Camera.main;
		if (cam == null) {
			return state;
		}
		List<GameObject> platforms = Engine.objects.Where(o => o.GetComponent<SpriteRenderer>() != null).ToList();
		string[] names = { "plain", "tilted", "falling", "moving right", "moving left" };
		return state + string.Format(CultureInfo.InvariantCulture, " | camera y {0:0.00} low {1:0.00} high {2:0.00} run {3}",
				cam.transform.position.y, camScript.CamLow, camScript.CamHigh, ballScript.GameOn ? "on" : "over")
			+ " | platforms " + string.Join(", ", names.Select(k => k + " " + platforms.Count(p => Kind(p) == k)))
			+ string.Concat(platforms.Where(p => Kind(p) == "falling").Select(p => string.Format(CultureInfo.InvariantCulture, " | falling at y {0:0.00}", p.transform.position.y)));
	}
}
