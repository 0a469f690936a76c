using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Entry screen: play_act starts the game at 2_Scene and more_games_act opens the store page.
/// </summary>
public class Main_script : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void play_act(){
		SceneManager.LoadScene("2_Scene");

	}
	void more_games_act(){

		Application.OpenURL("https://store.example/developer/sample-studio");


	}
}
