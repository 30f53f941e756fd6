using UnityEngine;

public class en_creator : MonoBehaviour {
	public float en_speed;
	public float rounded_x;

	// Use this for initialization
	void Start () {
		en_speed = 3f;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (new Vector3 (en_speed, 0) * Time.deltaTime);
		rounded_x = Mathf.RoundToInt(transform.position.x);

		// Reverses when rounded x passes 8 heading out, so the turn happens beyond x 8.5.
		if (Mathf.Abs(rounded_x) > 8f && rounded_x * en_speed > 0f) {
			en_speed = en_speed * -1;
		}
	}
}
