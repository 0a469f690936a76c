using UnityEngine;
using Xunit;

public class DragTests : Host {

	static Drag Item (string name, float x, GameObject parent) {
		GameObject item = Engine.Make (name, x, 0, typeof (SpriteRenderer), typeof (Drag));
		item.transform.parent = parent.transform;
		item.GetComponent<Drag> ().drag_objects = parent;
		item.GetComponent<SpriteRenderer> ().sortingOrder = 3;
		return item.GetComponent<Drag> ();
	}

	// A press lifts the item and locks its siblings, it follows the pointer, and the
	// release puts it back, shrinks its shadow and unlocks the siblings.
	[Fact]
	public void APlainDragLiftsFollowsAndComesBack () {
		GameObject items = Engine.Make ("items", 0, 0);
		Item ("flour", -2, items);
		Item ("oil", 0, items);
		Item ("spatula", 2, items);
		Engine.Make ("flour_shadow", -2, -1);
		Engine.Press (-2, 0);
		Assert.Equal (100, At ("flour").GetComponent<SpriteRenderer> ().sortingOrder);
		Assert.False (At ("oil").GetComponent<BoxCollider> ().enabled);
		Assert.False (At ("spatula").GetComponent<BoxCollider> ().enabled);
		Engine.Move (-1.5f, 2);
		Assert.Equal (new Vector3 (-1.5f, 2, 0), At ("flour").position);
		Engine.Release ();
		Assert.Equal (new Vector3 (-2, 0, 0), At ("flour").position);
		Assert.Equal (3, At ("flour").GetComponent<SpriteRenderer> ().sortingOrder);
		Assert.True (At ("oil").GetComponent<BoxCollider> ().enabled);
		Engine.Run (1);
		Assert.Equal (new Vector3 (0, 0, 1), At ("flour_shadow").localScale);

		Engine.Press (2, 0);
		Engine.Move (9, -5);
		Assert.Equal (new Vector3 (2.03f, -0.8f, 0), At ("spatula").position);
		Engine.Release ();
		Assert.Equal (new Vector3 (2, 0, 0), At ("spatula").position);
	}
}

public class DragLatestTests : Host {

	// A Drag_Latest pressed moves under temp, locks the others, swaps its sprite and pops its
	// shadow; held on the area's very edge it does not snap, and the release undoes the press.
	[Fact]
	public void AReleaseOutsideTheAreaUndoesThePress () {
		GameObject items = Engine.Make ("items", 0, 0);
		GameObject temp = Engine.Make ("temp", 0, 0);
		GameObject area = Engine.Make ("area", 0, -2, typeof (SpriteRenderer));
		Program.Draggable ("other", 2, 2, area, area).transform.parent = items.transform;
		Drag_Latest item = Program.Draggable ("item", -2, 2, area, area);
		item.transform.parent = items.transform;
		item.temp = temp;
		item.already_parent = items;
		item.folder_name = "tools";
		item.onMouseDownSprite = "down";
		item.onMouseUpSprite = "up";
		item.popup_shadow = Engine.Make ("popup", 0, 0);
		Engine.Press (-2, 2);
		Assert.Equal (temp.transform, item.transform.parent);
		Assert.False (At ("other").GetComponent<BoxCollider2D> ().enabled);
		Assert.Equal ("tools/down", item.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal (1, GameManager.Instance.fst_Scne);
		Engine.Move (0.5f, -2);
		Assert.NotNull (item.GetComponent<Drag_Latest> ());
		Engine.Release ();
		Assert.Equal (new Vector3 (-2, 2, 0), item.transform.position);
		Assert.Equal (items.transform, item.transform.parent);
		Assert.True (At ("other").GetComponent<BoxCollider2D> ().enabled);
		Assert.Equal ("tools/up", item.GetComponent<SpriteRenderer> ().sprite.name);
		Assert.Equal (Vector3.zero, At ("popup").localScale);
		Assert.Equal (0, Drag_Latest.counter_objects);
	}

	// Snapped with a receiver, the item stays put while the pointer drags on and lets go, and 2 s
	// later its cleanup unlocks the others, stops its sound and puts it back under its parent.
	[Fact]
	public void ASnapWithAReceiverCleansUpTwoSecondsLater () {
		GameObject items = Engine.Make ("items", 0, 0);
		GameObject area = Engine.Make ("area", 0, -2, typeof (SpriteRenderer));
		GameObject bowl = Engine.Make ("bowl", 0, 0, typeof (bowel_script));
		Program.Draggable ("other", 2, 2, area, area).transform.parent = items.transform;
		Drag_Latest item = Snapper ("item", -2, 2, area, area, bowl, "action_count");
		item.transform.parent = items.transform;
		item.temp = Engine.Make ("temp", 0, 0);
		item.already_parent = items;
		item.tool_working_sound = item.gameObject.AddComponent<AudioSource> ();
		Engine.Press (-2, 2);
		Engine.Move (0, -2);
		Engine.Move (3, 3);
		Engine.Release ();
		Assert.Equal (new Vector3 (0, -2, 0), item.transform.position);
		Assert.Equal (1, Drag_Latest.counter_objects);
		Assert.Equal (1, bowl.GetComponent<bowel_script> ().counter);
		Assert.False (At ("other").GetComponent<BoxCollider2D> ().enabled);
		Assert.True (item.tool_working_sound.isPlaying);
		Engine.Run (2);
		Assert.True (At ("other").GetComponent<BoxCollider2D> ().enabled);
		Assert.False (item.tool_working_sound.isPlaying);
		Assert.Equal (items.transform, item.transform.parent);
		Assert.Null (item.GetComponent<Drag_Latest> ());
	}
}
