// Stand-in for the Unity engine (not Unity's code): the running scene and its frame loop, and the
// few host-side members that the example drives it with (build a scene, run a frame, tap, back key).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine.SceneManagement;

namespace UnityEngine {

	public static class Engine {
		public static List<GameObject> objects = new List<GameObject>();
		public static Action<string> build;
		public static string next;
		internal static bool back, backPressed;
		internal static Vector2? tap, tapPressed;
		internal static List<(GameObject obj, float at)> doomed = new List<(GameObject, float)>();
		static List<(IEnumerator routine, float at)> routines = new List<(IEnumerator, float)>();

		public static void PressBack() { backPressed = true; }
		public static void Tap(float x, float y) { tapPressed = new Vector2(x, y); }

		public static void Frame() {
			if (next != null) {
				objects.Clear();
				doomed.Clear();
				routines.Clear();
				SceneManager.active = next;
				next = null;
				build(SceneManager.active);
			}
			Time.time += Time.deltaTime;
			back = backPressed;
			tap = tapPressed;
			backPressed = false;
			tapPressed = null;
			List<MonoBehaviour> behaviours = objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour b in behaviours.Where(b => !b.started)) {
				b.started = true;
				Call(b, "Start");
			}
			behaviours.ForEach(b => Call(b, "Update"));
			foreach (var r in routines.Where(r => r.at <= Time.time).ToList()) {
				routines.Remove(r);
				Resume(r.routine);
			}
			behaviours.ForEach(b => Call(b, "OnGUI"));
			foreach (Rigidbody2D body in objects.Select(o => o.GetComponent<Rigidbody2D>()).Where(b => b != null && !b.isKinematic)) {
				body.velocity.y -= 9.81f * Time.deltaTime;
				body.transform.position.y += body.velocity.y * Time.deltaTime;
			}
			foreach (var d in doomed.Where(d => d.at <= Time.time).ToList()) {
				doomed.Remove(d);
				objects.Remove(d.obj);
			}
			back = false;
			tap = null;
		}

		// Calls a script's message or handler, if it has one; what it throws is printed, as in Unity's console.
		public static void Call(object target, string method, params object[] args) {
			MethodInfo m = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try {
				m?.Invoke(target, args);
			} catch (TargetInvocationException e) {
				Console.WriteLine(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
		}

		internal static void Resume(IEnumerator routine) {
			if (routine.MoveNext()) {
				routines.Add((routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
			}
		}
	}
}

namespace UnityEngine.SceneManagement {

	public struct Scene {
		public string name;
	}

	// Loading switches the active scene at the next frame, when the host builds its objects.
	public static class SceneManager {
		internal static string active;
		public static void LoadScene(string sceneName) { Engine.next = sceneName; }
		public static Scene GetActiveScene() { return new Scene { name = active }; }
	}
}
