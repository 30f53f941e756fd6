/*
 * Keeps spawning bats at this object's position while enemy_count is under 10; CuentaAbajo lowers
 * the count so a replacement appears next frame.
 */
using UnityEngine;

public class EnemyShoot : MonoBehaviour {
	public GameObject bat;
	public int enemy_count;

	void Shoot() {
		GameObject newObject;
		BulletController bulletController;

		Vector3 direction;
		Vector3 initialPosition = transform.position;
		direction = new Vector3 (initialPosition.x, transform.position.y);

		newObject = Instantiate(bat);

		bulletController = newObject.GetComponent<BulletController>();
		bulletController.ShootDirection (direction);
	}

	public void CuentaAbajo() {
		enemy_count--;
	}

	// Use this for initialization
	void Start () {
		enemy_count = 6;
	}
	
	// Update is called once per frame
	void Update () {
		// Starting at 6, one bat spawns per frame for four frames until the count reaches 10.
		if (enemy_count < 10) {
			Shoot ();
			enemy_count++;
		}
	}

}
