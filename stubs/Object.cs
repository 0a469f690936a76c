// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, Transform), written from what the game's scripts call. It is not Unity: the
// host (example, tests) builds each scene's objects and drives the frames through Engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

	public class Object {
		string objectName;
		internal bool destroyed;

		public virtual string name {
			get { return objectName; }
			set { objectName = value; }
		}

		// A destroyed object compares equal to null and converts to false, as in the engine.
		public static implicit operator bool (Object o) {
			return !ReferenceEquals (o, null) && !o.destroyed;
		}

		public static bool operator == (Object a, Object b) {
			if (!a || !b) {
				return !a && !b;
			}
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) {
			return !(a == b);
		}

		// Takes effect at the end of the frame.
		public static void Destroy (Object o) {
			if (o) {
				Engine.destroying.Add (o);
			}
		}

		public static T Instantiate<T> (T original, Vector3 position, Quaternion rotation) where T : Object {
			// Only a GameObject can be passed here; for a component the cast throws, whereas Unity
			// clones the component's object and returns the copied component.
			GameObject copy = ((GameObject)(Object)original).Clone (original.name + "(Clone)");
			copy.transform.position = position;
			copy.transform.localRotation = rotation;
			return (T)(Object)copy;
		}

		public static void DontDestroyOnLoad (Object o) {
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.transform.root.gameObject.kept = true;
		}
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}
	}

	public class Behaviour : Component {
		/// <summary>
		/// A plain field in this stub, so setting it calls no OnEnable or OnDisable, as Unity does.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour {
		internal bool started;

		public void StartCoroutine (IEnumerator routine) {
			Engine.StartCoroutine (this, routine);
		}

		public void Invoke (string methodName, float time) {
			Engine.Invoke (this, methodName, time);
		}
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute {
		public readonly Type type;

		public RequireComponent (Type type) {
			this.type = type;
		}
	}

	public class GameObject : Object {
		internal readonly List<Component> components = new List<Component> ();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";

		public Transform transform { get; }

		public GameObject (string name, params Type[] types) {
			this.name = name;
			transform = (Transform)Attach (typeof (Transform));
			Engine.objects.Add (this);
			foreach (Type type in types) {
				AddComponent (type);
			}
		}

		internal bool activeInHierarchy {
			get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		/// <summary>
		/// Only sets the flag here; Unity also calls OnEnable or OnDisable on the object's
		/// behaviours.
		/// </summary>
		public void SetActive (bool value) {
			active = value;
		}

		public T AddComponent<T> () where T : Component {
			return (T)AddComponent (typeof (T));
		}

		// Adds what [RequireComponent] asks for first and, as the engine's serializer does, gives a
		// behaviour's unset public arrays an empty array.
		public Component AddComponent (Type type) {
			foreach (RequireComponent need in type.GetCustomAttributes (typeof (RequireComponent), true)) {
				if (GetComponent (need.type) == null) {
					AddComponent (need.type);
				}
			}
			// No Awake is ever called here, unlike Unity, which calls Awake on a behaviour added
			// to an active object.
			Component c = Attach (type);
			if (c is MonoBehaviour) {
				foreach (FieldInfo field in type.GetFields (BindingFlags.Public | BindingFlags.Instance)) {
					if (field.FieldType.IsArray && field.GetValue (c) == null) {
						field.SetValue (c, Array.CreateInstance (field.FieldType.GetElementType (), 0));
					}
				}
			}
			return c;
		}

		Component Attach (Type type) {
			Component c = (Component)Activator.CreateInstance (type);
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		Component GetComponent (Type type) {
			return components.FirstOrDefault (c => type.IsInstanceOfType (c) && !c.destroyed);
		}

		public T GetComponent<T> () where T : Component {
			return (T)GetComponent (typeof (T));
		}

		public void SendMessage (string methodName) {
			SendMessage (methodName, new object[0]);
		}

		public void SendMessage (string methodName, object value) {
			SendMessage (methodName, new [] { value });
		}

		void SendMessage (string methodName, object[] args) {
			if (!Send (methodName, args)) {
				Console.WriteLine ("SendMessage " + methodName + " has no receiver!");
			}
		}

		// Calls the method on every behaviour that has it, enabled or not; false when none has.
		internal bool Send (string methodName, object[] args) {
			bool received = false;
			foreach (MonoBehaviour b in components.OfType<MonoBehaviour> ().ToArray ()) {
				received |= Engine.Call (b, methodName, args);
			}
			return received;
		}

		public static GameObject Find (string name) {
			// Matches the whole name only, while Unity also takes a path with slashes.
			return Engine.objects.FirstOrDefault (o => o.name == name && o.activeInHierarchy);
		}

		// Copies this object, its components' fields and its children; only the top copy is renamed.
		internal GameObject Clone (string cloneName) {
			GameObject copy = new GameObject (cloneName);
			copy.tag = tag;
			copy.active = active;
			copy.transform.localPosition = transform.localPosition;
			copy.transform.localScale = transform.localScale;
			copy.transform.localRotation = transform.localRotation;
			foreach (Component c in components.Where (c => !(c is Transform) && !c.destroyed)) {
				Component d = copy.Attach (c.GetType ());
				for (Type t = c.GetType (); t != typeof (Component); t = t.BaseType) {
					if (t == typeof (MonoBehaviour)) {
						continue;
					}
					foreach (FieldInfo field in t.GetFields (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly)) {
						// Fields are copied as they stand, so a reference to an object inside the
						// cloned hierarchy still points at the original, where Unity points it at
						// the copy.
						field.SetValue (d, field.GetValue (c));
					}
				}
			}
			foreach (Transform child in transform.children) {
				Transform t = child.gameObject.Clone (child.name).transform;
				t.parent = copy.transform;
				t.localPosition = child.localPosition;
			}
			return copy;
		}
	}

	// World position is the parent's position plus localPosition; parents do not rotate or scale.
	public class Transform : Component {
		Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion localRotation = Quaternion.identity;

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Vector3 eulerAngles {
			get { return localRotation.eulerAngles; }
			set { localRotation.eulerAngles = value; }
		}

		// Keeps the world position.
		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 world = position;
				if (parentTransform != null) {
					parentTransform.children.Remove (this);
				}
				parentTransform = value;
				if (value != null) {
					value.children.Add (this);
				}
				position = world;
			}
		}

		internal Transform root {
			get { return parentTransform == null ? this : parentTransform.root; }
		}

		public int childCount {
			get { return children.Count; }
		}

		public Transform GetChild (int index) {
			return children [index];
		}
	}
}
