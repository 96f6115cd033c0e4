// Stand-in for the Unity engine (not Unity's code): the phone, its screen, input, storage and the
// assets that the game's scripts touch. Nothing is drawn or heard; the values are kept.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;

namespace UnityEngine {

	public enum ScreenOrientation { AutoRotation, Portrait, PortraitUpsideDown, LandscapeLeft, LandscapeRight }

	public enum KeyCode { Escape }

	public static class Screen {
		static ScreenOrientation current = ScreenOrientation.Portrait;
		public static bool autorotateToPortrait, autorotateToPortraitUpsideDown;

		// AutoRotation keeps the way the phone is held; any other value turns the screen that way.
		public static ScreenOrientation orientation {
			get { return current; }
			set { if (value != ScreenOrientation.AutoRotation) current = value; }
		}

		static bool landscape { get { return current == ScreenOrientation.LandscapeLeft || current == ScreenOrientation.LandscapeRight; } }
		public static int width { get { return landscape ? 1920 : 1080; } }
		public static int height { get { return landscape ? 1080 : 1920; } }
	}

	public static class Time {
		public static float deltaTime = 1f / 60;
		public static float time;
	}

	public static class Input {
		public static bool GetKeyDown(KeyCode key) { return Engine.back; }
	}

	public static class GUI {
		public static Color backgroundColor;

		// True in the frame a tap lands inside the rect.
		public static bool Button(Rect r, string text) {
			return Engine.tap is Vector2 t && t.x >= r.x && t.x < r.x + r.width && t.y >= r.y && t.y < r.y + r.height;
		}
	}

	public static class Application {
		public static bool quit;
		public static void Quit() { quit = true; }
		// There is no mail client or browser here: the URL is printed.
		public static void OpenURL(string url) { Console.WriteLine("open " + url); }
	}

	public static class SystemInfo {
		public static string deviceModel { get { return Environment.MachineName; } }
		public static string operatingSystem { get { return RuntimeInformation.OSDescription; } }
	}

	public class WWW {
		public static string EscapeURL(string s) { return WebUtility.UrlEncode(s); }
	}

	// Keeps its values in a plain file beside the program, so that they outlive a restart.
	public static class PlayerPrefs {
		static string file = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");

		public static int GetInt(string key) {
			string line = File.Exists(file) ? File.ReadLines(file).LastOrDefault(l => l.StartsWith(key + "=")) : null;
			return line == null ? 0 : int.Parse(line.Substring(key.Length + 1));
		}

		public static void SetInt(string key, int value) { File.AppendAllText(file, key + "=" + value + "\n"); }
		public static void DeleteAll() { File.Delete(file); }
	}

	public static class AudioListener {
		public static float volume = 1;
	}

	public static class RenderSettings {
		public static Material skybox;
	}

	public class Material : Object { }

	public class Sprite : Object { }

	public class SpriteRenderer : Component {
		public Sprite sprite;
	}

	public class Camera : Component {
		public float orthographicSize;
		public float aspect { get { return (float)Screen.width / Screen.height; } }
		public static Camera main { get { return Engine.objects.Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null); } }
	}

	// Falls under gravity unless kinematic; the frame loop moves it.
	public class Rigidbody2D : Component {
		public bool isKinematic;
		public Vector2 velocity;
	}

	public class Collision2D { }

	public class WaitForSeconds {
		internal float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}

namespace UnityEngine.UI { }
