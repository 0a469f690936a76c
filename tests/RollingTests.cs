/*
 * Plays the rolling scene. The dough piece is dropped on the board, which frees the roller, and
 * after the roll the cutter comes in. It cuts six outlines, counting each only once. Then the
 * griddle slides in, takes the six pieces and slides back out with them, followed by the
 * celebration.
 */
using UnityEngine;
using Xunit;

public class RollingTests : Host {

	/// <summary>
	/// Drags the cutter onto outline n at x = n - 3.5 (n = 1 gives -2.5) and waits 2.5 s for the
	/// cut to finish.
	/// </summary>
	static void Cut (int n) {
		DragTo ("cutter", n - 3.5f, -1);
		Engine.Run (2.5f);
	}

	// The dough is rolled, cut six times with the cutter, and the pieces go on the griddle.
	[Fact]
	public void TheDoughIsRolledCutAndTheGriddleFilled () {
		GameObject scene = Engine.Make ("scene", 0, 0, typeof (roller_script));
		Props ("bowel", "glow", "piece_pos", "flour_anim", "flour_for_cutting", "6", "hit", "indication22", "stars", "Yeyy", "btn_next", "btn_back", "piece_object");
		GameObject board = Engine.Make ("board", -4, 3, typeof (SpriteRenderer));
		GameObject griddle = Engine.Make ("griddle", -8, -3, typeof (SpriteRenderer));
		Snapper ("piece_1", 4, 0, board, board, scene, "piece_func");
		// The roller starts unclickable; dropping the dough on the board must turn its collider
		// on.
		Engine.Make ("roller", 3, 3, typeof (SpriteRenderer), typeof (Drag_Latest)).GetComponent<BoxCollider2D> ().enabled = false;
		GameObject tools = Engine.Make ("tools", 0, 0);
		GameObject outlines = Engine.Make ("outlines", 0, 0);
		GameObject cutter = Engine.Make ("cutter", 8, 2.19f, typeof (SpriteRenderer), typeof (Drag_Latest), typeof (collesion_script));
		cutter.transform.parent = tools.transform;
		cutter.GetComponent<collesion_script> ().cols = outlines;
		for (int n = 1; n <= 6; n++) {
			GameObject outline = Engine.Make ("collider_" + n, n - 3.5f, -1, typeof (SpriteRenderer), typeof (BoxCollider2D));
			// Every outline carries the same tag, collider_1, whatever its number.
			outline.tag = "collider_1";
			outline.transform.localScale = new Vector3 (0.5f, 0.5f, 1);
			outline.transform.parent = outlines.transform;
			outline.GetComponent<SpriteRenderer> ().enabled = outline.GetComponent<BoxCollider2D> ().enabled = false;
			Drag_Latest cut = Program.Draggable ("collider_" + n + "_pos", n - 3.5f, -1, griddle, griddle);
			cut.transform.parent = At ("piece_object");
			// Each cut piece starts hidden, unclickable and with its Drag_Latest off, under
			// piece_object; the sixth must be active again once the griddle arrives.
			cut.GetComponent<SpriteRenderer> ().enabled = cut.GetComponent<BoxCollider2D> ().enabled = cut.enabled = false;
		}

		DragTo ("piece_1", -4, 3);
		Assert.True (Shown ("flour_anim"));
		Assert.True (At ("roller").GetComponent<BoxCollider2D> ().enabled);
		scene.SendMessage ("on_animation_complete");
		Engine.Run (4.2f);
		Assert.True (Shown ("flour_for_cutting") && Shown ("collider_6"));
		Assert.Null (At ("roller").GetComponent<Drag_Latest> ());
		Assert.Equal (0.34f, At ("cutter").localPosition.x, 4);
		Assert.True (At ("collider_6").GetComponent<BoxCollider2D> ().enabled);

		Cut (1);
		Assert.True (Playing ("hit") && Shown ("collider_1_pos"));
		// The first cutter reads false, as a destroyed Unity object does, yet a cutter is still
		// found under tools, so the cut brings in a new one there.
		Assert.False (cutter);
		Assert.Equal (tools.transform, At ("cutter").parent);
		Assert.Equal (1, collesion_script.counter);
		// A second cut on the same outline must leave the counter at 1.
		Cut (1);
		Assert.Equal (1, collesion_script.counter);
		for (int n = 2; n <= 6; n++) {
			Cut (n);
		}
		Assert.True (Shown ("6"));
		Assert.False (Shown ("flour_for_cutting"));
		Engine.Run (4);
		Assert.Null (GameObject.Find ("cutter"));
		Assert.Equal (-1, griddle.transform.position.x, 4);
		Assert.True (At ("collider_6_pos").GetComponent<Drag_Latest> ().enabled && At ("collider_6_pos").GetComponent<BoxCollider2D> ().enabled);
		for (int n = 1; n <= 6; n++) {
			DragTo ("collider_" + n + "_pos", -1, -3);
		}
		// Dropping the pieces moves piece_object under the griddle, so they leave with it to x =
		// -8.
		Assert.Equal (griddle.transform, At ("piece_object").parent);
		Engine.Run (2.1f);
		Assert.Equal (-8, griddle.transform.position.x, 4);
		Assert.Equal (-8, At ("collider_1_pos").position.x, 4);
		Assert.True (Playing ("stars") && Playing ("Yeyy"));
		Engine.Run (1);
		AssertButtonsIn ();
	}
}
