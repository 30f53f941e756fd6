// Stand-in for the Unity engine, which no registry here serves: it draws nothing. It holds only the
// members that src/ and the start call, keeps one scene of objects and steps it a frame at a time.
using System.Reflection;

namespace UnityEngine {
	public struct Vector3 {
		public float x, y, z;
		public Vector3 (float x, float y, float z = 0f) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 operator + (Vector3 a, Vector3 b) { return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator - (Vector3 a, Vector3 b) { return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator * (Vector3 a, float d) { return new Vector3 (a.x * d, a.y * d, a.z * d); }
	}

	public struct Quaternion {}

	public class Object {
		public static GameObject Instantiate (GameObject original) {
			return Instantiate (original, original.transform.position, original.transform.rotation);
		}

		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation) {
			GameObject copy = new GameObject (original.name);
			copy.tag = original.tag;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (Component c in original.components) {
				// Reference fields are copied as they are, so the copy shares every object they
				// point at; Unity's Instantiate instead repoints references to parts of the copied
				// object at the copy.
				Component clone = (Component) c.MemberwiseClone ();
				clone.gameObject = copy;
				copy.components.Add (clone);
			}
			copy.SendMessage ("Awake");
			return copy;
		}

		public static void Destroy (GameObject obj) {
			Engine.destroyed.Add (obj);
		}
	}

	public class Component : Object {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component {}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation;

		public void Translate (Vector3 translation) {
			position = position + translation;
		}
	}

	public class RectTransform : Transform {}

	public class Collider2D : Component {
		public bool isTrigger;
	}

	public class CircleCollider2D : Collider2D {}

	public class Collision2D {
		public GameObject gameObject;
	}

	public class GameObject : Object {
		public string name;
		public string tag = "Untagged";
		public bool activeSelf = true;
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();
		internal bool started;

		public GameObject (string name) {
			this.name = name;
			transform.gameObject = this;
			Engine.scene.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		/// <summary>
		/// The transform is not kept in components, so GetComponent&lt;Transform&gt; gives null in
		/// this stub, unlike Unity, which returns the object's transform.
		/// </summary>
		public T GetComponent<T> () {
			return components.OfType<T> ().FirstOrDefault ();
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		// Calls the method of that name, private ones too, on each component that has it.
		public void SendMessage (string methodName, params object[] value) {
			foreach (Component c in components.ToList ()) {
				c.GetType ().GetMethod (methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke (c, value);
			}
		}

		public static GameObject Find (string name) {
			return Engine.Active ().FirstOrDefault (g => g.name == name);
		}

		public static GameObject FindGameObjectWithTag (string tag) {
			return Engine.Active ().FirstOrDefault (g => g.tag == tag);
		}
	}

	// The stand-in's own frame loop: what the engine does between the scripts' calls.
	public static class Engine {
		public static List<GameObject> scene = new List<GameObject> ();
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action> ();
		internal static HashSet<GameObject> destroyed = new HashSet<GameObject> ();
		internal static string sceneToLoad;
		static HashSet<(Collider2D, Collider2D)> touching = new ();

		public static List<GameObject> Active () {
			return scene.Where (g => g.activeSelf).ToList ();
		}

		// Empties the scene and lets build fill it anew.
		public static void Load (Action build) {
			scene.Clear ();
			sceneToLoad = null;
			build ();
		}

		// One frame with these keys held: Start, Update, contacts, then Destroy and LoadScene take effect.
		public static void Step (params string[] keys) {
			Input.keys = keys;
			List<GameObject> objects = Active ();
			foreach (GameObject g in objects.Where (g => !g.started)) {
				g.started = true;
				g.SendMessage ("Start");
			}
			foreach (GameObject g in objects) {
				g.SendMessage ("Update");
			}
			Contacts ();
			scene.RemoveAll (destroyed.Contains);
			destroyed.Clear ();
			if (sceneToLoad != null) {
				Load (scenes[sceneToLoad]);
			}
		}

		// Each collider is a circle of radius 0.5; a pair that begins to overlap meets once.
		static void Contacts () {
			List<Collider2D> colliders = Active ().Select (g => g.GetComponent<Collider2D> ()).Where (c => c != null).ToList ();
			HashSet<(Collider2D, Collider2D)> now = new ();
			for (int i = 0; i < colliders.Count; i++) {
				for (int j = i + 1; j < colliders.Count; j++) {
					Vector3 d = colliders[i].transform.position - colliders[j].transform.position;
					if (d.x * d.x + d.y * d.y < 1f) {
						now.Add ((colliders[i], colliders[j]));
					}
				}
			}
			foreach ((Collider2D a, Collider2D b) in now.Except (touching)) {
				if (a.isTrigger || b.isTrigger) {
					a.gameObject.SendMessage ("OnTriggerEnter2D", b);
					b.gameObject.SendMessage ("OnTriggerEnter2D", a);
				} else {
					a.gameObject.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = b.gameObject });
					b.gameObject.SendMessage ("OnCollisionEnter2D", new Collision2D { gameObject = a.gameObject });
				}
			}
			touching = now;
		}
	}

	public static class Time {
		/// <summary>
		/// Fixed at a tenth of a second here, where Unity reports the measured length of the last
		/// frame.
		/// </summary>
		public static float deltaTime = 0.1f;
	}

	public static class Input {
		internal static string[] keys = new string[0];

		public static bool anyKey { get { return keys.Length > 0; } }

		/// <summary>
		/// True on every frame the key is held in this stub, where Unity gives true only on the
		/// frame the key goes down.
		/// </summary>
		public static bool GetKeyDown (string name) {
			return keys.Contains (name);
		}

		/// <summary>
		/// The axis name is ignored and the value jumps straight to 1 or -1, where Unity's keyboard
		/// axes ramp toward it over several frames.
		/// </summary>
		public static float GetAxis (string axisName) {
			return keys.Contains ("right") ? 1f : keys.Contains ("left") ? -1f : 0f;
		}
	}

	public static class Mathf {
		public static int RoundToInt (float f) {
			return (int) Math.Round (f);
		}

		public static float Abs (float f) {
			return Math.Abs (f);
		}
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}
}

namespace UnityEngine.UI {
	public class Text : Component {
		public string text;
	}

	public class Image : Component {
		float fill;
		public float fillAmount { get { return fill; } set { fill = Math.Clamp (value, 0f, 1f); } }
	}
}

namespace UnityEngine.SceneManagement {
	public static class SceneManager {
		public static void LoadScene (string sceneName) {
			Engine.sceneToLoad = sceneName;
		}
	}
}
