// Stand-in for the Unity engine (not the engine itself): the player's frame loop and scene
// loading, time, input, random numbers and the application calls that the scripts make.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {
		// What the scene files hold: each scene's name and what builds its objects.
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		public static List<GameObject> objects = new List<GameObject> ();
		public static string scene;
		public static bool quit;
		internal static string next;

		public static void Load (string name) {
			Action build;
			if (!scenes.TryGetValue (name, out build)) {
				Console.Error.WriteLine ("no scene named " + name);
				return;
			}
			objects.Clear ();
			scene = name;
			build ();
			Begin ();
		}

		// One frame: Start where it has not run, Update, OnTriggerStay, then a pending scene load.
		public static void Frame () {
			Begin ();
			foreach (MonoBehaviour b in Components<MonoBehaviour> ()) {
				if (b.enabled)
					Call (b, "Update");
			}
			Collider[] colliders = Components<Collider> ();
			foreach (Collider t in colliders.Where (x => x.isTrigger)) {
				foreach (Collider c in colliders.Where (x => !x.isTrigger)) {
					foreach (MonoBehaviour b in t.gameObject.GetComponents<MonoBehaviour> ())
						Call (b, "OnTriggerStay", c);
				}
			}
			if (next != null) {
				string name = next;
				next = null;
				Load (name);
			}
		}

		// A key pressed for one frame and released on the next.
		public static void Tap (KeyCode key) {
			Input.down = key;
			Frame ();
			Input.down = null;
			Input.up = key;
			Frame ();
			Input.up = null;
		}

		public static T[] Components<T> () where T : Component {
			return objects.ToArray ().SelectMany (o => o.GetComponents<T> ()).ToArray ();
		}

		static void Begin () {
			foreach (MonoBehaviour b in Components<MonoBehaviour> ()) {
				if (!b.started) {
					b.started = true;
					Call (b, "Start");
				}
			}
		}

		static void Call (MonoBehaviour b, string method, params object[] args) {
			MethodInfo m = b.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (b, args);
		}
	}

	public static class Time {
		public static float deltaTime = 0.02f;
	}

	public static class Application {
		public static void LoadLevel (string name) {
			if (Engine.next == null)
				Engine.next = name;
		}
		public static void Quit () {
			Engine.quit = true;
		}
	}

	public static class Random {
		static System.Random random = new System.Random ();

		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public enum KeyCode { Return, Q, E, A, D, W, S, UpArrow, DownArrow, LeftArrow, RightArrow }

	public static class Input {
		internal static KeyCode? down, up;

		public static bool GetKeyDown (KeyCode key) {
			return down == key;
		}
		// A typed key is held only for the frame it goes down.
		public static bool GetKey (KeyCode key) {
			return down == key;
		}
		public static bool GetKeyUp (KeyCode key) {
			return up == key;
		}
	}
}
