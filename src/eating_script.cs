/*
 * Finishes a step once the static Drag_Latest.counter_objects reaches 6, and handles the shared
 * menu buttons. Update polls that count every frame. At 6 it resets the count and starts
 * on_complete, which waits one second, then plays the stars particles and slides btn_back in.
 * puri_func and on_animEnd toggle sprites and animators found by GameObject name, so those objects
 * must exist in the scene. The other methods reset GameManager.Instance.fst_Scne and load scenes,
 * open an external URL, or pop in the settings buttons.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections.Generic;

public class eating_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Resetting before StartCoroutine stops the next frame from starting on_complete a second
		// time.
		if (Drag_Latest.counter_objects == 6) {
			Drag_Latest.counter_objects = 0;
			StartCoroutine (on_complete ());
		}
	}

	IEnumerator on_complete () {
		GameManager.Instance.fst_Scne = 0;
		yield return new WaitForSeconds (1f);
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play ();
		iTween.MoveTo (GameObject.Find ("btn_back"),iTween.Hash("x", -2.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
	}

	/// <summary>
	/// For a name N, hides N, mixtureN and powderN, then shows the shared puri_pos, powder_pos and
	/// mixture_pos sprites and enables the puri_pos animator.
	/// </summary>
	void puri_func (string ob_name) {
		GameObject.Find (ob_name).GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("mixture"+ob_name).GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("powder"+ob_name).GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("puri_pos").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("puri_pos").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("powder_pos").GetComponent<SpriteRenderer> ().enabled = true;
		GameObject.Find ("mixture_pos").GetComponent<SpriteRenderer> ().enabled = true;
	}

	/// <summary>
	/// Rebind before disabling returns this animator to its default pose. expressions2 is enabled
	/// and then rebound, so it restarts from its first state.
	/// </summary>
	void on_animEnd () {
		gameObject.GetComponent<Animator> ().Rebind ();
		gameObject.GetComponent<Animator> ().enabled = false;
		GameObject.Find ("puri_pos").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("powder_pos").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("mixture_pos").GetComponent<SpriteRenderer> ().enabled = false;
		GameObject.Find ("expressions2").GetComponent<Animator> ().enabled = true;
		GameObject.Find ("expressions2").GetComponent<Animator> ().Rebind ();
	}
	IEnumerator settings_func () {
		GameObject.Find ("btn_settings").GetComponent<tk2dButton>().enabled = false;
		iTween.ScaleTo (GameObject.Find ("btn_home"),iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo (GameObject.Find ("btn_replay"),iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(0.3f);
		iTween.ScaleTo (GameObject.Find ("more_games"),iTween.Hash("x", 1f, "y", 1f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
	}

	void home_func () {
		GameManager.Instance.fst_Scne = 0;
		SceneManager.LoadScene ("1_Scene");
	}

	void replay_func () {
		GameManager.Instance.fst_Scne = 0;
		SceneManager.LoadScene ("2_Scene");
	}

	void games_func () {
		Debug.Log("url");
		Application.OpenURL("https://apps.example/developer/sample-studio/id0000000000");


	}

	/// <summary>
	/// Also clears the shared drag count, so the next scene's counting starts from zero.
	/// </summary>
	void back_scene () {
		Debug.Log ("i am here");
		SceneManager.LoadScene ("7_Scene");
		Drag_Latest.counter_objects = 0;
		GameManager.Instance.fst_Scne = 0;
	}
}
