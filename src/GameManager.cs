using UnityEngine;

/// <summary>
/// Values shared by every scene: the press position and sorting order saved by Drag and
/// Drag_Latest, and fst_Scne, which the scene scripts clear. One instance, made the first time
/// Instance is read, lasts the whole run.
/// </summary>
public class GameManager {

	static GameManager instance;

	public Vector3 is_old_position;
	public int is_old_layer;
	public int fst_Scne;

	public static GameManager Instance {
		get {
			if (instance == null) {
				instance = new GameManager ();
			}
			return instance;
		}
	}
}
