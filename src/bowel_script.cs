/*
 * Drives an ingredient-adding step: a coroutine per ingredient plays a pour or sprinkle effect,
 * slides the used item away, re-enables dragging on the children of already_parent and adds one to
 * counter. Update watches counter, and when it reaches 5 it resets counter and starts
 * blender_enter, which brings the blender in after 3 seconds. Apart from blender_enter, nothing in
 * this class starts these coroutines or calls the button handlers. The scene-change handlers reset
 * counter and the static Drag_Latest.counter_objects, because static values survive a scene load.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class bowel_script : MonoBehaviour {
	/// <summary>
	/// Parent whose children get their BoxCollider2D turned back on by Enable_Drag. Every child
	/// needs one, or GetComponent returns null and the loop throws.
	/// </summary>
	public GameObject already_parent;
	/// <summary>
	/// Number of finished ingredient steps. Each ingredient coroutine and action_count add one.
	/// </summary>
	public int counter = 0;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (counter);	
		// This fires only when counter is exactly 5. Setting counter back to 0 before starting the
		// coroutine stops the next frame's check from starting blender_enter again.
		if (counter== 5) {
			counter=0;
			StartCoroutine (blender_enter());
		}
	}
	IEnumerator on_complete(){
		// Moves the blender out to x 6.74 first. After one second it plays the cheer sound and
		// stars and slides the next and back buttons in to x 2.74 and -2.74.
		iTween.MoveTo ( GameObject.Find ("blender"), iTween.Hash ( "x", 6.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("Yeyy").GetComponent<AudioSource> ().Play ();
		GameObject.Find ("stars").GetComponent<ParticleSystem>().Play();
		iTween.MoveTo ( GameObject.Find ("btn_next"), iTween.Hash ( "x", 2.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
		iTween.MoveTo ( GameObject.Find ("btn_back"), iTween.Hash ( "x", -2.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
	}
	IEnumerator blender_enter(){
		// Waits three seconds, then slides the blender in to x 1.92 and shows its indication
		// sprite.
		yield return new WaitForSeconds (3f);
		iTween.MoveTo ( GameObject.Find ("blender"), iTween.Hash ( "x", 1.92f, "time",1f , "easetype", iTween.EaseType.easeOutElastic ));
		GameObject.Find ("blender_indication").GetComponent<SpriteRenderer> ().enabled = true;
	}
	IEnumerator settings_func(){
		// Disables the settings button so this sequence cannot be started again. Then it pops the
		// home, replay and more-games buttons up to full scale, 0.3 seconds apart.
		GameObject.Find ("btn_settings").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo ( GameObject.Find ("btn_home"), iTween.Hash ( "x", 1f,"y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
		yield return new WaitForSeconds (0.3f);
		iTween.ScaleTo ( GameObject.Find ("btn_replay"), iTween.Hash ( "x", 1f,"y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
		yield return new WaitForSeconds (0.3f);
		iTween.ScaleTo ( GameObject.Find ("more_games"), iTween.Hash ( "x", 1f,"y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));	
	}
	void home_func(){
		// Clears GameManager's fst_Scne before loading the first scene. replay_func does the same
		// before reloading 2_Scene.
		GameManager.Instance.fst_Scne = 0;
		SceneManager.LoadScene("1_Scene");
		
	}
	void replay_func(){
		GameManager.Instance.fst_Scne = 0;
		SceneManager.LoadScene("2_Scene");
		
	}
	void games_func(){
		Debug.Log ("url");
		Application.OpenURL ("https://store.example/developer/sample-studio");

	}
	void back_scene(){
		// LoadScene finishes on a later frame, so the resets below still run.
		// Drag_Latest.counter_objects is static and would otherwise carry its count into the new
		// scene.
		SceneManager.LoadScene ("2_Scene"); 
		counter=0;
		Drag_Latest.counter_objects = 0;
	}
	void next_scene(){
		SceneManager.LoadScene ("4_Scene");
		Drag_Latest.counter_objects = 0;
		counter = 0;
	}
	IEnumerator water_jug(){
		// Postfix increment: it logs the old count and stores one more, so 2 is logged and counter
		// becomes 3. Every ingredient coroutine starts this way.
		Debug.Log ("counter is " + (counter++));
		// Swaps the dragged jug sprite for the pouring one and shows the animated drop layer while
		// water_layer grows to full scale over one second.
		GameObject.Find ("water_drag").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("water_pos").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("water_drop_layer").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("water_drop_layer").GetComponent<Animator> ().enabled = true;
		iTween.ScaleTo ( GameObject.Find ("water_layer"), iTween.Hash ( "x", 1f,"y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
		// After two seconds the pour stops. The 0.5 second gap lets the drops vanish before the
		// glow plays and the jug tilts back upright.
		yield return new WaitForSeconds (2f);
		GameObject.Find ("water_drop_layer").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("water_drop_layer").GetComponent<SpriteRenderer> ().enabled = false;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play();
		iTween.RotateTo ( GameObject.Find ("water_pos"), iTween.Hash ( "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce ));
		yield return new WaitForSeconds (0.5f);
		// Sends the jug to x 6.34. Flour also leaves to the right, while sooji, oil and salt leave
		// to x -6.34.
		iTween.MoveTo ( GameObject.Find ("water_pos"), iTween.Hash ( "x", 6.34f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce ));
		// Dragging is turned back on only once this whole step has played through.
		Enable_Drag ();
	}
	IEnumerator flour_func(){
		Debug.Log ("counter is " + (counter++));
		// Flour has no separate pouring sprite. A particle burst plays while flour_layer widens to
		// x 1.21, and the dragged object itself is rotated and moved away.
		GameObject.Find ("flour_parts").GetComponent<ParticleSystem> ().Play();
		iTween.ScaleTo ( GameObject.Find ("flour_layer"), iTween.Hash ( "x", 1.21f,"y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("flour_parts").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play();
		iTween.RotateTo ( GameObject.Find ("flour_drag"), iTween.Hash ( "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce ));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo ( GameObject.Find ("flour_drag"), iTween.Hash ( "x", 6.34f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce ));
		Enable_Drag ();
	}
	IEnumerator sooji_func(){
		Debug.Log ("counter is " + (counter++));
		GameObject.Find ("sooji_parts").GetComponent<ParticleSystem> ().Play();
		// Same pattern as flour_func, with sooji_layer widening to x 1.15 and the sooji leaving to
		// the left.
		iTween.ScaleTo ( GameObject.Find ("sooji_layer"), iTween.Hash ( "x", 1.15f,"y", 1f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("sooji_parts").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play();
		iTween.RotateTo ( GameObject.Find ("sooji_drag"), iTween.Hash ( "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce ));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo ( GameObject.Find ("sooji_drag"), iTween.Hash ( "x", -6.34f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce ));
		Enable_Drag ();
	}
	IEnumerator oil_func(){
		Debug.Log ("counter is " + (counter++));
		GameObject.Find ("oil_drag").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("oil_pos").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("oil_drop_layer").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("oil_drop_layer").GetComponent<Animator> ().enabled = true;
		// oil_layer grows to a fixed target scale rather than to 1, while the drop animation runs
		// alongside.
		iTween.ScaleTo ( GameObject.Find ("oil_layer"), iTween.Hash ( "x", 0.8266964f,"y", 0.9092966f, "time", 1f, "easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (2f);
		GameObject.Find ("oil_drop_layer").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("oil_drop_layer").GetComponent<Animator> ().enabled = false;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play();
		iTween.RotateTo ( GameObject.Find ("oil_pos"), iTween.Hash ( "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce ));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo ( GameObject.Find ("oil_pos"), iTween.Hash ( "x", -6.34f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce ));
		Enable_Drag ();
	}
	IEnumerator salt_func(){
		Debug.Log ("counter is " + (counter++));
		// Salt uses an animator on salt_pos and a particle system instead of a growing layer. Both
		// are stopped after two seconds.
		GameObject.Find ("salt_drag").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("salt_pos").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("salt_pos").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("salt_particles").GetComponent<ParticleSystem> ().Play();
		yield return new WaitForSeconds (2f);
		GameObject.Find ("salt_particles").GetComponent<ParticleSystem> ().Stop();
		GameObject.Find ("salt_pos").GetComponent<Animator> ().enabled = false;
		GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play();
		iTween.RotateTo ( GameObject.Find ("salt_pos"), iTween.Hash ( "z", 0f, "time", 0.5f, "easetype", iTween.EaseType.easeOutBounce ));
		yield return new WaitForSeconds (0.5f);
		iTween.MoveTo ( GameObject.Find ("salt_pos"), iTween.Hash ( "x", -6.34f, "time", 1f, "easetype", iTween.EaseType.easeOutBounce ));
		Enable_Drag ();
	}
	void mixing_func(){
		
		// Starts the final mixing animation. counter is not touched here.
		GameObject.Find ("final_layer").GetComponent<Animator> ().enabled = true;
	}
	void Enable_Drag(){
		// Walks every direct child of already_parent and turns its collider back on.
		for (int i = 0;i<already_parent.transform.childCount;i++){
			already_parent.transform.GetChild (i).GetComponent<BoxCollider2D> ().enabled = true;
		}
	}
	void action_count(){
		// Counts a step with no ingredient animation, so it also moves counter toward the blender
		// trigger at 5.
		counter++;
	}

}
