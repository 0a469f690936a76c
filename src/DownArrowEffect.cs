/*
 * Bobs the object forever: iTween eases it 0.2 units down over half a second, then back, in
 * ping-pong.
 */
using UnityEngine;

public class DownArrowEffect : MonoBehaviour {

	// Use this for initialization
	void Start () {
		iTween.MoveTo (gameObject, iTween.Hash (
			"position", new Vector3(gameObject.transform.position.x,gameObject.transform.position.y -0.2f ,0)
							, "easeType", iTween.EaseType.easeOutSine
							, "time", 0.5f
							, "loopType", iTween.LoopType.pingPong
						));
	}

}
