/*
 * Runs the opening scene. Start calls DorbeVan.ShowChartboost and pops the bowl in. Update waits
 * for Drag_Latest.counter_objects to reach 5, then plays the celebration and shows the next and
 * back buttons. The remaining methods are button handlers that change scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
public class fst_Scene : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		DorbeVan.ShowChartboost();
		 iTween.ScaleTo (GameObject.Find ("bowl"), iTween.Hash ("x", 0.8096097f, "y", 0.821534f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
	}
	
	// Update is called once per frame
	void Update () {
		// on_complete sets the count to zero in its first step, which runs inside StartCoroutine.
		// So it starts only once per five drops instead of again on the next frame.
		if (Drag_Latest.counter_objects == 5) {
			StartCoroutine (on_complete ());
		}


	}
	IEnumerator on_complete(){
		Drag_Latest.counter_objects=0;
		GameObject.Find ("Yeyy").GetComponent<AudioSource> ().Play ();
		yield return new WaitForSeconds (1f);
		GameObject.Find ("stars").GetComponent<ParticleSystem> ().Play ();
		iTween.MoveTo ( GameObject.Find ("btn_next"), iTween.Hash ( "x", 2.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
		iTween.MoveTo ( GameObject.Find ("btn_back"), iTween.Hash ( "x", -2.74f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic ));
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
		SceneManager.LoadScene("2_Scene");
		
	}
	void games_func(){
		Debug.Log ("url");
		Application.OpenURL ("https://store.example/developer/sample-studio");

	}
	void back_scene(){
		// Both navigation handlers clear fst_Scne and the static drop count, which would otherwise
		// outlive the scene load.
		GameManager.Instance.fst_Scne = 0;
		SceneManager.LoadScene ("1_Scene"); 
		Drag_Latest.counter_objects = 0;
	}
	void next_scene(){
		GameManager.Instance.fst_Scne = 0;
		SceneManager.LoadScene ("3_Scene");
		Drag_Latest.counter_objects = 0;
	}
	}
