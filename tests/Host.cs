// The host's part in the tests: each test starts from an empty engine and plays its scene as a
// player would. The engine's state is static, so the tests run one at a time.
global using static Program;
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

	// Scene objects that the scripts show, play or move, each hidden and still at first.
	protected static void Props (params string[] names) {
		foreach (string name in names) {
			GameObject go = Engine.Make (name, 0, 0, typeof (SpriteRenderer), typeof (Animator), typeof (AudioSource), typeof (ParticleSystem));
			go.GetComponent<SpriteRenderer> ().enabled = false;
			go.GetComponent<Animator> ().enabled = false;
		}
	}

	// A Drag_Latest item that snaps to its place in the area and sends the message to the receiver.
	protected static Drag_Latest Snapper (string name, float x, float y, GameObject area, GameObject place, GameObject receiver, string message) {
		Drag_Latest drag = Program.Draggable (name, x, y, area, place);
		drag.sendMssage_object = receiver;
		drag.sendmessagne_name = message;
		return drag;
	}

	protected static bool Shown (string name) {
		return GameObject.Find (name).GetComponent<SpriteRenderer> ().enabled;
	}

	// Its animation, particles or sound is on.
	protected static bool Playing (string name) {
		GameObject go = GameObject.Find (name);
		return go.GetComponent<Animator> ().enabled || go.GetComponent<ParticleSystem> ().isPlaying || go.GetComponent<AudioSource> ().isPlaying;
	}

	// The next and back buttons have slid in.
	protected static void AssertButtonsIn () {
		Assert.Equal (2.74f, At ("btn_next").position.x, 4);
		Assert.Equal (-2.74f, At ("btn_back").position.x, 4);
	}

	protected static Transform At (string name) {
		return GameObject.Find (name).transform;
	}

	protected static void Click (string name) {
		Engine.Press (At (name).position.x, At (name).position.y);
		Engine.Release ();
	}
}
