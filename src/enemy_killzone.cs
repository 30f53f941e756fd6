using UnityEngine;

public class enemy_killzone : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}

	void OnTriggerEnter2D (Collider2D coll){
		if (coll.gameObject.tag == "enemy") {
			Destroy(coll.gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
