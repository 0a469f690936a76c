// The host's part in the tests: each test starts from an empty engine and plays its scene as a
// player would. The engine's state is static, so the tests run one at a time.
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public abstract class Host {

	protected Host () {
		Engine.Reset ();
		DorbeVan.requests.Clear ();
		Drag_Latest.counter_objects = 0;
		collesion_script.counter = 0;
		GameManager.Instance.fst_Scne = 0;
	}

	protected static Transform At (string name) {
		return GameObject.Find (name).transform;
	}

	protected static void Click (string name) {
		Engine.Press (At (name).position.x, At (name).position.y);
		Engine.Release ();
	}

	// Presses the object, drags it to (x, y) and lets go.
	protected static void DragTo (string name, float x, float y) {
		Engine.Press (At (name).position.x, At (name).position.y);
		Engine.Move (x, y);
		Engine.Release ();
	}
}
