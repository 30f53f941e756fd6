/*
 * Moves a player projectile along direction each frame; on hitting an enemy-tagged object it sends
 * Matar, adds one to the on-screen counter and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class MissileController : MonoBehaviour {

	public Vector3 direction = new Vector3 (0f, 1f, 0f);
	public float bulletSpeed;
	public Text contador;

	private CircleCollider2D myCollider;

	public void ShootDirection(Vector3 initialPosition) {
		transform.position = initialPosition;
	}

	public void MoveBullet() {
		transform.Translate (direction * Time.deltaTime * bulletSpeed);
	}

	void OnCollisionEnter2D(Collision2D coll) {
		if (coll.gameObject.tag == "enemy") {
			coll.gameObject.SendMessage("Matar");
			// Throws if the text is not an integer; "3" becomes "4".
			int num = int.Parse(contador.text);
			num ++;
			contador.text = num.ToString();
			Destroy (gameObject);
		}
	}

	void Awake () {
		myCollider = gameObject.GetComponent<CircleCollider2D>();
		// Awake runs inside Instantiate, so the counter is found before any collision.
		GameObject myContador = GameObject.Find ("ContadorText");
		contador = myContador.GetComponent<Text> ();
	}

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		MoveBullet ();
	}
}
