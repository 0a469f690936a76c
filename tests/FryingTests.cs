/*
 * Plays the frying scene. The first oil bottle's drop reveals a second, tilted one. Its pour grows
 * the oil layer, then the bowl of puris slides in. Six raw puris dragged to the pan each start
 * frying. The held spatula then carries the fried puris one by one onto the plate, after which the
 * stars, Yeyy and the buttons come.
 */
using UnityEngine;
using Xunit;

public class FryingTests : Host {

	// Moves the held spatula onto the object and lets the pickup or drop finish.
	static void Spatula (string target) {
		// Only a move, no press: the single press before the loop keeps the spatula held, so each
		// call carries it onto the target.
		Engine.Move (At (target).position.x, At (target).position.y);
		Engine.Run (0.35f);
	}

	// Oil fills the pan, six puris fry, and the spatula lays them on the plate in order.
	[Fact]
	public void OilIsPouredSixPurisFryAndTheSpatulaPlatesThem () {
		GameObject scene = Engine.Make ("scene", 0, 0, typeof (cooking_script));
		GameObject pan = Engine.Make ("pan", 0, -2, typeof (SpriteRenderer));
		GameObject tilted = Engine.Make ("tilted", 0, -2, typeof (SpriteRenderer));
		// The second bottle snaps to this 40 degree place; by 2.8 s it must be back at 0 degrees.
		tilted.transform.eulerAngles = new Vector3 (0, 0, 40);
		Props ("oil_shadow", "oil_to_pan", "glow", "oil1", "oil_layer", "puri_bowel", "bowel_indi", "fry", "spatula_puri", "puri_plate", "stars", "Yeyy", "btn_next", "btn_back");
		At ("oil_shadow").GetComponent<SpriteRenderer> ().enabled = true;
		// The plate starts off to the right at x = 8 and must have slid to a local x of 1.98 by
		// the time frying is done.
		At ("puri_plate").position = new Vector3 (8, 2.5f, 0);
		At ("puri_plate").gameObject.AddComponent<BoxCollider> ();
		Snapper ("oil", -3, 3, pan, pan, scene, "oil_func");
		Drag_Latest bottle = Snapper ("oil (1)", 3, 3, pan, tilted, scene, "oil_func2");
		// The second bottle starts hidden and unclickable; the first drop must show it and turn
		// its collider on.
		bottle.GetComponent<SpriteRenderer> ().enabled = bottle.GetComponent<BoxCollider2D> ().enabled = false;
		GameObject fried = Engine.Make ("fried", 0, 0);
		for (int n = 1; n <= 6; n++) {
			Props ("puri_" + n, "oil_puri" + n, "collider_pos_" + n, "plate_puri" + n, "fried_puri" + n);
			Transform puri = At ("fried_puri" + n);
			puri.gameObject.AddComponent<BoxCollider> ();
			// Fried puris spread at x = n * 0.6 - 2.1, from -1.5 for n = 1 to 1.5 for n = 6, and
			// are grouped under fried, the object the spatula's box_colliderOff points at.
			puri.position = new Vector3 (n * 0.6f - 2.1f, 0, 0);
			puri.localScale = new Vector3 (0.4f, 0.4f, 1);
			puri.parent = fried.transform;
			Snapper ("raw_" + n, n - 3.5f, 4.5f, pan, pan, scene, "puri_func" + n);
		}
		GameObject tools = Engine.Make ("tools", 0, 0);
		GameObject spatula = Engine.Make ("spatula", -1.5f, 1.5f, typeof (SpriteRenderer), typeof (Drag), typeof (spatula_collesion));
		spatula.transform.localScale = new Vector3 (0.4f, 0.4f, 1);
		spatula.transform.parent = tools.transform;
		// The spatula's drag_objects is its own parent, tools.
		spatula.GetComponent<Drag> ().drag_objects = tools;
		spatula.GetComponent<spatula_collesion> ().box_colliderOff = fried;

		DragTo ("oil", 0, -2);
		Assert.False (Shown ("oil") || Shown ("oil_shadow"));
		Assert.True (Shown ("oil (1)") && At ("oil (1)").GetComponent<BoxCollider2D> ().enabled);
		DragTo ("oil (1)", 0, -2);
		Engine.Run (2.8f);
		Assert.Equal (0.92f, At ("oil_layer").localScale.x, 2);
		Assert.Equal (0.98f, At ("oil_layer").localScale.y, 2);
		Assert.Equal (0, At ("oil (1)").eulerAngles.z, 4);
		Engine.Run (4);
		Assert.Equal (5, At ("oil (1)").position.x, 4);
		Assert.True (Shown ("bowel_indi"));
		Engine.Run (1);
		Assert.Equal (1.78f, At ("puri_bowel").position.x, 4);
		for (int n = 1; n <= 6; n++) {
			DragTo ("raw_" + n, 0, -2);
			Assert.True (Playing ("fry") && Shown ("puri_" + n) && Playing ("puri_" + n) && Shown ("oil_puri" + n) && Playing ("oil_puri" + n));
		}
		Engine.Run (2.5f);
		// By now the bowl has moved away to a local x of 17.98.
		Assert.Equal (17.98f, At ("puri_bowel").localPosition.x, 4);
		Assert.Equal (1.98f, At ("puri_plate").localPosition.x, 4);

		Engine.Press (-1.5f, 1.5f);
		Spatula ("puri_plate");
		Assert.False (Shown ("plate_puri1"));
		for (int n = 1; n <= 6; n++) {
			// Fried puris are picked in reverse, 7 - n giving 6 down to 1, while plate_puri1 to 6
			// fill upward.
			Spatula ("fried_puri" + (7 - n));
			Assert.True (Shown ("spatula_puri"));
			Spatula ("puri_plate");
			Assert.True (Shown ("plate_puri" + n));
			Assert.False (Shown ("spatula_puri"));
		}
		// The stars must play at once on release, but Yeyy only within the next 3 s.
		Engine.Release ();
		Assert.True (Playing ("stars"));
		Assert.False (Playing ("Yeyy"));
		Engine.Run (3);
		Assert.True (Playing ("Yeyy"));
		AssertButtonsIn ();
	}
}
