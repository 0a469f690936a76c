/*
 * Drives a draggable tool or ingredient. A press lifts the item, starts its sounds, particles,
 * animator and arrow, and may swap its sprite. Each drag frame moves the item with the pointer,
 * clamps some items by name and tests the pointer point against Rects[0]. Inside that rectangle,
 * when fixed_position is set, the item snaps to fixed_position, adds to counter_objects and stops
 * reacting; it then either removes this component at once or messages sendMssage_object and runs
 * Functionality_Off two seconds later. Otherwise a release undoes the press and returns the item
 * to setPosOnUP.
 */
using UnityEngine;
[RequireComponent(typeof(BoxCollider2D))]

public class Drag_Latest : MonoBehaviour {




	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	private Vector3 screenPoint;
	private Vector3 offset;


	/// <summary>
	/// Static, so every instance shares it: each press overwrites it with the pressed item's
	/// position, and each release that is not after a snap moves its own item there.
	/// </summary>
	public static Vector3 setPosOnUP;

	public GameObject[] Indication;
	public GameObject[] IndicationPosition;

	public string folder_name = string.Empty;
	public string onMouseDownSprite = string.Empty;
	public string onMouseUpSprite = string.Empty;

	public GameObject[] Rects;

	public GameObject toolPick_Particles;
	public GameObject fixed_Particles;
	public GameObject fixed_position;

	public AudioClip tool_voice_sound;
	public AudioClip tool_fix_sound;
	public AudioSource tool_working_sound;

	public Animator animation_object;

	public GameObject Where_To_Tool_Work;
	public GameObject Arrow;
	public Transform arrowSelf_position;
	public Transform arrowNext_position;

	public ParticleSystem shower_particles;
	public ParticleSystem mobility_particles;

	public GameObject sprite_change;

	public GameObject target_object;
	public GameObject fixed_object_parent;
	public int drag_counting;
	public GameObject popup_shadow;
	public GameObject destroy_object;
	public GameObject sendMssage_object;
	public GameObject temp;
	public GameObject already_parent;

	public string function_Name = string.Empty;
	public int drag_couting_limit = 1000;

	public GameObject sprite_off;

	public string sendmessagne_name = string.Empty;

	private Vector3 curScreenPoint;
	private Vector3 curPosition;

	public bool Eating_Scene;
	/// <summary>
	/// Static count of snaps across all instances; this class only increments it and never resets
	/// it.
	/// </summary>
	public static int counter_objects = 0;
	// Set on the snap; from then on the mouse handlers do nothing.
	bool is_fixed;
	// Whether the pointer was inside Rects[0] on the last drag frame.
	bool was_inside_rect;

	void Start () {

		// The AudioSource added here is reused for the fix sound in OnMouseDrag, which adds one
		// only when none exists.
		if (tool_voice_sound) {
			this.gameObject.AddComponent<AudioSource>().playOnAwake=false;
			GetComponent<AudioSource>().PlayOneShot(tool_voice_sound);
		}

		// A non-empty onMouseDownSprite makes the item swap its own sprite, overriding whatever
		// sprite_change was set to.
		if (onMouseDownSprite != string.Empty) {
			sprite_change = gameObject;	
		}
	}
	void OnMouseDown()
	{
		if (is_fixed) {
			return;
		}

		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z));

		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;

		setPosOnUP = gameObject.transform.position;
		// The old sorting order is kept in GameManager.Instance, which all draggables share; the
		// position is kept in the static setPosOnUP.
		GameManager.Instance.is_old_layer = gameObject.GetComponent<SpriteRenderer> ().sortingOrder;
		gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 100;

		// spoon and blender are placed below order 100, at 15 and 10.
		if (this.gameObject.transform.name == "spoon") {

			this.gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 15;
		
		}

		if (this.gameObject.transform.name == "blender") {

			this.gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 10;

		}

		// While held, the item is moved under temp. already_parent must then be set, and the
		// BoxCollider2D of each of its children is turned off until OnMouseUp or Functionality_Off
		// turns them on again.
		if (temp) {
			gameObject.transform.parent=temp.transform;
			for (int i = 0; i < already_parent.transform.childCount; i++) {

				already_parent.transform.GetChild (i).GetComponent<BoxCollider2D>().enabled=false;
			}
		}

		if (tool_working_sound) {
			tool_working_sound.Play();
		}

		if(shower_particles){
			shower_particles.Play();
		}

		if(mobility_particles){
			mobility_particles.Play();	
		}
		if (toolPick_Particles) {
			GameObject.Instantiate(toolPick_Particles,this.gameObject.transform.position,Quaternion.identity);		
		}

		// Points the arrow at the next target while the item is held; a release moves it back to
		// arrowSelf_position.
		if (arrowNext_position) {
			downArrow(arrowNext_position.position.x,arrowNext_position.position.y);
		}

		if (GetComponent<Animator>()) {
			GetComponent<Animator>().enabled=true;
		}

		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive(true);
		}

		if (sprite_change) {
			// Loaded from Resources by folder and file name: folder_name "a" and onMouseDownSprite
			// "b" load "a/b".
			sprite_change.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>(folder_name+"/"+onMouseDownSprite);
		}

		if (sprite_off) {
			sprite_off.GetComponent<SpriteRenderer>().enabled=true;
		}

		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}

		Destroy(GameObject.Find("indication"));
		Destroy(destroy_object);
		// popup_shadow scales up over one second on each press and bumps
		// GameManager.Instance.fst_Scne; OnMouseUp stops the tween and collapses the shadow to
		// zero.
		if (popup_shadow) {
			GameManager.Instance.fst_Scne++;
			iTween.ScaleTo(popup_shadow, iTween.Hash("x", 0.7544562f, "y",  0.8419724f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));
		}

		if (this.gameObject.transform.name == "piece_1") {

			GameObject.Find ("piece_1").GetComponent<SpriteRenderer> ().sortingOrder = 100;
		}


	}
	void OnMouseDrag()
	{
		if (is_fixed) {
			return;
		}

		// curPosition is the pointer plus the grab offset before any clamping, and the Rects test
		// below uses it, not the clamped transform.
		curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;
		this.gameObject.transform.position = new Vector3(curPosition.x, curPosition.y,0);

		// Per-name limits keep each tool in its area; for example, a roller dragged to x 1 is held
		// at 0.67.
		if (this.gameObject.transform.name == "roller") {
			this.gameObject.transform.position = new Vector3(Mathf.Clamp (this.gameObject.transform.position.x , 0.3f, 0.67f), Mathf.Clamp (this.gameObject.transform.position.y , -3.05f, -0.05f),0);
		}

		if (this.gameObject.transform.name == "blender") {

			this.gameObject.transform.position = new Vector3(Mathf.Clamp (this.gameObject.transform.position.x , -0.34f, 1.06f), Mathf.Clamp (this.gameObject.transform.position.y , -1.34f, -0.05f),0);

		}

		if (this.gameObject.transform.name == "spoon") {

			this.gameObject.transform.position = new Vector3(Mathf.Clamp (this.gameObject.transform.position.x , -0.34f, 2.48f), Mathf.Clamp (this.gameObject.transform.position.y , -1.59f, -1.11f),0);

		}

		if (this.gameObject.transform.name == "spatula") {

			Debug.Log ("i am here ");
			this.gameObject.transform.position = new Vector3(Mathf.Clamp (this.gameObject.transform.position.x , -11.86f, 1.03f), Mathf.Clamp (this.gameObject.transform.position.y , 1.16f, 3f),0);

		}
		if (Rects.Length > 0) {
			bool inside_rect = false;
			// The comparisons against the renderer's world bounds are strict: with bounds from -1
			// to 1 on x, a point at exactly 1 counts as outside.
			if (curPosition.x > Rects [0].GetComponent<Renderer> ().bounds.min.x) {
				if (curPosition.x < Rects [0].GetComponent<Renderer> ().bounds.max.x) {
					if (curPosition.y > Rects [0].GetComponent<Renderer> ().bounds.min.y) {
						if (curPosition.y < Rects [0].GetComponent<Renderer> ().bounds.max.y) {
							inside_rect = true;
							Debug.Log ("testtttt");
							if (sprite_off) {
								sprite_off.GetComponent<SpriteRenderer> ().enabled = false;
							}
							// was_inside_rect makes the fix sound play once on each entry into the
							// rectangle, not on every frame spent inside it.
							if (tool_fix_sound && !was_inside_rect) {
								if (!GetComponent<AudioSource> ()) {
									this.gameObject.AddComponent<AudioSource> ().playOnAwake = false;
								}
								GetComponent<AudioSource> ().PlayOneShot (tool_fix_sound);
							}

							if (Arrow) {
								Arrow.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
							}
							// From the snap on, the mouse handlers return at once, so OnMouseUp
							// will not send the item back. The component is destroyed here, or
							// by the cleanup when one is due, so that its Invoke still runs.
							if (fixed_position) {
								gameObject.transform.position = fixed_position.transform.position;
								gameObject.transform.localRotation = fixed_position.transform.localRotation;
								gameObject.transform.localScale = fixed_position.transform.localScale;
								gameObject.GetComponent<SpriteRenderer> ().sortingOrder = fixed_position.GetComponent<SpriteRenderer> ().sortingOrder;
								is_fixed = true;
								// Destroy takes effect after this frame, so the rest of the snap
								// below still runs.
								if (!sendMssage_object) {
									Destroy (gameObject.GetComponent<Drag_Latest> ());
								}
								counter_objects++;

								if (sendMssage_object) {
									// Functionality_Off runs two seconds later and removes this
									// component; the message is sent at once.
									Invoke ("Functionality_Off", 2.0f);
									if (!Eating_Scene) {

										sendMssage_object.SendMessage (sendmessagne_name);
									} else {

										// With Eating_Scene set, the receiver gets this object's
										// name as the message argument.
										sendMssage_object.SendMessage (sendmessagne_name, gameObject.name);

									}
								}

								if (fixed_Particles) {

									Instantiate (fixed_Particles, this.gameObject.transform.position, Quaternion.identity);

								}
								if (fixed_object_parent) {
									gameObject.transform.parent = fixed_object_parent.transform;
								}

							}
							// The animator stays on while the pointer is inside the rectangle and
							// is turned off on the first frame outside it.
							if (animation_object) {
								animation_object.GetComponent<Animator> ().enabled = true;
							}
						}
					}
				}
			}
			if (!inside_rect && animation_object) {
				animation_object.GetComponent<Animator> ().enabled = false;
			}
			was_inside_rect = inside_rect;
		}
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}
	/// <summary>
	/// Does nothing once the item has snapped.
	/// </summary>
	public void OnMouseUp()
	{
		if (is_fixed) {
			return;
		}
		Cursor.visible = true;
		// Returns to the static position, which belongs to the most recently pressed item.
		gameObject.transform.position = setPosOnUP;
		gameObject.GetComponent<SpriteRenderer> ().sortingOrder = GameManager.Instance.is_old_layer;

		if (already_parent) {
			gameObject.transform.parent = already_parent.transform;
			for (int i = 0; i < already_parent.transform.childCount; i++) {

				already_parent.transform.GetChild (i).GetComponent<BoxCollider2D>().enabled=true;
			}
		}

		if(tool_working_sound){
			tool_working_sound.Stop();
		}
		if(shower_particles){
			shower_particles.Stop();
		}

		if(mobility_particles){
			mobility_particles.Stop();	
		}

		// Moves the arrow back to this item when it is released without a snap.
		if (arrowSelf_position) {
			downArrow(arrowSelf_position.position.x,arrowSelf_position.position.y);
		}

		if (GetComponent<Animator>()) {
			GetComponent<Animator>().enabled=false;
		}

		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive(false);
		}

		if (sprite_change) {
			sprite_change.GetComponent<SpriteRenderer>().sprite=Resources.Load<Sprite>(folder_name+"/"+onMouseUpSprite);
		}

		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}

		if (popup_shadow) {
			iTween.Stop(popup_shadow);
			popup_shadow.transform.localScale=Vector3.zero;
		}

		if (this.gameObject.transform.name == "piece_1") {

			GameObject.Find ("piece_1").GetComponent<SpriteRenderer> ().sortingOrder = 20;
		}

	}
	/// <summary>
	/// Hides the arrow, stops its tweens and removes its arrow effect components, then places it at
	/// (pX, pY), attaches a new DownArrowEffect and shows it again at full alpha.
	/// </summary>
	public void downArrow(float pX,float pY) {
		
		if (Arrow) {
			Arrow.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
			iTween.Stop (Arrow);
			if (Arrow.GetComponent<DownArrowEffect> () != null) {
				Destroy (Arrow.GetComponent<DownArrowEffect> ());
			}
			if (Arrow.GetComponent<LeftArrowEffect> () != null) {
				Destroy (Arrow.GetComponent<LeftArrowEffect> ());
			}
			Arrow.transform.position = new Vector2 (pX, pY);
			Arrow.AddComponent<DownArrowEffect> ();
			Arrow.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 1);
		}

	}

	/// <summary>
	/// Post-snap cleanup. It mirrors OnMouseUp but leaves the item in place, then removes this
	/// component. Arrow must be set whenever arrowSelf_position is.
	/// </summary>
	public void Functionality_Off(){

		Debug.Log ("teafldjaldkjfadsk:");

		if (already_parent) {
			gameObject.transform.parent = already_parent.transform;
			for (int i = 0; i < already_parent.transform.childCount; i++) {

				already_parent.transform.GetChild (i).GetComponent<BoxCollider2D>().enabled=true;
			}
		}

		if(tool_working_sound){
			tool_working_sound.Stop();
		}
		if(shower_particles){
			shower_particles.Stop();
		}

		if(mobility_particles){
			mobility_particles.Stop();	
		}

		if (arrowSelf_position) {
			// Only hides the arrow; unlike OnMouseUp, it does not move it.
			Arrow.GetComponent<SpriteRenderer> ().color = new Color (1, 1, 1, 0);
		}

		// A tk2dSpriteAnimator is stopped here, while OnMouseUp disables a Unity Animator; the
		// item stays where the snap put it.
		if (GetComponent<tk2dSpriteAnimator>()) {
			GetComponent<tk2dSpriteAnimator>().Stop();
		}

		if (Where_To_Tool_Work) {
			Where_To_Tool_Work.SetActive(false);
		}

		// After this, none of this component's handlers runs again on the item.
		Destroy (gameObject.GetComponent<Drag_Latest> ());
	    


	}
    	



}
