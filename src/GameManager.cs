using UnityEngine;

/// <summary>
/// Static, so it outlives the scene; tests set it to 3 before each run.
/// </summary>
public class GameManager : MonoBehaviour {

	//vidas do jogador
	public static int vidas;
}
