using UnityEngine;
using UnityEngine.UI;

// The start: builds the scenes in code, where the engine would load scene files, then plays one frame
// per line of standard input (the keys held in it) and prints each.
public static class Program {
	public static void Main () {
		Open ();
		string line;
		for (int frame = 1; (line = Console.ReadLine ()) != null; frame++) {
			Engine.Step (line.Split (' ', StringSplitOptions.RemoveEmptyEntries));
			GameObject counter = GameObject.Find ("ContadorText");
			Console.WriteLine ("{0}: {1} | counter {2} | game over {3}", frame,
				string.Join (", ", Engine.Active ().Select (g => $"{g.name} ({g.transform.position.x:0.00}, {g.transform.position.y:0.00})")),
				counter?.GetComponent<Text> ().text ?? "-", GameObject.Find ("GameOver") != null);
		}
	}

	// Opens the title scene and registers scene_one for LoadScene.
	public static void Open () {
		Engine.scenes["scene_one"] = SceneOne;
		Engine.Load (() => new GameObject ("title").AddComponent<Level1> ());
	}

	static GameObject Prefab (string name) {
		GameObject prefab = new GameObject (name);
		Engine.scene.Remove (prefab);
		return prefab;
	}

	static void SceneOne () {
		new GameObject ("ContadorText").AddComponent<Text> ().text = "0";
		GameObject gameOver = new GameObject ("GameOver");
		RectTransform panel = gameOver.AddComponent<RectTransform> ();
		gameOver.SetActive (false);

		// What a killed bat leaves in its place; its art is a blank placeholder.
		GameObject deadBat = Prefab ("dead_bat");
		GameObject bat = Prefab ("bat");
		bat.tag = "enemy";
		bat.AddComponent<CircleCollider2D> ();
		bat.AddComponent<BulletController> ().bat = deadBat;
		GameObject missile = Prefab ("missile");
		missile.AddComponent<CircleCollider2D> ();
		missile.AddComponent<MissileController> ().bulletSpeed = 5f;
		missile.AddComponent<MissileHit> ();

		GameObject player = new GameObject ("player");
		player.tag = "Player";
		player.transform.position = new Vector3 (0f, -4f);
		player.AddComponent<CircleCollider2D> ();
		player.AddComponent<pl_movement> ();
		CharacterShoot shoot = player.AddComponent<CharacterShoot> ();
		shoot.bulletPrefabs = new GameObject[] { missile };
		shoot.initialPositionBullet = -1f;
		shoot.gameOver = panel;

		GameObject creator = new GameObject ("bat_creator");
		creator.transform.position = new Vector3 (0f, 4f);
		creator.AddComponent<EnemyShoot> ().bat = bat;
		creator.AddComponent<en_creator> ();
	}
}
