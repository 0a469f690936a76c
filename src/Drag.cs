/*
 * Lets the player drag a sprite with the mouse, and always drops it back where the press began.
 * OnMouseDown stores the start position and sorting order in GameManager.Instance, lifts the
 * sprite to order 100 and turns off the Drag and BoxCollider of the other children of
 * drag_objects. OnMouseDrag makes the sprite follow the pointer. OnMouseUp restores the stored
 * values, shrinks a matching shadow object and turns those colliders back on.
 */
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour {


	public event System.Action ActionDownEvent;
	public event System.Action ActionMoveEvent;
	public event System.Action ActionUpEvent;

	/// <summary>
	/// Only read, never assigned here, so the depth passed to ScreenToWorldPoint is its default 0.
	/// </summary>
	private Vector3 screenPoint;
	private Vector3 offset;
	public GameObject drag_objects;
	void OnMouseDown()
	{
		// Offset from the pointer's world point to the sprite, added back while dragging so the
		// grab point stays under the pointer. A sprite at (1,2) with the pointer at (0.5,2) gives
		// (0.5,0), and a later pointer at (1.5,2) puts the sprite at (2,2).
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z));
			Cursor.visible = true;
		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}
		GameManager.Instance.is_old_position = gameObject.transform.position;
		GameManager.Instance.is_old_layer = gameObject.GetComponent<SpriteRenderer> ().sortingOrder;
		gameObject.GetComponent<SpriteRenderer> ().sortingOrder = 100;
	
	
		for (int i = 0; i < drag_objects.transform.childCount; i++) {
				if (drag_objects.transform.GetChild(i).GetComponent<Drag>() && drag_objects.transform.GetChild(i).GetComponent<BoxCollider>()==true)
				{
				// Children are matched by name, so a sibling with this object's name also keeps
				// its components on.
				if(this.gameObject.name == drag_objects.transform.GetChild(i).name){
					continue;
				}
				drag_objects.transform.GetChild(i).GetComponent<Drag>().enabled=false;
				drag_objects.transform.GetChild(i).GetComponent<BoxCollider>().enabled=false;
			}
		}
	}
	void OnMouseDrag()
	{

		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		transform.position = curPosition;
		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
		if (this.gameObject.transform.name == "spatula") {

			Debug.Log ("i am here ");
			// Clamped after the move: x 3 becomes 2.03, y -1 becomes -0.8, and z is set to 0.
			this.gameObject.transform.position = new Vector3(Mathf.Clamp (this.gameObject.transform.position.x , -1.86f, 2.03f), Mathf.Clamp (this.gameObject.transform.position.y , -0.8f, 3f),0);

		}

	}
	void OnMouseUp()
	{
			Cursor.visible = true;
		if (ActionUpEvent != null) {
			ActionUpEvent ();
		}
		gameObject.transform.position = GameManager.Instance.is_old_position;
		gameObject.GetComponent<SpriteRenderer> ().sortingOrder = GameManager.Instance.is_old_layer;
		// Each named item shrinks its own shadow to zero over one second with an elastic ease; the
		// shadow is found by name.
		if (this.gameObject.transform.name == "flour") {
			iTween.ScaleTo (GameObject.Find ("flour_shadow"), iTween.Hash("x", 0f, "y",  0f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));

		}
		if (this.gameObject.transform.name == "oil") {
			iTween.ScaleTo (GameObject.Find ("oil_shadow"), iTween.Hash("x", 0f, "y",  0f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));

		}
		if (this.gameObject.transform.name == "water") {
			iTween.ScaleTo (GameObject.Find ("water_shadow"), iTween.Hash("x", 0f, "y",  0f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));

		}
		if (this.gameObject.transform.name == "salt") {
			iTween.ScaleTo (GameObject.Find ("salt_shadow"), iTween.Hash("x", 0f, "y",  0f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));

		}
		if (this.gameObject.transform.name == "sooji") {
			iTween.ScaleTo (GameObject.Find ("sooji_shadow"), iTween.Hash("x", 0f, "y",  0f, "time", 1f, "easetype", iTween.EaseType.easeOutElastic));

		}

		for (int i = 0; i < drag_objects.transform.childCount; i++) {
			if (drag_objects.transform.GetChild(i).GetComponent<Drag>() && drag_objects.transform.GetChild(i).GetComponent<BoxCollider>()==true)
			{
				drag_objects.transform.GetChild(i).GetComponent<BoxCollider>().enabled=true;
			}
		}
	}

}
