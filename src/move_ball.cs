using UnityEngine;

/// <summary>
/// The game mode chosen in the menus. Static, so it outlives the reload of scene 0.
/// </summary>
[System.Serializable]
public class move_ball : MonoBehaviour {

	static public Game_status GameStatus;
	static public bool is_timebase_game;
	static public string gameType;
}
