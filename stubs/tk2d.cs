// Stand-in for 2D Toolkit's tk2dButton and tk2dSpriteAnimator (a paid asset that no registry
// serves), written from the scripts' calls. The host sets a button's target and message as a
// scene would; a press and release on the button's collider while it is enabled sends the
// message to the target.
using UnityEngine;

public class tk2dButton : MonoBehaviour {
	public GameObject targetObject;
	public string messageName = string.Empty;
	bool pressed;

	void OnMouseDown () {
		pressed = enabled;
	}

	void OnMouseUp () {
		if (pressed && enabled && targetObject) {
			targetObject.SendMessage (messageName);
		}
		pressed = false;
	}
}

public class tk2dSpriteAnimator : MonoBehaviour {
	public void Stop () {
	}
}
