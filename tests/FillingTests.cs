/*
 * Plays the filling scene in three rounds. The six plate shells are clicked to crack them. The
 * chaat button, then the powder button, is each clicked six times to fill and dust the shells in
 * order. Timed runs then check that the chaat button shrinks away and hands over to powder, and
 * that the celebration and buttons follow.
 */
using UnityEngine;
using Xunit;

public class FillingTests : Host {

	// Six shells are cracked, then filled, then powdered; the filling waits for the cracks.
	[Fact]
	public void ShellsAreCrackedFilledAndPowdered () {
		GameObject scene = Engine.Make ("scene", 0, 0, typeof (filling_scene));
		Props ("crack", "glow", "indication", "indication_chaat", "perfume", "indication_powder", "Yeyy", "stars", "btn_next", "btn_back");
		for (int n = 1; n <= 6; n++) {
			Props ("gol (" + n + ")", "mixture" + n, "powder" + n);
			// Plates sit at x = n - 3.5, from -2.5 to 2.5, and each click goes to puri{n}_func on
			// the scene object.
			Program.Button ("plate_puri" + n, n - 3.5f, 0, scene, "puri" + n + "_func").AddComponent<SpriteRenderer> ();
		}
		// Both dispensers start disabled; the click on chaat before any cracks must fill nothing.
		Program.Button ("chaat", -2, -3, scene, "chaat_func").GetComponent<tk2dButton> ().enabled = false;
		Program.Button ("powder", 2, -3, scene, "powder_func").GetComponent<tk2dButton> ().enabled = false;

		Click ("chaat");
		Assert.False (Shown ("mixture1"));
		for (int n = 1; n <= 6; n++) {
			Click ("plate_puri" + n);
			Assert.True (Shown ("gol (" + n + ")"));
			Assert.False (Shown ("plate_puri" + n) || At ("plate_puri" + n).GetComponent<tk2dButton> ().enabled);
		}
		Assert.True (At ("chaat").GetComponent<tk2dButton> ().enabled && Shown ("indication_chaat"));
		for (int n = 1; n <= 6; n++) {
			Click ("chaat");
			Assert.True (Shown ("mixture" + n));
		}
		// 0.6 s after the sixth fill, the chaat button must be at scale 0 and disabled, with
		// powder enabled.
		Engine.Run (0.6f);
		Assert.Equal (0, At ("chaat").localScale.x, 4);
		Assert.False (At ("chaat").GetComponent<tk2dButton> ().enabled);
		Assert.True (At ("powder").GetComponent<tk2dButton> ().enabled);
		for (int n = 1; n <= 6; n++) {
			Click ("powder");
			Assert.True (Shown ("powder" + n));
		}
		// Yeyy must still be silent 0.9 s after the last powder and playing by 2.0 s.
		Engine.Run (0.9f);
		Assert.False (Playing ("Yeyy"));
		Engine.Run (1.1f);
		Assert.True (Playing ("Yeyy") && Playing ("stars"));
		AssertButtonsIn ();
	}
}
