using UnityEngine;

public class pl_movement : MonoBehaviour {
	float pl_speed;

	// Use this for initialization
	void Start () {
		pl_speed = 3f;
	}
	
	// Update is called once per frame
	void Update () {
			var movement = Input.GetAxis ("Horizontal");
			// Axis -1..1 times speed 3: at most 3 units per second.
			transform.Translate (new Vector3 (movement, 0) * Time.deltaTime * pl_speed);

	}
}
