/*
 * Sends ApplyDamage with 10 to whatever it hits that is tagged exactly Enemy.
 */
using UnityEngine;

public class BulletHit : MonoBehaviour {
	public int control_var;

	void Start() {
		control_var = 0;
	}

	void Update() {
	}

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "Enemy") {
			coll.gameObject.SendMessage("ApplyDamage", 10);
		}
	}
}
