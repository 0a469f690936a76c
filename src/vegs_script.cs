/*
 * Runs a timed, tween-driven cooking sequence for one scene by looking up scene objects by name
 * and moving, scaling and showing them in stages. Each plate coroutine ends by sliding the next
 * plate in, which sets the order: onion, tomato, shashlik, chana, then the pepper hint, the
 * pepper, the spoon and the finishing effects. The coroutines share only the scene objects they
 * look up by name, among them "glow", which every plate and the pepper stage replay. The last
 * group of methods leaves the scene, either loading another one or opening an external page.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class vegs_script : MonoBehaviour
{
	private void Start()
	{
		// The onion plate is the first one shown; it slides to x 2 over one second with an elastic
		// ease.
		DorbeVan.ShowChartboost();
		iTween.MoveTo (GameObject.Find ("plate_onion"), iTween.Hash 
			("x",2.0f, "time",1f, "easetype", iTween.EaseType.easeOutElastic));
	}

	private void Update()
	{
	}
	/// <summary>
	/// Timeline from the start: the onions shrink to zero over 2 s while the bowl grows from 0.5 s
	/// to 2.5 s. The particles stop at 2.0 s, just as the onions vanish, and the glow starts at 2.5
	/// s. The plate turns upright at 4.5 s, leaves to x 5 at 4.7 s, and the tomato plate enters at
	/// 5.7 s.
	/// </summary>
	IEnumerator onion_plate()
	{
		// Every step looks its object up by name, so a renamed or missing object makes the later
		// GetComponent call throw and stops the coroutine there.
		GameObject.Find ("onion_parts").GetComponent <ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("onions"), iTween.Hash 
			("x",0.0f,"y",0.0f,"time", 2.0f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		// The bowl's target scale is not uniform, so it matches the bowl's own x and y
		// proportions, not a common factor.
		iTween.ScaleTo (GameObject.Find ("onion_bowel"), iTween.Hash 
			("x",2.711303f,"y",2.582717f,"time", 2.0f,"easetype", iTween.EaseType.linear ));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("onion_parts").GetComponent <ParticleSystem> ().Stop ();
				yield return new WaitForSeconds (0.5f);
				GameObject.Find ("glow").GetComponent <ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2.0f);
		iTween.RotateTo (GameObject.Find ("plate_onion"), iTween.Hash
			("z", 0f, "time", .1f,"easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("plate_onion"), iTween.Hash 
			("x",5f, "time",1f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo(GameObject.Find("plate_tomato"), iTween.Hash("x",2.0f,"time",1f,"easetype", iTween.EaseType.easeOutElastic));
	}
	/// <summary>
	/// Follows the same steps and timings as onion_plate with the tomato objects, and ends by
	/// bringing in the shashlik plate.
	/// </summary>
	IEnumerator tomato_plate()
	{
		GameObject.Find ("tomato_parts").GetComponent <ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("tomatos"), iTween.Hash 
			("x",0.0f,"y",0.0f,"time", 2.0f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.ScaleTo (GameObject.Find ("tomato_bowel"), iTween.Hash 
			("x",2.711303f,"y",2.582717f,"time", 2.0f,"easetype", iTween.EaseType.linear ));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("tomato_parts").GetComponent <ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("glow").GetComponent <ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2.0f);
		iTween.RotateTo (GameObject.Find ("plate_tomato"), iTween.Hash
			("z", 0f, "time", .1f,"easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("plate_tomato"), iTween.Hash 
			("x",5f, "time",1f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo(GameObject.Find("plate_shashlik"), iTween.Hash("x",2.0f,"time",1f,"easetype", iTween.EaseType.easeOutElastic));
	}
	/// <summary>
	/// Follows the same steps and timings as onion_plate with the shashlik objects, and ends by
	/// bringing in the chana plate.
	/// </summary>
	IEnumerator shashlik_plate()
	{
		GameObject.Find ("shashlik_parts").GetComponent <ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("shashlik"), iTween.Hash 
			("x",0.0f,"y",0.0f,"time", 2.0f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.ScaleTo (GameObject.Find ("shashlik_bowel"), iTween.Hash 
			("x",2.711303f,"y",2.582717f,"time", 2.0f,"easetype", iTween.EaseType.linear ));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("shashlik_parts").GetComponent <ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("glow").GetComponent <ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2.0f);
		iTween.RotateTo (GameObject.Find ("plate_shashlik"), iTween.Hash
			("z", 0f, "time", .1f,"easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("plate_shashlik"), iTween.Hash 
			("x",5f, "time",1f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (1.0f);
		iTween.MoveTo(GameObject.Find("plate_chana"), iTween.Hash("x",2.0f,"time",1f,"easetype", iTween.EaseType.easeOutElastic));
	}
	/// <summary>
	/// The same sequence again, but this bowl grows to a smaller target, and it ends by showing the
	/// pepper hint instead of moving in another plate.
	/// </summary>
	IEnumerator chana_plate()
	{
		GameObject.Find ("chana_parts").GetComponent <ParticleSystem> ().Play ();
		iTween.ScaleTo (GameObject.Find ("chana"), iTween.Hash 
			("x",0.0f,"y",0.0f,"time", 2.0f,"easetype", iTween.EaseType.linear));
		yield return new WaitForSeconds (0.5f);
		iTween.ScaleTo (GameObject.Find ("chana_bowel"), iTween.Hash 
			("x",1.711303f,"y",1.582717f,"time", 2.0f,"easetype", iTween.EaseType.linear ));
		yield return new WaitForSeconds (1.5f);
		GameObject.Find ("chana_parts").GetComponent <ParticleSystem> ().Stop ();
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("glow").GetComponent <ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2.0f);
		iTween.RotateTo (GameObject.Find ("plate_chana"), iTween.Hash
			("z", 0f, "time", .1f,"easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("plate_chana"), iTween.Hash 
			("x",5f, "time",1f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (1.0f);
		
		GameObject.Find ("pepper_indication").GetComponent <SpriteRenderer> ().enabled = true;
	}
	/// <summary>
	/// The pepper sprite replaces the black_pepper sprite, and its animation and particles play for
	/// 2 s. The animator is then disabled, which freezes the pose, while pepper_layer shows the
	/// result. The spoon and its hint appear 4.7 s after the start.
	/// </summary>
	IEnumerator pepper_func() 
	{
		GameObject.Find ("black_pepper").GetComponent <SpriteRenderer> ().enabled = false;
		GameObject.Find ("pepper_pos").GetComponent <SpriteRenderer> ().enabled = true;
		GameObject.Find ("pepper_pos").GetComponent <Animator> ().enabled = true;
		GameObject.Find ("pepper_parts").GetComponent <ParticleSystem> ().Play ();
		yield return new WaitForSeconds (2.0f);
		GameObject.Find ("pepper_layer").GetComponent <SpriteRenderer> ().enabled = true;
		GameObject.Find ("pepper_parts").GetComponent <ParticleSystem> ().Stop ();
		GameObject.Find ("pepper_pos").GetComponent <Animator> ().enabled = false;
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("glow").GetComponent <ParticleSystem> ().Play ();
		iTween.RotateTo (GameObject.Find ("pepper_pos"), iTween.Hash
			("z", 0f, "time", .1f,"easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (0.2f);
		iTween.MoveTo (GameObject.Find ("pepper_pos"), iTween.Hash 
			("x",5f, "time",1f, "easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds (2.0f);
		// The spoon's hint is shown in the same frame the spoon starts to move, not after it
		// arrives.
		iTween.MoveTo (GameObject.Find ("spoon"), iTween.Hash ("x", 2.48f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		GameObject.Find ("indication_spoon").GetComponent <SpriteRenderer> ().enabled = true;

	}
	/// <summary>
	/// Lets the chaat animation run for exactly 2 s, then disables the animator so it stays on
	/// whatever frame it reached.
	/// </summary>
	IEnumerator spoon_func()
	{
		Debug.Log ("i am here ");
		GameObject.Find("chaat").GetComponent <Animator> ().enabled = true;
		yield return new WaitForSeconds(2.0f);
		GameObject.Find("chaat").GetComponent <Animator> ().enabled = false;

	}
	/// <summary>
	/// The spoon leaves at 0.7 s and the stars and cheer start at 1.7 s. At 1.8 s the next and back
	/// buttons slide to mirrored positions at x 2.74 and -2.74.
	/// </summary>
	IEnumerator on_complete()
	{
		yield return new WaitForSeconds (0.5f);
		GameObject.Find ("glow").GetComponent <ParticleSystem> ().Play ();
		yield return new WaitForSeconds(0.2f);
		iTween.MoveTo(GameObject.Find("spoon"), iTween.Hash("x",6f,"time",1f,"easetype", iTween.EaseType.easeOutElastic));
		yield return new WaitForSeconds(1.0f);
		GameObject.Find("stars").GetComponent <ParticleSystem> ().Play ();
		GameObject.Find("Yeyy").GetComponent <AudioSource> ().Play ();
		yield return new WaitForSeconds (0.1f);
		iTween.MoveTo(GameObject.Find("btn_next"), iTween.Hash("x",2.74f,"time",1f,"easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(GameObject.Find("btn_back"), iTween.Hash("x",-2.74f,"time",1f,"easetype", iTween.EaseType.easeOutElastic));
	}
	IEnumerator settings_func()
	{
		// Disabling the settings button keeps it from restarting this reveal while the reveal is
		// still running.
		GameObject.Find ("btn_settings").GetComponent <tk2dButton> ().enabled = false;
		// The three menu buttons grow to full size one after another, 0.3 s apart.
		iTween.ScaleTo(GameObject.Find("btn_home"), iTween.Hash
			("x", 1f, "y", 1f, "time", 1f,"easetype", iTween.EaseType.easeOutElastic ));
		yield return new WaitForSeconds (0.3f);
		iTween.ScaleTo (GameObject.Find ("btn_replay"), iTween.Hash 
			("x", 1f, "y", 1f, "time", 1f,"easetype", iTween.EaseType.easeOutElastic ));
		yield return new WaitForSeconds (0.3f);
		iTween.ScaleTo (GameObject.Find ("more_games"), iTween.Hash 
			("x", 1f, "y", 1f, "time", 1f,"easetype", iTween.EaseType.easeOutElastic ));
	}

	void home_func()
	{
		// fst_Scne is reset to zero before the scene loads, here and in replay_func.
		GameManager.Instance.fst_Scne = 0;
		SceneManager.LoadScene("1_Scene");
	}
	void replay_func()
	{

        GameManager.Instance.fst_Scne = 0;
		SceneManager.LoadScene ("6_Scene");
	}
	void games_func()
	{
		Debug.Log ("url");
			Application.OpenURL("https://developer.example/apps");
	}
	void back_scene()
	{
		SceneManager.LoadScene ("5_Scene");
		// SceneManager.LoadScene finishes loading only after the current frame ends, so this
		// static counter is still reset before the new scene starts, even though the line comes
		// after the load.
		Drag_Latest.counter_objects = 0;
	}
	void next_scene()
	{
		SceneManager.LoadScene ("7_Scene");
		Drag_Latest.counter_objects = 0;
	}
}
