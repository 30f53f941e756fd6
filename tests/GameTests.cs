using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scene is static, so every test stays in this one class, which xunit runs in turn.
public class GameTests {
	class Receiver : MonoBehaviour {
		public int damage;

		void ApplyDamage (int amount) {
			damage += amount;
		}
	}

	static GameObject Body (string name, string tag) {
		GameObject body = new GameObject (name);
		body.tag = tag;
		body.AddComponent<CircleCollider2D> ();
		return body;
	}

	static void OpenSceneOne () {
		Program.Open ();
		// Any key makes the title load scene_one at the end of this frame, and its objects get
		// Start on the next step.
		Engine.Step ("x");
	}

	static int Count (string name) {
		return Engine.Active ().Count (g => g.name == name);
	}

	static float Gap (GameObject player) {
		// Squared, as the touch distance is 1.
		return Engine.Active ().Where (g => g.name == "bat").Min (g => {
			Vector3 d = g.transform.position - player.transform.position;
			return d.x * d.x + d.y * d.y;
		});
	}

	[Fact]
	public void LifeBarFillsAFifthPerCallUpToFull () {
		LifeBarController bar = new GameObject ("bar").AddComponent<LifeBarController> ();
		bar.fillbar = new GameObject ("fill").AddComponent<Image> ();
		// Each call should add a fifth, and the sixth call should stay at full.
		foreach (float fill in new[] { 0.2f, 0.4f, 0.6f, 0.8f, 1f, 1f }) {
			bar.LoadSpecialBar ();
			Assert.Equal (fill, bar.fillbar.fillAmount, 4);
		}
	}

	[Fact]
	public void BulletHitDamagesOnlyTheCapitalEnemyTag () {
		Receiver capital = null, lower = null;
		Engine.Load (() => {
			// All three bodies sit at the origin, so on the first step the shot overlaps both
			// receivers at once.
			Body ("shot", "Untagged").AddComponent<BulletHit> ();
			capital = Body ("capital", "Enemy").AddComponent<Receiver> ();
			lower = Body ("lower", "enemy").AddComponent<Receiver> ();
		});
		Engine.Step ();
		Assert.Equal (10, capital.damage);
		Assert.Equal (0, lower.damage);
	}

	[Fact]
	public void KillzoneRemovesTheEnemyThatEnters () {
		Engine.Load (() => {
			GameObject zone = Body ("zone", "Untagged");
			zone.GetComponent<Collider2D> ().isTrigger = true;
			zone.AddComponent<enemy_killzone> ();
			// The untagged rock overlaps the zone from the first step, and the zone must stay in
			// place.
			Body ("rock", "Untagged");
		});
		Engine.Step ();
		Assert.NotNull (GameObject.Find ("zone"));
		// Added to the live scene, so it first overlaps the zone on the next step, when the enter
		// message fires.
		Body ("bat", "enemy");
		Engine.Step ();
		Assert.NotNull (GameObject.Find ("zone"));
		Assert.Null (GameObject.Find ("bat"));
	}

	[Fact]
	public void TitleOpensSceneOneOnAnyKey () {
		Program.Open ();
		Engine.Step ();
		Assert.NotNull (GameObject.Find ("title"));
		Engine.Step ("x");
		Assert.Null (GameObject.Find ("title"));
		Assert.NotNull (GameObject.Find ("player"));
	}

	[Fact]
	public void PlayerMovesThreeUnitsASecond () {
		OpenSceneOne ();
		Transform player = GameObject.Find ("player").transform;
		for (int frame = 0; frame < 10; frame++) {
			Engine.Step ("right");
		}
		// Ten frames of 0.1 s at 3 units a second move the player 3 units.
		Assert.Equal (3f, player.position.x, 3);
		for (int frame = 0; frame < 10; frame++) {
			Engine.Step ("left");
		}
		Assert.Equal (0f, player.position.x, 3);
	}

	[Fact]
	public void MissileKillsBatsAndScores () {
		OpenSceneOne ();
		Engine.Step ("x");
		Assert.Equal (0, Count ("missile"));
		Engine.Step ("space");
		Transform missile = GameObject.Find ("missile").transform;
		// The player stands at y -4. The missile climbs 0.5 a frame, which is bulletSpeed 5 times
		// deltaTime 0.1.
		Assert.Equal (-3f, missile.position.y);
		Engine.Step ();
		Assert.Equal (-2.5f, missile.position.y, 3);
		Text counter = GameObject.Find ("ContadorText").GetComponent<Text> ();
		// Stops after 30 frames, so a miss fails the assert below and does not loop forever.
		for (int frame = 0; counter.text == "0" && frame < 30; frame++) {
			Engine.Step ();
		}
		int hits = int.Parse (counter.text);
		Assert.True (hits > 0);
		Assert.Equal (hits, Count ("dead_bat"));
		Assert.Equal (4 - hits, Count ("bat"));
		Assert.Equal (0, Count ("missile"));
		Engine.Step ();
		// The creator adds one bat per step, so one more step brings the count up by one.
		Assert.Equal (5 - hits, Count ("bat"));
	}

	[Fact]
	public void BatCreatorKeepsFourBatsAndTurnsPastEight () {
		OpenSceneOne ();
		Transform creator = GameObject.Find ("bat_creator").transform;
		for (int frame = 1; frame <= 30; frame++) {
			Engine.Step ();
			Assert.Equal (Math.Min (frame, 4), Count ("bat"));
			// The creator moves 0.3 a frame and reaches 8.7 after frame 29. On frame 30 it comes
			// back to 8.4.
			Assert.Equal (frame < 30 ? 0.3f * frame : 8.4f, creator.position.x, 3);
		}
	}

	[Fact]
	public void BatsCloseInAndTheFirstTouchEndsTheGame () {
		OpenSceneOne ();
		Engine.Step ();
		GameObject player = GameObject.Find ("player");
		GameObject panel = player.GetComponent<CharacterShoot> ().gameOver.gameObject;
		float gap = Gap (player);
		while (!panel.activeSelf) {
			Assert.True (gap >= 1f);
			Engine.Step ();
			Assert.True (Gap (player) < gap);
			gap = Gap (player);
		}
		Assert.True (gap < 1f);
	}
}
