using UnityEngine;
using Xunit;

public class EffectTests : Host {

	// The arrows bob and come back, the jelly squashes and stretches, and a dragged item
	// moves its arrow to the next place on press and to its own on release.
	[Fact]
	public void ArrowsBobTheJellyBouncesAndTheDragArrowFollows () {
		Engine.Make ("down", 1, 1, typeof (DownArrowEffect));
		Engine.Make ("left", 1, 1, typeof (LeftArrowEffect));
		Engine.Make ("jelly", 0, 0, typeof (JallyEffect));
		Engine.Frame (Engine.Step);
		Engine.Run (0.5f);
		Assert.Equal (0.8f, At ("down").position.y, 3);
		Assert.Equal (1.2f, At ("left").position.x, 3);
		Engine.Run (0.5f);
		Assert.Equal (1, At ("down").position.y, 3);
		Assert.Equal (1, At ("left").position.x, 3);
		Engine.Run (2);
		Assert.Equal (0.85f, At ("jelly").localScale.x, 3);
		Assert.Equal (1.2f, At ("jelly").localScale.y, 3);
		Engine.Run (3);
		Assert.Equal (1, At ("jelly").localScale.x, 3);
		Assert.Equal (1, At ("jelly").localScale.y, 3);

		Drag_Latest item = Engine.Make ("item", 4, 0, typeof (SpriteRenderer), typeof (Drag_Latest)).GetComponent<Drag_Latest> ();
		item.Arrow = Engine.Make ("arrow", 0, 0, typeof (SpriteRenderer));
		item.arrowNext_position = Engine.Make ("next", 2, 1).transform;
		item.arrowSelf_position = Engine.Make ("self", 4, 1).transform;
		Engine.Press (4, 0);
		Assert.Equal (item.arrowNext_position.position, At ("arrow").position);
		Engine.Release ();
		Assert.Equal (item.arrowSelf_position.position, At ("arrow").position);
	}
}
