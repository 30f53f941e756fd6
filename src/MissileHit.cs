/*
 * Logs a message when its object collides with something tagged enemy.
 */
using UnityEngine;

public class MissileHit : MonoBehaviour {
	public int c_var;

	void Start() {
		c_var = 0;
	}

	void Update() {
	}

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "enemy") {
			Debug.Log ("colisiona");
		}
	}
}
