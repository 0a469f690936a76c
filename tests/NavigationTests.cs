/*
 * Checks the buttons that leave a scene. The settings button must disable itself and pop three
 * menu buttons in turn. In the theory, each row names a scene script and a message. It clicks one
 * button wired to that message, then checks where it leads and which of three static counters it
 * zeroes.
 */
using System;
using UnityEngine;
using Xunit;

public class NavigationTests : Host {

	/// <summary>
	/// These addresses are compared with Application.openedURL, which rows whose destination starts
	/// with http check in place of the loaded scene.
	/// </summary>
	const string Store = "https://store.example/developer/sample-studio";
	const string ITunes = "https://itunes.apple.com/us/developer/sample-developer/id0000000000";
	const string Apps = "https://apps.example/developer/sample-studio/id0000000000";

	// Settings turns its own button off and pops home, replay and more games 0.3 s apart.
	[Fact]
	public void SettingsPopsHomeReplayAndMoreGamesInTurn () {
		GameObject scene = Engine.Make ("scene", 0, 0, typeof (cooking_script));
		Program.Button ("btn_settings", 0, 0, scene, "settings_func");
		foreach (string name in new [] { "btn_home", "btn_replay", "more_games" }) {
			// The menu buttons start at scale 0, so the popping is measured from nothing.
			Engine.Make (name, 3, 3).transform.localScale = Vector3.zero;
		}
		Click ("btn_settings");
		Assert.False (At ("btn_settings").GetComponent<tk2dButton> ().enabled);
		// After 1 s, home is full size, replay is at 0.7 and more_games at 0.4 in y; after 1.6 s
		// in all, more_games is full size.
		Engine.Run (1);
		Assert.Equal (1, At ("btn_home").localScale.x, 4);
		Assert.Equal (0.7f, At ("btn_replay").localScale.x, 2);
		Assert.Equal (0.4f, At ("more_games").localScale.y, 2);
		Engine.Run (0.6f);
		Assert.Equal (1, At ("more_games").localScale.y, 4);
	}

	// Each scene button loads the scene its script names, or opens its address, and clears
	// the counters that script clears.
	[Theory]
	[InlineData (typeof (Main_script), "play_act", "2_Scene", "")]
	[InlineData (typeof (Main_script), "more_games_act", Store, "")]
	[InlineData (typeof (fst_Scene), "home_func", "1_Scene", "fst")]
	[InlineData (typeof (fst_Scene), "replay_func", "2_Scene", "fst")]
	[InlineData (typeof (fst_Scene), "games_func", Store, "")]
	[InlineData (typeof (fst_Scene), "back_scene", "1_Scene", "fst drags")]
	[InlineData (typeof (fst_Scene), "next_scene", "3_Scene", "fst drags")]
	[InlineData (typeof (bowel_script), "home_func", "1_Scene", "fst")]
	[InlineData (typeof (bowel_script), "replay_func", "2_Scene", "fst")]
	[InlineData (typeof (bowel_script), "games_func", Store, "")]
	[InlineData (typeof (bowel_script), "back_scene", "2_Scene", "drags")]
	[InlineData (typeof (bowel_script), "next_scene", "4_Scene", "drags")]
	[InlineData (typeof (roller_script), "home_func", "1_Scene", "fst")]
	[InlineData (typeof (roller_script), "replay_func", "4_Scene", "fst")]
	[InlineData (typeof (roller_script), "games_func", Store, "")]
	[InlineData (typeof (roller_script), "back_scene", "3_Scene", "cuts")]
	[InlineData (typeof (roller_script), "next_scene", "5_Scene", "cuts")]
	[InlineData (typeof (cooking_script), "home_func", "1_Scene", "fst")]
	[InlineData (typeof (cooking_script), "replay_func", "5_Scene", "fst")]
	[InlineData (typeof (cooking_script), "games_func", ITunes, "")]
	[InlineData (typeof (cooking_script), "back_scene", "4_Scene", "drags")]
	[InlineData (typeof (cooking_script), "next_scene", "6_Scene", "drags")]
	[InlineData (typeof (vegs_script), "home_func", "1_Scene", "fst")]
	[InlineData (typeof (vegs_script), "replay_func", "6_Scene", "fst")]
	[InlineData (typeof (vegs_script), "games_func", "https://developer.example/apps", "")]
	[InlineData (typeof (vegs_script), "back_scene", "5_Scene", "drags")]
	[InlineData (typeof (vegs_script), "next_scene", "7_Scene", "drags")]
	[InlineData (typeof (filling_scene), "home_func", "1_Scene", "fst")]
	[InlineData (typeof (filling_scene), "replay_func", "7_Scene", "fst")]
	[InlineData (typeof (filling_scene), "games_func", Apps, "")]
	[InlineData (typeof (filling_scene), "back_scene", "6_Scene", "drags")]
	[InlineData (typeof (filling_scene), "next_scene", "8_Scene", "drags")]
	[InlineData (typeof (eating_script), "home_func", "1_Scene", "fst")]
	[InlineData (typeof (eating_script), "replay_func", "2_Scene", "fst")]
	[InlineData (typeof (eating_script), "games_func", Apps, "")]
	[InlineData (typeof (eating_script), "back_scene", "7_Scene", "fst drags")]
	public void EachSceneButtonLeadsWhereItsScriptSays (Type script, string message, string destination, string cleared) {
		Props ("bowl", "bowel", "plate_onion");
		Program.Button ("button", 0, 0, Engine.Make ("scene", 0, 0, script), message);
		// All three counters are set to 3 first, so a cleared counter reads 0 and an untouched one
		// still reads 3.
		Drag_Latest.counter_objects = collesion_script.counter = GameManager.Instance.fst_Scne = 3;
		Click ("button");
		Assert.Equal (destination, destination.StartsWith ("http") ? Application.openedURL : Engine.Scene);
		// cleared lists the counters a row expects zeroed: fst for fst_Scne, drags for
		// counter_objects, cuts for collesion_script.counter. For example, roller_script
		// back_scene expects only collesion_script.counter at 0 and the other two still at 3.
		Assert.Equal (cleared.Contains ("fst") ? 0 : 3, GameManager.Instance.fst_Scne);
		Assert.Equal (cleared.Contains ("drags") ? 0 : 3, Drag_Latest.counter_objects);
		Assert.Equal (cleared.Contains ("cuts") ? 0 : 3, collesion_script.counter);
	}
}
