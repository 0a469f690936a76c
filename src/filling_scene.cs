/*
 * Runs a three-stage filling task on six plates. Each puriN_func press shows plate N's filled
 * sprite and counts toward counter_puri. Once all six are in, Update unlocks the chaat button,
 * whose six presses add the mixture sprites plate by plate. Its sixth press makes Update unlock
 * the powder button. Six powder presses add the powder sprites, and the last one celebrates and
 * slides btn_next and btn_back into place. Every step finds its objects by GameObject name, and
 * reuses the single glow particle system by moving it to the current plate before playing it.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class filling_scene : MonoBehaviour {
	/// <summary>
	/// Counts chaat presses and picks which plate gets its mixture. Update sets it back to 0 once
	/// it reaches 6.
	/// </summary>
	int counter_chaat = 0;
	/// <summary>
	/// Counts powder presses and picks which plate gets powder. This class never resets it; the
	/// powder button is disabled at the sixth press.
	/// </summary>
	int counter_powder = 0;
	/// <summary>
	/// Counts plates pressed, 0 to 6. Each puriN_func adds one and disables that plate's button.
	/// </summary>
	int counter_puri = 0;
	// Use this for initialization

	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// The sixth plate press leaves counter_puri at 6. The next Update zeroes it and unlocks
		// the chaat button and its indicator, so this branch runs once per set of six presses.
		if (counter_puri == 6) {
			counter_puri = 0;
			GameObject.Find ("chaat").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("indication_chaat").GetComponent<SpriteRenderer> ().enabled = true;
		}
		// Likewise the sixth chaat press unlocks powder. chaat_func disables the chaat button on
		// that same press, before this reset to 0.
		if (counter_chaat == 6) {
			counter_chaat = 0;
			GameObject.Find ("powder").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("indication_powder").GetComponent<SpriteRenderer> ().enabled = true;
		}
	}

	/// <summary>
	/// Handles plate 1: plays the crack sound, moves the shared glow onto the plate and plays it,
	/// shows the filled gol (1) sprite, then hides the plate and disables its button. The count
	/// assumes each plate is pressed once, and disabling the button supports that.
	/// </summary>
	void puri1_func () {
		counter_puri++;
		GameObject.Find ("crack").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri1").transform.position;
		GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gol (1)").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("plate_puri1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("plate_puri1").GetComponent <tk2dButton>().enabled = false;
		// Whichever plate is pressed first removes the shared hint object.
		Destroy (GameObject.Find("indication"));
	}

	/// <summary>
	/// Same steps as puri1_func, for plate 2 and gol (2).
	/// </summary>
	void puri2_func () {
		counter_puri++;
		GameObject.Find ("crack").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri2").transform.position;
		GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gol (2)").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("plate_puri2").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("plate_puri2").GetComponent <tk2dButton>().enabled = false;
		Destroy (GameObject.Find("indication"));
	}

	/// <summary>
	/// Same steps as puri1_func, for plate 3 and gol (3).
	/// </summary>
	void puri3_func () {
		counter_puri++;
		GameObject.Find ("crack").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri3").transform.position;
		GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gol (3)").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("plate_puri3").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("plate_puri3").GetComponent <tk2dButton>().enabled = false;
		Destroy (GameObject.Find("indication"));
	}

	/// <summary>
	/// Same steps as puri1_func, for plate 4 and gol (4).
	/// </summary>
	void puri4_func () {
		counter_puri++;
		GameObject.Find ("crack").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri4").transform.position;
		GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gol (4)").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("plate_puri4").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("plate_puri4").GetComponent <tk2dButton>().enabled = false;
		Destroy (GameObject.Find("indication"));
	}

	/// <summary>
	/// Same steps as puri1_func, for plate 5 and gol (5).
	/// </summary>
	void puri5_func () {
		counter_puri++;
		GameObject.Find ("crack").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri5").transform.position;
		GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gol (5)").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("plate_puri5").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("plate_puri5").GetComponent <tk2dButton>().enabled = false;
		Destroy (GameObject.Find("indication"));
	}

	/// <summary>
	/// Same steps for plate 6, with the increment last. Update reads the counter only between
	/// frames, so this order does not change when the chaat stage unlocks.
	/// </summary>
	void puri6_func () {
		GameObject.Find ("crack").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri6").transform.position;
		GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("gol (6)").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("plate_puri6").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("plate_puri6").GetComponent <tk2dButton>().enabled = false;
		Destroy (GameObject.Find("indication"));
		counter_puri++;

	}

	/// <summary>
	/// Each press increments counter_chaat first, so presses 1 to 6 pick the block for plates 1 to
	/// 6. Every block plays the perfume sound, moves the glow to that plate, shows mixtureN and
	/// shrinks the chaat button. Example: the third press sets the counter to 3, puts the glow on
	/// plate_puri3, shows mixture3 and scales chaat to 0.7.
	/// </summary>
	void chaat_func () {
		counter_chaat++;
		if (counter_chaat == 1) {
			// The first press removes the chaat hint that Update revealed.
			Destroy (GameObject.Find ("indication_chaat"));
			GameObject.Find ("perfume").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri1").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("chaat"), iTween.Hash ("x", 0.9f, "y", 0.9f, "time", 0.5f , "easetype", iTween.EaseType.easeOutElastic));
			GameObject.Find ("mixture1").GetComponent<SpriteRenderer> ().enabled = true;

		}
		if (counter_chaat == 2) {
			GameObject.Find ("perfume").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri2").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("chaat"), iTween.Hash ("x", 0.8f, "y", 0.8f, "time", 0.5f , "easetype", iTween.EaseType.easeOutElastic));
			GameObject.Find ("mixture2").GetComponent<SpriteRenderer> ().enabled = true;

		}
		if (counter_chaat == 3) {
			GameObject.Find ("perfume").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri3").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("chaat"), iTween.Hash ("x", 0.7f, "y", 0.7f, "time", 0.5f , "easetype", iTween.EaseType.easeOutElastic));
			GameObject.Find ("mixture3").GetComponent<SpriteRenderer> ().enabled = true;

		}
		if (counter_chaat == 4) {
			GameObject.Find ("perfume").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri4").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("chaat"), iTween.Hash ("x", 0.6f, "y", 0.6f, "time", 0.5f , "easetype", iTween.EaseType.easeOutElastic));
			GameObject.Find ("mixture4").GetComponent<SpriteRenderer> ().enabled = true;

		}
		if (counter_chaat == 5) {
			GameObject.Find ("perfume").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri5").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			// Here the scale drops from 0.6 to 0.3 rather than by 0.1, and it reaches 0 on the
			// last press.
			iTween.ScaleTo (GameObject.Find ("chaat"), iTween.Hash ("x", 0.3f, "y", 0.3f, "time", 0.5f , "easetype", iTween.EaseType.easeOutElastic));
			GameObject.Find ("mixture5").GetComponent<SpriteRenderer> ().enabled = true;

		}
		if (counter_chaat == 6) {
			GameObject.Find ("perfume").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri6").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("chaat"), iTween.Hash ("x", 0f, "y", 0f, "time", 0.5f , "easetype", iTween.EaseType.easeOutElastic));
			// Zero scale hides the chaat button, and disabling it ends the stage before Update
			// resets the counter.
			GameObject.Find ("chaat").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("mixture6").GetComponent<SpriteRenderer> ().enabled = true;

		}
	}

	/// <summary>
	/// Built as a coroutine so the last press can pause before celebrating; a plain call that never
	/// iterates it runs none of its body. Like chaat_func, it increments first and runs the block
	/// for plate counter_powder. Each block shows powderN and shrinks the powder button, from 2.3
	/// by 2.0 at the first press down to 0 by 0 at the sixth.
	/// </summary>
	IEnumerator powder_func () {
		counter_powder++;
		if (counter_powder == 1) {
			
			GameObject.Find ("perfume").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri1").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			Destroy(GameObject.Find ("indication_powder"));
			// The x scale stays above y (2.3 against 2.0 here) until step 4 evens both at 1.
			iTween.ScaleTo (GameObject.Find ("powder"), iTween.Hash ("x", 2.3f, "y", 2.0f, "time", 0.5f , "easetype", iTween.EaseType.easeOutElastic));
			GameObject.Find ("powder1").GetComponent<SpriteRenderer> ().enabled = true;

		}
		if (counter_powder == 2) {
			GameObject.Find ("perfume").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri2").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("powder"), iTween.Hash ("x", 1.9f, "y", 1.8f, "time", 0.5f , "easetype", iTween.EaseType.easeOutElastic));
			GameObject.Find ("powder2").GetComponent<SpriteRenderer> ().enabled = true;

		}
		if (counter_powder == 3) {
			GameObject.Find ("perfume").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri3").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("powder"), iTween.Hash ("x", 1.5f, "y", 1.4f, "time", 0.5f , "easetype", iTween.EaseType.easeOutElastic));
			GameObject.Find ("powder3").GetComponent<SpriteRenderer> ().enabled = true;

		}
		if (counter_powder == 4) {
			GameObject.Find ("perfume").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri4").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("powder"), iTween.Hash ("x", 1f, "y", 1f, "time", 0.5f , "easetype", iTween.EaseType.easeOutElastic));
			GameObject.Find ("powder4").GetComponent<SpriteRenderer> ().enabled = true;

		}
		if (counter_powder == 5) {
			GameObject.Find ("perfume").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri5").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("powder"), iTween.Hash ("x", 0.7f, "y", 0.7f, "time", 0.5f , "easetype", iTween.EaseType.easeOutElastic));
			GameObject.Find ("powder5").GetComponent<SpriteRenderer> ().enabled = true;

		}
		if (counter_powder == 6) {
			GameObject.Find ("perfume").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("glow").transform.position = GameObject.Find ("plate_puri6").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			iTween.ScaleTo (GameObject.Find ("powder"), iTween.Hash("x", 0f,"y", 0f, "time", 0.5f , "easetype", iTween.EaseType.easeOutElastic));
			// Disabled at the sixth press. Because counter_powder is never reset, any further call
			// would increment past 6 and match no block.
			GameObject.Find ("powder").GetComponent<tk2dButton>().enabled = false;
			GameObject.Find ("powder6").GetComponent<SpriteRenderer> ().enabled = true;
			// The one-second pause outlasts the 0.5-second shrink tween, so the button is gone
			// before the Yeyy sound and the stars.
			yield return new WaitForSeconds(1f);
			GameObject.Find ("Yeyy").GetComponent<AudioSource> ().Play ();
			GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play ();
			// Slides btn_next and btn_back to mirrored positions, x = 2.74 and -2.74.
			iTween.MoveTo (GameObject.Find ("btn_next"),iTween.Hash("x", 2.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
			iTween.MoveTo (GameObject.Find ("btn_back"),iTween.Hash("x", -2.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		}
	}

	/// <summary>
	/// Disables btn_settings, then scales btn_home, btn_replay and more_games to 1 at 0.3-second
	/// intervals, so their one-second elastic tweens overlap.
	/// </summary>
	IEnumerator settings_func () {
		GameObject.Find ("btn_settings").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo (GameObject.Find ("btn_home"),iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo (GameObject.Find ("btn_replay"),iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo (GameObject.Find ("more_games"),iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
	}

	/// <summary>
	/// Clears GameManager.Instance.fst_Scne before loading 1_Scene. replay_func does the same for
	/// 7_Scene.
	/// </summary>
	void home_func () {
		GameManager.Instance.fst_Scne = 0;
		SceneManager.LoadScene ("1_Scene");
	}

	void replay_func () {
		GameManager.Instance.fst_Scne = 0;
		SceneManager.LoadScene ("7_Scene");
	}

	/// <summary>
	/// Logs, then opens a fixed external URL without leaving the scene.
	/// </summary>
	void games_func () {
		Debug.Log("url");
		Application.OpenURL("https://apps.example/developer/sample-studio/id0000000000");


	}

	/// <summary>
	/// Unlike home_func and replay_func, back_scene and next_scene clear the static
	/// Drag_Latest.counter_objects but leave fst_Scne as it is.
	/// </summary>
	void back_scene () {
		SceneManager.LoadScene ("6_Scene");
		Drag_Latest.counter_objects = 0;
	}

	/// <summary>
	/// Loads 8_Scene with the same drag-count reset as back_scene.
	/// </summary>
	void next_scene () {
		SceneManager.LoadScene ("8_Scene");
		Drag_Latest.counter_objects = 0;
	}
}
