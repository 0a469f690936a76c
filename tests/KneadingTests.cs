/*
 * Plays the kneading scene: five items are dragged into the bowl area in a fixed order. Each drop
 * must start its pour and lock the next item's collider. Once the pour ends after 4.05 s, its
 * container must have left and the next item must be unlocked. After the last one, the blender
 * slides in and mixes on the bowl's messages, then leaves with the celebration.
 */
using UnityEngine;
using Xunit;

public class KneadingTests : Host {

	// Each ingredient pours into the bowl and lifts the drag lock; then the blender mixes.
	[Fact]
	public void FiveIngredientsPourThenTheBlenderMixes () {
		GameObject bowl = Engine.Make ("bowl", 0, 0, typeof (bowel_script));
		GameObject items = Engine.Make ("items", 0, 0);
		GameObject area = Engine.Make ("bowl_area", 0, -2, typeof (SpriteRenderer));
		bowl.GetComponent<bowel_script> ().already_parent = items;
		Props ("water_pos", "water_drop_layer", "water_layer", "flour_parts", "flour_layer", "sooji_parts", "sooji_layer",
			"oil_pos", "oil_drop_layer", "oil_layer", "salt_pos", "salt_particles", "glow", "blender", "blender_indication",
			"final_layer", "Yeyy", "stars", "btn_next", "btn_back");
		string[] names = { "water_drag", "flour_drag", "sooji_drag", "oil_drag", "salt_drag" };
		string[] messages = { "water_jug", "flour_func", "sooji_func", "oil_func", "salt_func" };
		string[] pours = { "water_drop_layer", "flour_parts", "sooji_parts", "oil_drop_layer", "salt_particles" };
		// The piece that must leave after each pour is the _pos prop for water, oil and salt, and
		// the dragged item itself for flour and sooji. away gives its final x: 6.34 for the first
		// two, -6.34 for the rest.
		string[] containers = { "water_pos", "flour_drag", "sooji_drag", "oil_pos", "salt_pos" };
		float[] away = { 6.34f, 6.34f, -6.34f, -6.34f, -6.34f };
		string[] layers = { "water_layer", "flour_layer", "sooji_layer", "oil_layer" };
		// These are the layer scales after each of the first four pours; salt has no layer, so
		// these checks run only for i < 4.
		float[,] grown = { { 1, 1 }, { 1.21f, 1 }, { 1.15f, 1 }, { 0.83f, 0.91f } };
		for (int i = 0; i < 5; i++) {
			// Items sit at x = i * 1.5 - 3, which is -3, -1.5, 0, 1.5 and 3.
			Drag_Latest drag = Snapper (names [i], i * 1.5f - 3, 2, area, area, bowl, messages [i]);
			drag.transform.parent = items.transform;
			drag.already_parent = items;
			drag.temp = bowl;
		}
		for (int i = 0; i < 5; i++) {
			DragTo (names [i], 0, -2);
			Assert.True (Playing (pours [i]));
			if (i < 4) {
				Assert.False (At (names [i + 1]).GetComponent<BoxCollider2D> ().enabled);
			}
			// 4.05 s is long enough for each pour to finish and the next item to unlock.
			Engine.Run (4.05f);
			Assert.False (Playing (pours [i]));
			Assert.Equal (away [i], At (containers [i]).position.x, 4);
			if (i < 4) {
				Assert.True (At (names [i + 1]).GetComponent<BoxCollider2D> ().enabled);
				Assert.Equal (grown [i, 0], At (layers [i]).localScale.x, 2);
				Assert.Equal (grown [i, 1], At (layers [i]).localScale.y, 2);
			}
		}
		Assert.Equal (1.92f, At ("blender").position.x, 4);
		Assert.True (Shown ("blender_indication"));
		bowl.SendMessage ("mixing_func");
		Assert.True (Playing ("final_layer"));
		bowl.SendMessage ("on_complete");
		Engine.Run (2);
		Assert.Equal (6.74f, At ("blender").position.x, 4);
		Assert.True (Playing ("Yeyy") && Playing ("stars"));
		AssertButtonsIn ();
	}
}
