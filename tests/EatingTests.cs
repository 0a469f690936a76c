/*
 * Plays the eating scene: six filled shells are dragged one at a time onto the mouth. Each must
 * vanish along with its mixture and powder, bring up the plate props and start the face. The
 * face's end message then hides the plates and plays the expression. After the sixth shell,
 * fst_Scne must read 0, the stars come within 1 s and the back button by 2 s.
 */
using UnityEngine;
using Xunit;

public class EatingTests : Host {

	// Each filled shell dragged to the mouth is eaten; after six, the stars and back button.
	[Fact]
	public void SixFilledShellsAreEatenThenTheStarsCome () {
		GameObject face = Engine.Make ("face", 0, 0, typeof (eating_script), typeof (Animator));
		GameObject mouth = Engine.Make ("mouth", 0, 3, typeof (SpriteRenderer));
		Props ("puri_pos", "powder_pos", "mixture_pos", "expressions2", "stars", "btn_back");
		// Starting at 3 means the final check for 0 only passes if the scene clears fst_Scne
		// itself.
		GameManager.Instance.fst_Scne = 3;
		for (int n = 1; n <= 6; n++) {
			Props ("mixture" + n, "powder" + n);
			At ("mixture" + n).GetComponent<SpriteRenderer> ().enabled = At ("powder" + n).GetComponent<SpriteRenderer> ().enabled = true;
			// Shells sit at x = n - 3.5, from -2.5 for n = 1 to 2.5 for n = 6, and each snaps onto
			// the mouth and sends puri_func to the face.
			Snapper (n.ToString (), n - 3.5f, -2, mouth, mouth, face, "puri_func").Eating_Scene = true;
		}
		for (int n = 1; n <= 6; n++) {
			DragTo (n.ToString (), 0, 3);
			Assert.False (Shown (n.ToString ()) || Shown ("mixture" + n) || Shown ("powder" + n));
			Assert.True (Shown ("puri_pos") && Shown ("powder_pos") && Shown ("mixture_pos") && Playing ("puri_pos"));
			// The message is sent directly so each shell's cleanup can be checked before the next
			// drag.
			face.SendMessage ("on_animEnd");
			Assert.False (Shown ("puri_pos") || Shown ("powder_pos") || Shown ("mixture_pos") || face.GetComponent<Animator> ().enabled);
			Assert.True (Playing ("expressions2"));
		}
		Assert.Equal (0, GameManager.Instance.fst_Scne);
		Engine.Run (1);
		Assert.True (Playing ("stars"));
		Engine.Run (1);
		Assert.Equal (-2.74f, At ("btn_back").position.x, 4);
	}
}
