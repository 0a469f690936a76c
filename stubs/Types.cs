// Stand-in for the Unity engine's value types, components and services that the scripts call.
// Devices and assets have no counterpart here: sound, particles and animation only keep their
// state, a loaded sprite is a blank placeholder, and the camera maps a screen point to the same
// world point, so Input.mousePosition is in world units.
using System;

namespace UnityEngine {

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static readonly Vector3 zero = new Vector3 (0, 0, 0);

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString () {
			return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}

		public static implicit operator Vector3 (Vector2 v) {
			return new Vector3 (v.x, v.y, 0);
		}
	}

	// Holds Euler angles in degrees, as they were set.
	public struct Quaternion {
		public Vector3 eulerAngles;

		public static readonly Quaternion identity = new Quaternion ();
	}

	public struct Color {
		public float r, g, b, a;

		public Color (float r, float g, float b, float a) {
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public struct Bounds {
		public Vector3 center, size;

		public Bounds (Vector3 center, Vector3 size) {
			this.center = center;
			this.size = size;
		}

		public Vector3 min {
			get { return center - size * 0.5f; }
		}

		public Vector3 max {
			get { return center + size * 0.5f; }
		}

		internal bool Contains (Vector3 p) {
			return p.x >= min.x && p.x <= max.x && p.y >= min.y && p.y <= max.y;
		}

		internal bool Overlaps (Bounds o) {
			return min.x < o.max.x && o.min.x < max.x && min.y < o.max.y && o.min.y < max.y;
		}
	}

	public static class Mathf {
		public static float Clamp (float value, float min, float max) {
			if (value < min) {
				value = min;
			} else if (value > max) {
				value = max;
			}
			return value;
		}
	}

	public class WaitForSeconds {
		internal readonly float seconds;

		public WaitForSeconds (float seconds) {
			this.seconds = seconds;
		}
	}

	public class Sprite : Object {
	}

	public class AudioClip : Object {
	}

	public class Renderer : Behaviour {
		public Bounds bounds {
			get { return Engine.Box (gameObject); }
		}
	}

	public class SpriteRenderer : Renderer {
		public Sprite sprite;
		public int sortingOrder;
		public Color color = new Color (1, 1, 1, 1);
	}

	public class Collider : Behaviour {
	}

	public class BoxCollider : Collider {
	}

	public class Collider2D : Behaviour {
	}

	public class BoxCollider2D : Collider2D {
	}

	public class Animator : Behaviour {
		public void Rebind () {
		}
	}

	public class AudioSource : Behaviour {
		public bool playOnAwake = true;
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}

		public void PlayOneShot (AudioClip clip) {
			isPlaying = true;
		}
	}

	public class ParticleSystem : Component {
		public bool isPlaying;

		public void Play () {
			isPlaying = true;
		}

		public void Stop () {
			isPlaying = false;
		}
	}

	public class Camera {
		public static readonly Camera main = new Camera ();

		public Vector3 ScreenToWorldPoint (Vector3 position) {
			return position;
		}
	}

	public static class Input {
		public static Vector3 mousePosition;
	}

	public static class Cursor {
		public static bool visible = true;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Application {
		// The address last opened, for the host to read.
		public static string openedURL;

		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL " + url);
			openedURL = url;
		}
	}

	public static class Resources {
		public static T Load<T> (string path) where T : Object, new () {
			return new T { name = path };
		}
	}
}

namespace UnityEngine.SceneManagement {

	public static class SceneManager {
		// Takes effect at the end of the frame; the host reads the name from Engine.Scene.
		public static void LoadScene (string sceneName) {
			Engine.sceneToLoad = sceneName;
		}
	}
}

namespace UnityEngine.UI {

	// The scripts only name this namespace.
	class Placeholder {
	}
}
