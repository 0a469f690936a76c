/*
 * Sequences the dough, cutting and griddle steps by polling two static counters. piece_func swaps
 * the dough piece for the rolling animation and enables the roller's collider.
 * on_animation_complete then shows the six pieces, removes the roller's dragging and brings the
 * cutter in. When collesion_script.counter passes 5, on_complete removes the cutter and enables
 * dragging on the six collider_N_pos objects. When Drag_Latest.counter_objects passes 6,
 * on_griddle_fill sends the griddle away and shows the finish.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class roller_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Slides the bowl in to local x 2.24. on_animation_complete later sends it out to 5.59.
		iTween.MoveTo ( GameObject.Find ("bowel"), iTween.Hash ( "x", 2.24f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
	}
	
	// Update is called once per frame
	void Update () {
		// The test is strictly greater than 5: six cuts, counted 0 to 5 before each increment in
		// collesion_script, bring it to 6. Each counter is zeroed before its coroutine starts, so
		// the check does not restart it on the next frame.
		if (collesion_script.counter > 5) {
			collesion_script.counter=0;
			StartCoroutine (on_complete ());
		}
		// Needs the count to reach 7 before the griddle leaves.
		if (Drag_Latest.counter_objects>6) {
			Drag_Latest.counter_objects = 0;
			StartCoroutine (on_griddle_fill ());
		}
	}
	void piece_func(){
		GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
		GameObject.Find ("piece_1").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("piece_pos").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("flour_anim").GetComponent<SpriteRenderer> ().enabled = true;
		// Turns the roller's collider on. on_animation_complete turns it off again.
		GameObject.Find ("roller").GetComponent<BoxCollider2D> ().enabled = true; 
	}
	IEnumerator on_complete(){
		yield return new WaitForSeconds (2f);
		iTween.MoveTo ( GameObject.Find ("cutter"), iTween.Hash ( "x", -8f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
		yield return new WaitForSeconds (1f);
		// Destroyed once its one-second move to x -8 has had time to finish. Later finds of
		// "cutter" return null.
		Destroy(GameObject.Find ("cutter"));
		iTween.MoveTo ( GameObject.Find ("griddle"), iTween.Hash ( "x", -1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
		GameObject.Find ("indication22").GetComponent<SpriteRenderer> ().enabled = true;
		yield return new WaitForSeconds (1f);
		// Enables both the Drag_Latest script and the collider on all six pos objects together.
		GameObject.Find ("collider_1_pos").GetComponent<Drag_Latest> ().enabled = true;
		GameObject.Find ("collider_2_pos").GetComponent<Drag_Latest> ().enabled = true;
		GameObject.Find ("collider_3_pos").GetComponent<Drag_Latest> ().enabled = true;
		GameObject.Find ("collider_4_pos").GetComponent<Drag_Latest> ().enabled = true;
		GameObject.Find ("collider_5_pos").GetComponent<Drag_Latest> ().enabled = true;
		GameObject.Find ("collider_6_pos").GetComponent<Drag_Latest> ().enabled = true;
		GameObject.Find ("collider_1_pos").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("collider_2_pos").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("collider_3_pos").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("collider_4_pos").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("collider_5_pos").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("collider_6_pos").GetComponent<BoxCollider2D> ().enabled = true;





	}
	IEnumerator on_animation_complete(){
		// Waits two seconds before the rolled sheet is swapped for the cuttable one.
		yield return new WaitForSeconds (2f);
		GameObject.Find ("flour_for_cutting").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("flour_anim").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("collider_1").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("collider_2").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("collider_3").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("collider_4").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("collider_5").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("collider_6").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("flour_anim").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("roller").GetComponent<BoxCollider2D> ().enabled = false;
		// Removes the roller's Drag_Latest component outright, so it cannot simply be re-enabled
		// in this scene.
		Destroy (GameObject.Find ("roller").GetComponent<Drag_Latest> ());
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo ( GameObject.Find ("bowel"), iTween.Hash ( "x", 5.59f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (1f);
		// Brings the cutter to local x 0.34, the same x that collesion_script returns it to after
		// each cut.
		iTween.MoveTo ( GameObject.Find ("cutter"), iTween.Hash ( "x", 0.34f,"islocal",true, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (1f);
		iTween.MoveTo ( GameObject.Find ("roller"), iTween.Hash ( "x", 5.59f, "islocal",true,"time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		// The six pieces get their colliders only after the cutter has been brought in.
		GameObject.Find ("collider_1").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("collider_2").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("collider_3").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("collider_4").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("collider_5").GetComponent<BoxCollider2D> ().enabled = true;
		GameObject.Find ("collider_6").GetComponent<BoxCollider2D> ().enabled = true;

	}
	IEnumerator settings_func(){
		GameObject.Find ("btn_settings").GetComponent<tk2dButton> ().enabled = false;
		iTween.ScaleTo ( GameObject.Find ("btn_home"), iTween.Hash ( "x", 1f,"y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
		yield return new WaitForSeconds (0.3f);
		iTween.ScaleTo ( GameObject.Find ("btn_replay"), iTween.Hash ( "x", 1f,"y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
		yield return new WaitForSeconds (0.3f);
		iTween.ScaleTo ( GameObject.Find ("more_games"), iTween.Hash ( "x", 1f,"y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));	
	}
	void home_func(){
		GameManager.Instance.fst_Scne = 0;
		SceneManager.LoadScene("1_Scene");
		
	}
	void replay_func(){
		GameManager.Instance.fst_Scne = 0;
		// Replay reloads 4_Scene, while back and next load 3_Scene and 5_Scene.
		SceneManager.LoadScene("4_Scene");
		
	}
	void games_func(){
		Debug.Log ("url");
		Application.OpenURL ("https://store.example/developer/sample-studio");

	}
	void back_scene(){
		SceneManager.LoadScene ("3_Scene"); 
		// collesion_script.counter is static, so it is reset here; otherwise the next scene would
		// start with the old count.
		collesion_script.counter = 0;
	}
	void next_scene(){
		SceneManager.LoadScene ("5_Scene");
		collesion_script.counter = 0;
	}
	IEnumerator on_griddle_fill(){
		// Parenting the piece to the griddle makes it move with the griddle when the griddle goes
		// to x -8.
		GameObject.Find ("piece_object").transform.parent = GameObject.Find ("griddle").transform;
		yield return new WaitForSeconds (1f);
		iTween.MoveTo ( GameObject.Find ("griddle"), iTween.Hash ( "x", -8f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
		yield return new WaitForSeconds (1f);
		GameObject.Find ("stars").GetComponent<ParticleSystem>().Play();
		yield return new WaitForSeconds (0.1f);
		GameObject.Find ("Yeyy").GetComponent<AudioSource> ().Play ();
		iTween.MoveTo ( GameObject.Find ("btn_next"), iTween.Hash ( "x", 2.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
		iTween.MoveTo ( GameObject.Find ("btn_back"), iTween.Hash ( "x", -2.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));

	}

}
