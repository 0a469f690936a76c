/*
 * Plays the toppings scene. After the opening request, four plates slide in and are emptied into
 * the bowl one by one. Each pile must shrink to nothing while its bowl layer grows, and the plate
 * must leave to x = 5. The pepper comes next. Then the spoon comes in, follows the pointer, and
 * stirs in the bowl, and the scene's completion message sends it away with the celebration.
 */
using UnityEngine;
using Xunit;

public class ToppingsTests : Host {

	// Four plates empty into their bowls in turn, then the pepper and the spoon.
	[Fact]
	public void FourToppingsThenPepperAndTheSpoonDressTheDish () {
		GameObject scene = Engine.Make ("scene", 0, 0, typeof (vegs_script));
		GameObject bowl = Engine.Make ("bowl", -1, -2, typeof (SpriteRenderer));
		string[] foods = { "onion", "tomato", "shashlik", "chana" };
		// The pile names differ from the food names for onion and tomato.
		string[] piles = { "onions", "tomatos", "shashlik", "chana" };
		Props (piles);
		Props ("glow", "pepper_indication", "pepper_pos", "pepper_parts", "pepper_layer", "indication_spoon", "chaat", "stars", "Yeyy", "btn_next", "btn_back");
		foreach (string food in foods) {
			Props (food + "_bowel", food + "_parts");
			Snapper ("plate_" + food, 8, 2, bowl, bowl, scene, food + "_plate");
		}
		Snapper ("black_pepper", -3, 3, bowl, bowl, scene, "pepper_func");
		Snapper ("spoon", 8, -1.5f, bowl, bowl, scene, "spoon_func");

		// 1.1 s is enough for the first plate to reach x = 2 and for the single request to be
		// made.
		Engine.Run (1.1f);
		Assert.Equal (new [] { "ShowChartboost" }, DorbeVan.requests);
		for (int i = 0; i < 4; i++) {
			Assert.Equal (2, At ("plate_" + foods [i]).position.x, 4);
			DragTo ("plate_" + foods [i], -1, -2);
			Engine.Run (6.8f);
			Assert.Equal (0, At (piles [i]).localScale.x, 4);
			Assert.Equal (0, At (piles [i]).localScale.y, 4);
			// The first three bowl layers end at about 2.71 by 2.58, while chana's ends one
			// smaller at 1.71 by 1.58.
			Assert.Equal (i < 3 ? 2.71f : 1.71f, At (foods [i] + "_bowel").localScale.x, 2);
			Assert.Equal (i < 3 ? 2.58f : 1.58f, At (foods [i] + "_bowel").localScale.y, 2);
			Assert.Equal (5, At ("plate_" + foods [i]).position.x, 4);
		}
		Assert.True (Shown ("pepper_indication"));
		DragTo ("black_pepper", -1, -2);
		Engine.Run (5.8f);
		Assert.True (Shown ("pepper_layer"));
		Assert.Equal (5, At ("pepper_pos").position.x, 4);
		Assert.Equal (2.48f, At ("spoon").position.x, 4);
		Assert.True (Shown ("indication_spoon"));
		// Pressing the spoon at its arrival point and moving must carry it with the pointer;
		// releasing it off the bowl comes before the real drop.
		Engine.Press (2.48f, -1.5f);
		Engine.Move (1, -1.3f);
		Assert.Equal (-1.3f, At ("spoon").position.y, 4);
		Engine.Release ();
		DragTo ("spoon", -1, -2);
		Assert.True (Playing ("chaat"));
		Engine.Run (2);
		Assert.False (Playing ("chaat"));
		// The completion message is sent directly, after which the spoon must have left to x = 6
		// within 3 s.
		scene.SendMessage ("on_complete");
		Engine.Run (3);
		Assert.Equal (6, At ("spoon").position.x, 4);
		Assert.True (Playing ("stars") && Playing ("Yeyy"));
		AssertButtonsIn ();
	}
}
