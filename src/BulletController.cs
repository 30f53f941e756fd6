/*
 * Steers the object toward the player every frame; Matar swaps it for a new bat at the same spot
 * and sends CuentaAbajo to bat_creator.
 */
using UnityEngine;

public class BulletController : MonoBehaviour {
	public Vector3 direction = new Vector3 (0f, 1f, 0f);
	public float bulletSpeed;
	public Vector3 pl_tracking;
	public Vector3 en_position;
	public GameObject bat;

	public void ShootDirection(Vector3 initialPosition) {
		transform.position = initialPosition;
	}

	public void MoveBullet() {
		transform.Translate (direction * Time.deltaTime * bulletSpeed);

	}

	public void Matar() {
		// Destroy is deferred to the end of the frame, so the later steps still run.
		Destroy (gameObject);
		Vector3 direction;
		Vector3 initialPosition = transform.position;
		direction = new Vector3 (initialPosition.x, transform.position.y);

		Instantiate(bat, transform.position, transform.rotation);

		ShootDirection (direction);

		GameObject.Find ("bat_creator").SendMessage("CuentaAbajo");
	}

	// Use this for initialization
	void Start () {
		bulletSpeed = 0.1f;
	}
	
	// Update is called once per frame
	void Update () {
		pl_tracking = GameObject.FindGameObjectWithTag ("Player").transform.position;
		en_position = transform.position;
		// The direction is not normalized, so speed grows with distance: a player 5 units away at
		// speed 0.1 means 0.5 units per second.
		direction = pl_tracking - en_position;

		MoveBullet ();
	}

}
