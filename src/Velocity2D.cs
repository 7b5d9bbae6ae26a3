using UnityEngine;

public class Velocity2D : MonoBehaviour {

	//espaço do movimento
	public Space space;
	//velocidade por segundo
	public Vector3 velocity;
	//graus por segundo
	public float angularVelocity;

	/// <summary>
	/// Moves scale with deltaTime: a velocity.x of 3 over a 0.1 frame moves 0.3.
	/// </summary>
	void Update () {
		transform.Translate (velocity.x * Time.deltaTime, velocity.y * Time.deltaTime, 0, space);
		transform.Rotate (0, 0, angularVelocity * Time.deltaTime);
	}
}
