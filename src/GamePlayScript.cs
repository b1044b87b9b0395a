using UnityEngine;

/// <summary>
/// The game's state, read by the enemies.
/// </summary>
public class GamePlayScript : MonoBehaviour {

	public static bool IsGameStarted;
	public static bool IsGameFailed;
	public static bool IsGameCompleted;
	public static bool IsGamePaused;
}
