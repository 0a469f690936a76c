using UnityEngine;

public class LeftArrowEffect : MonoBehaviour {
	
	// Use this for initialization
	void Start () {

		// Bobs 0.2 units right of its Start position and back, every 0.5 s, with z forced to 0.
		iTween.MoveTo(this.gameObject, iTween.Hash("position",new Vector3(this.gameObject.transform.position.x + 0.2f,this.gameObject.transform.position.y,0f), "easeType",iTween.EaseType.easeOutSine, "time", 0.5f, "loopType",iTween.LoopType.pingPong));
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
