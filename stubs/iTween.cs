// Stand-in for the iTween tween library, written from the calls the scripts make. A tween is a
// component on its target that moves the value from where it stands when the tween starts to the
// target over "time" seconds of game time and ends exactly on it. Every ease type uses the same
// straight-line curve.
using System;
using System.Collections;
using System.Linq;
using UnityEngine;

public class iTween : MonoBehaviour {

	public enum EaseType { linear, easeOutSine, easeInOutBounce, easeInOutBack, easeOutElastic, easeOutBounce }

	public enum LoopType { pingPong }

	string kind;
	bool local, pingPong;
	Vector3 from, to;
	float time, elapsed;

	// Keys are read whatever their case.
	public static Hashtable Hash (params object[] args) {
		Hashtable table = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2) {
			table [((string)args [i]).ToLower ()] = args [i + 1];
		}
		return table;
	}

	public static void MoveTo (GameObject target, Hashtable args) {
		Begin (target, "position", args);
	}

	public static void ScaleTo (GameObject target, Hashtable args) {
		Begin (target, "scale", args);
	}

	public static void RotateTo (GameObject target, Hashtable args) {
		Begin (target, "rotation", args);
	}

	// Leaves the object where it stands.
	public static void Stop (GameObject target) {
		foreach (iTween tween in target.components.OfType<iTween> ()) {
			tween.enabled = false;
			Destroy (tween);
		}
	}

	// A new tween of the same kind on the same object replaces the old one.
	static void Begin (GameObject target, string kind, Hashtable args) {
		iTween tween = target.components.OfType<iTween> ().FirstOrDefault (t => t.kind == kind && t.enabled) ?? target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.local = args ["islocal"] is true;
		tween.pingPong = args ["looptype"] is LoopType.pingPong;
		tween.time = Convert.ToSingle (args ["time"]);
		tween.elapsed = 0;
		tween.from = tween.Value;
		Vector3 to = args [kind] is Vector3 whole ? whole : tween.from;
		to.x = args ["x"] == null ? to.x : Convert.ToSingle (args ["x"]);
		to.y = args ["y"] == null ? to.y : Convert.ToSingle (args ["y"]);
		to.z = args ["z"] == null ? to.z : Convert.ToSingle (args ["z"]);
		tween.to = to;
	}

	Vector3 Value {
		get {
			switch (kind) {
			case "position":
				return local ? transform.localPosition : transform.position;
			case "scale":
				return transform.localScale;
			default:
				return transform.eulerAngles;
			}
		}
		set {
			switch (kind) {
			case "position":
				if (local) {
					transform.localPosition = value;
				} else {
					transform.position = value;
				}
				break;
			case "scale":
				transform.localScale = value;
				break;
			default:
				transform.eulerAngles = value;
				break;
			}
		}
	}

	// pingPong goes to the target and back, forever.
	void Update () {
		elapsed += Engine.deltaTime;
		float t = elapsed / time;
		if (pingPong) {
			int leg = (int)t;
			t = leg % 2 == 0 ? t - leg : 1 - (t - leg);
		} else if (t >= 1 - 1e-4f) {
			Value = to;
			enabled = false;
			Destroy (this);
			return;
		}
		Value = from + (to - from) * t;
	}
}
