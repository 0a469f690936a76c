// Stand-in for the Unity engine's player loop, written for the host (the example and the
// tests), which plays the engine's part: it builds each scene's objects with Make, then runs
// frames and presses, drags and releases the pointer as a player would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public static class Engine {

		// The length of the frames that Press, Move, Release and Run play.
		public const float Step = 0.02f;
		const double Slack = 1e-4;

		// The name of the scene last loaded by SceneManager.LoadScene.
		public static string Scene = "";

		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Object> destroying = new List<Object> ();
		internal static string sceneToLoad;
		internal static float deltaTime;
		static readonly List<Routine> routines = new List<Routine> ();
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo> ();
		static HashSet<(Behaviour, Behaviour)> touching = new HashSet<(Behaviour, Behaviour)> ();
		static double time;
		static int frameCount;
		static GameObject pressed;
		static bool down, up;

		// A coroutine waiting to resume, or an Invoke waiting to call its method.
		class Routine {
			public MonoBehaviour owner;
			public IEnumerator body;
			public string method;
			public double due;
			public int frame;
		}

		// Forgets every object, routine and tween and starts the clock again, for a new run.
		public static void Reset () {
			foreach (GameObject go in objects.ToArray ()) {
				Remove (go);
			}
			destroying.Clear ();
			routines.Clear ();
			touching.Clear ();
			sceneToLoad = null;
			Scene = "";
			time = 0;
			pressed = null;
			down = up = false;
			Application.openedURL = null;
		}

		public static GameObject Make (string name, float x, float y, params Type[] types) {
			GameObject go = new GameObject (name, types);
			go.transform.position = new Vector3 (x, y, 0);
			return go;
		}

		public static void Press (float x, float y) {
			Input.mousePosition = new Vector3 (x, y, 0);
			down = true;
			Frame (Step);
		}

		public static void Move (float x, float y) {
			Input.mousePosition = new Vector3 (x, y, 0);
			Frame (Step);
		}

		public static void Release () {
			up = true;
			Frame (Step);
		}

		public static void Run (float seconds) {
			for (double t = 0; t < seconds - Slack; t += Step) {
				Frame (Step);
			}
		}

		// One frame: Start, the pointer, triggers, Update, due coroutines and Invokes, then the
		// destroys and the scene load asked for during the frame.
		public static void Frame (float seconds) {
			deltaTime = seconds;
			time += seconds;
			frameCount++;
			foreach (MonoBehaviour b in Live ()) {
				if (!b.started && b.enabled) {
					b.started = true;
					Call (b, "Start");
				}
			}
			Pointer ();
			Triggers ();
			foreach (MonoBehaviour b in Live ()) {
				if (b.started && b.enabled) {
					Call (b, "Update");
				}
			}
			foreach (Routine r in routines.ToArray ()) {
				if (!r.owner) {
					routines.Remove (r);
				} else if (r.frame < frameCount && time >= r.due - Slack) {
					routines.Remove (r);
					if (r.body == null) {
						Call (r.owner, r.method);
					} else {
						Resume (r);
					}
				}
			}
			foreach (Object o in destroying.ToArray ()) {
				Remove (o);
			}
			destroying.Clear ();
			if (sceneToLoad != null) {
				foreach (GameObject go in objects.ToArray ()) {
					if (!go.transform.root.gameObject.kept) {
						Remove (go);
					}
				}
				Scene = sceneToLoad;
				sceneToLoad = null;
			}
		}

		static MonoBehaviour[] Live () {
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components.OfType<MonoBehaviour> ()).ToArray ();
		}

		// Calls the behaviour's method of that name, public or not, and starts it as a coroutine
		// when it returns IEnumerator. False when the behaviour has no such method.
		internal static bool Call (MonoBehaviour b, string name, params object[] args) {
			var key = (b.GetType (), name, args.Length);
			if (!methods.TryGetValue (key, out MethodInfo method)) {
				for (Type t = key.Item1; method == null && t != typeof (MonoBehaviour); t = t.BaseType) {
					method = t.GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)
						.FirstOrDefault (m => m.Name == name && m.GetParameters ().Length == args.Length);
				}
				methods [key] = method;
			}
			if (method == null) {
				return false;
			}
			object result = method.Invoke (b, BindingFlags.DoNotWrapExceptions, null, args, null);
			if (result is IEnumerator routine) {
				StartCoroutine (b, routine);
			}
			return true;
		}

		// Runs to the first yield at once.
		internal static void StartCoroutine (MonoBehaviour owner, IEnumerator body) {
			Resume (new Routine { owner = owner, body = body });
		}

		static void Resume (Routine r) {
			if (r.body.MoveNext ()) {
				WaitForSeconds wait = r.body.Current as WaitForSeconds;
				r.due = time + (wait == null ? 0 : wait.seconds);
				r.frame = frameCount;
				routines.Add (r);
			}
		}

		internal static void Invoke (MonoBehaviour owner, string method, float delay) {
			routines.Add (new Routine { owner = owner, method = method, due = time + delay, frame = frameCount });
		}

		static void Pointer () {
			if (down) {
				down = false;
				pressed = Hit (Input.mousePosition);
				Send (pressed, "OnMouseDown");
			} else if (up) {
				up = false;
				Send (pressed, "OnMouseUp");
				pressed = null;
			} else {
				Send (pressed, "OnMouseDrag");
			}
		}

		// As in the engine, pointer and trigger messages reach disabled behaviours too.
		static void Send (GameObject go, string message, params object[] args) {
			if (go) {
				go.Send (message, args);
			}
		}

		static Behaviour[] Colliders () {
			return objects.Where (o => o.activeInHierarchy).SelectMany (o => o.components)
				.OfType<Behaviour> ().Where (c => (c is Collider || c is Collider2D) && c.enabled && !c.destroyed).ToArray ();
		}

		// The topmost (highest sortingOrder) collider under the point.
		static GameObject Hit (Vector3 point) {
			GameObject best = null;
			int bestOrder = int.MinValue;
			foreach (Behaviour c in Colliders ()) {
				SpriteRenderer sprite = c.GetComponent<SpriteRenderer> ();
				int order = sprite ? sprite.sortingOrder : 0;
				if (order >= bestOrder && Box (c.gameObject).Contains (point)) {
					best = c.gameObject;
					bestOrder = order;
				}
			}
			return best;
		}

		// Two colliders of the same kind whose boxes begin to overlap each tell the other's object.
		static void Triggers () {
			Behaviour[] all = Colliders ();
			Bounds[] boxes = all.Select (c => Box (c.gameObject)).ToArray ();
			var now = new HashSet<(Behaviour, Behaviour)> ();
			var entered = new List<(Behaviour, Behaviour)> ();
			for (int i = 0; i < all.Length; i++) {
				for (int j = i + 1; j < all.Length; j++) {
					Behaviour a = all [i], b = all [j];
					if (a.gameObject != b.gameObject && (a is Collider) == (b is Collider) && boxes [i].Overlaps (boxes [j])) {
						now.Add ((a, b));
						if (!touching.Contains ((a, b))) {
							entered.Add ((a, b));
						}
					}
				}
			}
			touching = now;
			foreach ((Behaviour a, Behaviour b) in entered) {
				string message = a is Collider ? "OnTriggerEnter" : "OnTriggerEnter2D";
				Send (a.gameObject, message, b);
				Send (b.gameObject, message, a);
			}
		}

		// An object's box: one unit square at its position, scaled by its localScale.
		internal static Bounds Box (GameObject go) {
			Vector3 s = go.transform.localScale;
			return new Bounds (go.transform.position, new Vector3 (Math.Abs (s.x), Math.Abs (s.y), Math.Abs (s.z)));
		}

		static void Remove (Object o) {
			if (o.destroyed) {
				return;
			}
			o.destroyed = true;
			if (o is Component c) {
				c.gameObject.components.Remove (c);
			} else if (o is GameObject go) {
				objects.Remove (go);
				go.components.ForEach (k => k.destroyed = true);
				go.transform.children.ToList ().ForEach (child => Remove (child.gameObject));
				if (go.transform.parent != null) {
					go.transform.parent.children.Remove (go.transform);
				}
			}
		}
	}
}
