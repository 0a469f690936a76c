/*
 * Builds the gathering scene with Program.Gathering and drags every ingredient into the bowl. Each
 * must take its place's position, scale and sorting order and lose its Drag_Latest. Yeyy must then
 * play at once, the stars at 1 s and the buttons by 2 s.
 */
using UnityEngine;
using Xunit;

public class GatheringTests : Host {

	// Ingredients snap into the bowl; after the fifth, Yeyy, then the stars and buttons.
	[Fact]
	public void FiveIngredientsSnapIntoTheBowlThenTheButtonsCome () {
		Program.Gathering ();
		// A drop at (3, 3), off the bowl, must send flour back to (-2.4, 2) and leave
		// counter_objects at 0.
		DragTo ("flour", 3, 3);
		Assert.Equal (-2.4f, At ("flour").position.x, 4);
		Assert.Equal (2, At ("flour").position.y, 4);
		Assert.Equal (0, Drag_Latest.counter_objects);
		Engine.Run (1);
		// After 1 s, exactly one request has been made and the bowl has grown to about 0.81 by
		// 0.82.
		Assert.Equal (new [] { "ShowChartboost" }, DorbeVan.requests);
		Assert.Equal (0.81f, At ("bowl").localScale.x, 2);
		Assert.Equal (0.82f, At ("bowl").localScale.y, 2);
		foreach (string name in Program.Ingredients) {
			DragTo (name, 0, -1);
			Transform place = At (name + "_place");
			Assert.Equal (place.position, At (name).position);
			Assert.Equal (place.localScale, At (name).localScale);
			Assert.Equal (place.GetComponent<SpriteRenderer> ().sortingOrder, At (name).GetComponent<SpriteRenderer> ().sortingOrder);
			Assert.Null (At (name).GetComponent<Drag_Latest> ());
		}
		Assert.True (At ("Yeyy").GetComponent<AudioSource> ().isPlaying);
		Engine.Run (0.9f);
		Assert.False (At ("stars").GetComponent<ParticleSystem> ().isPlaying);
		Engine.Run (0.1f);
		Assert.True (At ("stars").GetComponent<ParticleSystem> ().isPlaying);
		Engine.Run (1);
		AssertButtonsIn ();
	}
}
