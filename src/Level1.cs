using UnityEngine;
using UnityEngine.SceneManagement;

public class Level1 : MonoBehaviour {
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Any key or mouse button loads scene_one by name.
		if ( Input.anyKey) {
			SceneManager.LoadScene("scene_one");
		}
	}
}
