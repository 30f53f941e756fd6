/*
 * Fires bulletPrefabs[0] on each space press, starting below the player by initialPositionBullet,
 * and shows the gameOver panel when an enemy-tagged object hits the player.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterShoot : MonoBehaviour {
	public enum BulletType {ACORN};
	public GameObject[] bulletPrefabs;

	public float initialPositionBullet;
	public RectTransform gameOver;

	void Shoot() {
		GameObject newObject;
		MissileController missileController;
		Vector3 direction;
		Vector3 initialPosition = transform.position;
		// Z is set to 0, so with an offset of 0.5 and the player at (2,3) the shot starts at
		// (2,2.5).
		direction = new Vector3 (initialPosition.x, transform.position.y - initialPositionBullet);

		newObject = Instantiate(bulletPrefabs[0]);

		missileController = newObject.GetComponent<MissileController>();
		missileController.ShootDirection (direction);
	}
	
	void OnCollisionEnter2D(Collision2D coll) {

		if (coll.gameObject.tag == "enemy") {
			Debug.Log ("Muere");
			gameOver.gameObject.SetActive(true);
		}
	}
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if (Input.GetKeyDown("space")) {
			Shoot ();
		}
	}
}
