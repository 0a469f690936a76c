// The start: plays the host's part for the menu and 2_Scene. It builds each scene's objects as
// the scene would, clicks Play, drags each ingredient into the bowl, lets the frames run and
// prints what the scripts logged and where the buttons stand. The tests build these scenes too.
using System;
using UnityEngine;

public static class Program {

	public static readonly string[] Ingredients = { "flour", "sooji", "oil", "salt", "water" };

	public static GameObject Button (string name, float x, float y, GameObject target, string message) {
		tk2dButton button = Engine.Make (name, x, y, typeof (BoxCollider2D), typeof (tk2dButton)).GetComponent<tk2dButton> ();
		button.targetObject = target;
		button.messageName = message;
		return button.gameObject;
	}

	// A Drag_Latest item that snaps to its place once dragged into the area.
	public static Drag_Latest Draggable (string name, float x, float y, GameObject area, GameObject place) {
		Drag_Latest drag = Engine.Make (name, x, y, typeof (SpriteRenderer), typeof (Drag_Latest)).GetComponent<Drag_Latest> ();
		drag.Rects = new [] { area };
		drag.fixed_position = place;
		return drag;
	}

	// Presses the object, drags it to (x, y) and lets go.
	public static void DragTo (string name, float x, float y) {
		Transform item = GameObject.Find (name).transform;
		Engine.Press (item.position.x, item.position.y);
		Engine.Move (x, y);
		Engine.Release ();
	}

	// 1_Scene: the menu script and its rocking Play button.
	public static GameObject Menu () {
		GameObject menu = Engine.Make ("menu", 0, 0, typeof (Main_script));
		Button ("btn_play", 0, -1, menu, "play_act").AddComponent<PlayButtonTween> ();
		return menu;
	}

	// 2_Scene: the bowl, five ingredients that snap to their places when dragged into the bowl's
	// area, and what the scene plays at the end.
	public static void Gathering () {
		Engine.Make ("scene", 0, 0, typeof (fst_Scene));
		Engine.Make ("bowl", 0, -1, typeof (SpriteRenderer)).transform.localScale = Vector3.zero;
		GameObject area = Engine.Make ("bowl_area", 0, -1, typeof (SpriteRenderer));
		area.transform.localScale = new Vector3 (3, 2, 1);
		for (int i = 0; i < Ingredients.Length; i++) {
			GameObject place = Engine.Make (Ingredients [i] + "_place", i * 0.4f - 0.8f, -1.2f, typeof (SpriteRenderer));
			place.transform.localScale = new Vector3 (0.6f, 0.6f, 1);
			place.GetComponent<SpriteRenderer> ().sortingOrder = 5 + i;
			Draggable (Ingredients [i], i * 1.2f - 2.4f, 2, area, place);
		}
		Engine.Make ("Yeyy", 0, 0, typeof (AudioSource));
		Engine.Make ("stars", 0, 0, typeof (ParticleSystem));
		Engine.Make ("btn_next", 6, -4);
		Engine.Make ("btn_back", -6, -4);
	}

	public static void Main () {
		Menu ();
		Engine.Press (0, -1);
		Engine.Release ();
		Console.WriteLine ("Play clicked: " + Engine.Scene + " loaded");
		Gathering ();
		foreach (string name in Ingredients) {
			DragTo (name, 0, -1);
			Transform item = GameObject.Find (name).transform;
			Console.WriteLine (name + " snapped at " + item.position + ", scale " + item.localScale);
		}
		Engine.Run (2.5f);
		Console.WriteLine ("btn_next at " + GameObject.Find ("btn_next").transform.position);
		Console.WriteLine ("btn_back at " + GameObject.Find ("btn_back").transform.position);
	}
}
