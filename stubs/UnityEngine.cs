// Stand-in for the Unity engine: only what the scripts and their host (example, tests) call.
// Time.frame is the host's entry: it plays one frame of the scene as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		public static List<GameObject> scene = new List<GameObject> ();
		public string name, tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = AddComponent<Transform> ();
			scene.Add (this);
		}

		public void SetActive (bool value) { activeSelf = value; }

		// Takes the object out of the scene; its MonoBehaviours get OnDestroy, as on a scene reload.
		public static void Destroy (GameObject gameObject) {
			scene.Remove (gameObject);
			foreach (var behaviour in gameObject.components.OfType<MonoBehaviour> ())
				behaviour.call ("OnDestroy");
		}

		public T GetComponent<T> () { return components.OfType<T> ().FirstOrDefault (); }

		public T AddComponent<T> () where T : Component, new() {
			var component = new T { gameObject = this };
			components.Add (component);
			return component;
		}

		// Calls the method on each MonoBehaviour of the object, private ones included.
		public void SendMessage (string methodName, object value) {
			foreach (var behaviour in components.OfType<MonoBehaviour> ().ToList ())
				behaviour.call (methodName, value);
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } }
		public T GetComponent<T> () { return gameObject.GetComponent<T> (); }
	}

	public class Transform : Component {
		public Transform parent;
	}

	public class Behaviour : Component {
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;
		Dictionary<IEnumerator, float> waiting = new Dictionary<IEnumerator, float> ();

		internal void call (string methodName, params object[] args) {
			GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (this, args);
		}

		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ())
				waiting[routine] = Time.time + ((WaitForSeconds) routine.Current).seconds;
			else
				waiting.Remove (routine);
		}

		public void StopCoroutine (IEnumerator routine) { waiting.Remove (routine); }

		internal void resume () {
			foreach (var routine in waiting.Keys.ToList ())
				if (waiting[routine] <= Time.time)
					StartCoroutine (routine);
		}
	}

	public class WaitForSeconds {
		public float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	public class Rigidbody : Component {
		public bool isKinematic, useGravity = true;
	}

	public class Collider : Behaviour { }

	public class CapsuleCollider : Collider { }

	public struct ContactPoint { }

	public class Collision {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public ContactPoint[] contacts = new ContactPoint[1];
	}

	public static class Random { }

	public static class Time {
		public static float deltaTime, timeScale = 1f;
		internal static float time;

		// Start once, then Update, on each enabled MonoBehaviour of an active object; then the
		// coroutines whose wait has passed in scaled time go on.
		public static void frame (float seconds) {
			deltaTime = seconds * timeScale;
			time += deltaTime;
			var behaviours = GameObject.scene.Where (o => o.activeSelf).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToList ();
			foreach (var behaviour in behaviours.Where (b => b.enabled && !b.started)) {
				behaviour.started = true;
				behaviour.call ("Start");
			}
			foreach (var behaviour in behaviours.Where (b => b.enabled))
				behaviour.call ("Update");
			foreach (var behaviour in behaviours)
				behaviour.resume ();
		}
	}

	// Kept in a file beside the program, so that saved values last from one run to the next.
	public static class PlayerPrefs {
		static string file = Path.Combine (AppContext.BaseDirectory, "PlayerPrefs.txt");

		static Dictionary<string, int> read () {
			return File.Exists (file) ? File.ReadAllLines (file).Select (l => l.Split ('=')).ToDictionary (p => p[0], p => int.Parse (p[1])) : new Dictionary<string, int> ();
		}

		public static int GetInt (string key, int defaultValue = 0) {
			return read ().TryGetValue (key, out var value) ? value : defaultValue;
		}

		public static void SetInt (string key, int value) {
			var prefs = read ();
			prefs[key] = value;
			File.WriteAllLines (file, prefs.Select (p => p.Key + "=" + p.Value));
		}

		public static void DeleteAll () { File.Delete (file); }
	}

	public static class Application {
		public static void OpenURL (string url) { Console.WriteLine ("Application: open " + url); }
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}
}
