/*
 * Makes a button swing between its current angle and z -30 every second, while its scale pulses by
 * 0.06 every half second, both looping forever.
 */
using UnityEngine;

public class PlayButtonTween : MonoBehaviour {

	
	// Use this for initialization
	void Start () {
	
		rotate ();
	
	}
	private void rotate() {
		iTween.RotateTo (this.gameObject, iTween.Hash ("z", -30.0f, "time", 1.0f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));

		iTween.ScaleTo (this.gameObject, iTween.Hash ("scale", new Vector3 (this.gameObject.transform.localScale.x + 0.06f, 	this.gameObject.transform.localScale.y + 0.06f, 0), "time", 0.5f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.pingPong));
	}
}
