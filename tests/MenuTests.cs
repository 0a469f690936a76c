using UnityEngine;
using Xunit;

public class MenuTests : Host {

	// Play loads 2_Scene, More games opens the store, the Play button rocks to -30 and back.
	[Fact]
	public void PlayLoadsTheFirstStepAndMoreGamesOpensTheStore () {
		GameObject menu = Program.Menu ();
		Program.Button ("btn_more", 2, -1, menu, "more_games_act");
		Engine.Frame (Engine.Step);
		Engine.Run (1);
		Assert.Equal (-30, At ("btn_play").eulerAngles.z, 2);
		Engine.Run (1);
		Assert.Equal (0, At ("btn_play").eulerAngles.z, 2);
		Click ("btn_more");
		Assert.Equal ("https://store.example/developer/sample-studio", Application.openedURL);
		Click ("btn_play");
		Assert.Equal ("2_Scene", Engine.Scene);
		Assert.False (menu);
	}

	// The music object and its sound outlive a scene load; the rest of the scene does not.
	[Fact]
	public void MusicCarriesOnAcrossASceneLoad () {
		GameObject music = Engine.Make ("music", 0, 0, typeof (AudioSource), typeof (BgSoundScript));
		music.GetComponent<AudioSource> ().Play ();
		GameObject menu = Program.Menu ();
		Click ("btn_play");
		Assert.Equal ("2_Scene", Engine.Scene);
		Assert.True (music && music.GetComponent<AudioSource> ().isPlaying);
		Assert.False (menu);
		Assert.Null (GameObject.Find ("btn_play"));
	}
}
