/*
 * Handles one cut. When the object named "cutter" enters a trigger tagged collider_1, it snaps
 * onto that piece, reveals the matching "_pos" sprite, returns to its start and replaces itself
 * with a fresh copy. The static counter tallies finished cuts and is shared with roller_script,
 * which acts once it passes 5. Cols_Func disables the colliders under cols during the animation,
 * so no second cut can start partway through.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class collesion_script : MonoBehaviour {
	/// <summary>
	/// Static, so it survives the cutter being destroyed and recreated, and also survives scene
	/// loads.
	/// </summary>
	public static int counter = 0;
	public GameObject cols;

	public string temp_namep;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (counter);
		
	}
	IEnumerator OnTriggerEnter2D(Collider2D coll){
		if (this.gameObject.transform.name == "cutter" && coll.gameObject.tag == "collider_1") {
			temp_namep = coll.gameObject.name;
			// Destroys only the piece's collider component. The piece cannot be cut again, but its
			// transform still guides the tweens below.
			Destroy (coll);
			Cols_Func (false);
			iTween.MoveTo (this.gameObject, iTween.Hash ("position", coll.gameObject.transform.position, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
			iTween.RotateTo (this.gameObject, iTween.Hash ("z", coll.gameObject.transform.eulerAngles.z, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
			iTween.ScaleTo (this.gameObject, iTween.Hash ("scale", coll.gameObject.transform.localScale, "time", 1f, "easetype", iTween.EaseType.easeOutBounce));
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("hit").GetComponent<AudioSource>().Play();
			// Relies on a sprite named after the piece plus "_pos"; for example, collider_3
			// reveals collider_3_pos.
			GameObject.Find (temp_namep + "_pos").GetComponent<SpriteRenderer> ().enabled = true;
			yield return new WaitForSeconds (0.5f);
			GameObject.Find ("glow").transform.position = GameObject.Find (temp_namep + "_pos").transform.position;
			GameObject.Find ("glow").GetComponent<ParticleSystem> ().Play ();
			yield return new WaitForSeconds (0.2f);
			// counter holds the cuts finished before this one, so 5 means this is the sixth.
			// Afterwards it becomes 6, and roller_script's check for more than 5 fires.
			if (counter == 5) {
				GameObject.Find ("flour_anim").GetComponent<Animator> ().enabled = false;
				GameObject.Find ("flour_anim").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("flour_for_cutting").GetComponent<SpriteRenderer> ().enabled = false;
				GameObject.Find ("6").GetComponent<SpriteRenderer> ().enabled = true;
			}
			iTween.MoveTo ( this.gameObject, iTween.Hash ( "x", 0.34f,"y", 2.19f,"islocal", true, "time",1f, "easetype", iTween.EaseType.linear ));
			yield return new WaitForSeconds (1.2f);
			// The copy keeps the name cutter and the same parent, so the name check above and
			// finds by name still match it. Destroy takes effect at the end of the frame, so the
			// lines after it still run.
			GameObject instance = Instantiate (this.gameObject, this.gameObject.transform.position, Quaternion.identity);
			instance.name = this.gameObject.name;
			instance.transform.parent = this.gameObject.transform.parent;
			Destroy (this.gameObject);
			Cols_Func (true);
			counter++;

		}
	}
	void Cols_Func(bool flag){
		for (int i = 0;i<cols.transform.childCount;i++){
			if(cols.transform.GetChild (i).GetComponent<BoxCollider2D> ()){
				cols.transform.GetChild (i).GetComponent<BoxCollider2D> ().enabled = flag;
			}
		}
	}
}
