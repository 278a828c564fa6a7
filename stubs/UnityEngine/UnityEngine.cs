// Stand-in for the Unity engine: only the members that the scripts in src/ and the example call.
// It draws, sounds and simulates nothing; it keeps what the scripts set, for the host to show.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
	public class GameObject {
		//The loaded scene: every object made and not destroyed
		public static List<GameObject> scene = new List<GameObject> ();
		public string name;
		public Transform transform = new Transform ();
		private List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			scene.Add (this);
		}

		public static GameObject Find (string name) {
			return scene.Find (go => go.name == name);
		}

		public T AddComponent<T> () where T : Component, new () {
			T component = new T ();
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : Component {
			return GetComponents<T> ().FirstOrDefault ();
		}

		public T[] GetComponents<T> () where T : Component {
			return components.OfType<T> ().ToArray ();
		}

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public Rigidbody2D rigidbody2D { get { return GetComponent<Rigidbody2D> (); } }

		//Calls the method, private or not, on every component that has it
		public void SendMessage (string methodName, object value = null) {
			foreach (Component component in components) {
				MethodInfo method = component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
					method.Invoke (component, method.GetParameters ().Length == 0 ? null : new object[] { value });
			}
		}
	}

	public class Component {
		public GameObject gameObject;
		public Transform transform { get { return gameObject.transform; } }
		public Rigidbody2D rigidbody2D { get { return gameObject.rigidbody2D; } }

		public T GetComponent<T> () where T : Component {
			return gameObject.GetComponent<T> ();
		}

		//Takes the object out of the scene, so Find no longer returns it
		public static void Destroy (GameObject obj) {
			GameObject.scene.Remove (obj);
		}
	}

	public class MonoBehaviour : Component {}

	public class Renderer : Component {
		public bool enabled = true;
	}

	public class Collider2D : Component {
		public bool enabled = true;
	}

	public class AudioSource : Component {
		private float level = 1;
		//Set by Play; sounds have no length here, so the host clears it after each frame
		public bool isPlaying;

		public float volume {
			get { return level; }
			set { level = Math.Clamp (value, 0, 1); }
		}

		public void Play () {
			isPlaying = true;
		}
	}

	public class Rigidbody2D : Component {
		//Force given since the host's last physics step
		public Vector2 force;

		public void AddForce (Vector2 force) {
			this.force = new Vector2 (this.force.x + force.x, this.force.y + force.y);
		}
	}

	public class Animator : Component {
		private Dictionary<string, float> floats = new Dictionary<string, float> ();

		public void SetFloat (string name, float value) {
			floats[name] = value;
		}

		public float GetFloat (string name) {
			return floats.GetValueOrDefault (name);
		}
	}

	public class Transform {
		public Vector3 position;
		public Vector3 localScale = new Vector3 (1, 1, 1);

		public void Translate (float x, float y, float z) {
			position = new Vector3 (position.x + x, position.y + y, position.z + z);
		}
	}

	public struct Vector2 {
		public float x, y;

		public Vector2 (float x, float y) {
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	//The keyboard's stand-in: the host sets each axis for the frame
	public static class Input {
		public static Dictionary<string, float> axes = new Dictionary<string, float> ();

		public static float GetAxis (string axisName) {
			return axes.GetValueOrDefault (axisName);
		}

		public static float GetAxisRaw (string axisName) {
			return axes.GetValueOrDefault (axisName);
		}
	}

	public static class Time {
		public static float deltaTime = 0.02f;
	}

	public static class Mathf {
		public static float Abs (float f) {
			return Math.Abs (f);
		}
	}

	public static class Random {
		private static System.Random random = new System.Random ();

		//Upper bound excluded
		public static int Range (int min, int max) {
			return random.Next (min, max);
		}
	}

	public static class Debug {
		//The engine's log, not the game screen
		public static void Log (object message) {
			Console.Error.WriteLine (message);
		}
	}
}
