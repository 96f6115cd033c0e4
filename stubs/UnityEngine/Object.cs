// Stand-in for the Unity engine (not Unity's code): objects, components and behaviours, with only
// the members that the game's scripts call.
using System;
using System.Collections;
using System.Linq;
using System.Collections.Generic;

namespace UnityEngine {

	public class Object {
		public string name;

		// Clones the object with its components and their field values, at the given place, keeping the scale.
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			GameObject from = (GameObject)original;
			GameObject clone = new GameObject(from.name + "(Clone)");
			clone.SetActive(from.activeSelf);
			clone.transform.position = position;
			clone.transform.rotation = rotation;
			clone.transform.localScale = from.transform.localScale;
			foreach (Component c in from.components) {
				clone.Add((Component)c.MemberwiseClone());
			}
			return clone;
		}

		public static void Destroy(Object obj, float t) {
			Engine.doomed.Add(((GameObject)obj, Time.time + t));
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
		public T GetComponentInChildren<T>() { return gameObject.GetComponentInChildren<T>(); }
	}

	public class MonoBehaviour : Component {
		internal bool started;

		// Runs the routine up to its first yield; the frame loop resumes it when its wait is over.
		public void StartCoroutine(IEnumerator routine) {
			Engine.Resume(routine);
		}

		public static void print(object message) {
			Console.WriteLine(message);
		}
	}

	public class GameObject : Object {
		public Transform transform;
		internal List<Component> components = new List<Component>();
		bool active = true;

		// A new object belongs to the running scene.
		public GameObject(string name) {
			this.name = name;
			transform = new Transform { gameObject = this, localScale = new Vector3(1, 1, 1) };
			Engine.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }
		public void SetActive(bool value) { active = value; }

		public T AddComponent<T>() where T : Component, new() {
			return (T)Add(new T());
		}

		internal Component Add(Component c) {
			c.gameObject = this;
			components.Add(c);
			if (c is MonoBehaviour b) {
				b.started = false;
				Engine.Call(b, "Awake");
			}
			return c;
		}

		public T GetComponent<T>() { return components.OfType<T>().FirstOrDefault(); }

		// No object here has children, so the object itself is all there is to look at.
		public T GetComponentInChildren<T>() { return GetComponent<T>(); }
	}

	public class Transform : Component {
		public Vector3 position;
		public Vector3 localScale;
		public Quaternion rotation;

		public void Translate(Vector3 translation) { position = position + translation; }
		public void Translate(Vector3 translation, Space relativeTo) { Translate(translation); }
		public void Rotate(Vector3 eulers) { rotation.eulerAngles = rotation.eulerAngles + eulers; }
	}

	public enum Space { Self }
}
