// The host's part, standing in for the engine's scene and its physics contacts: lays out the level
// that the scripts look up, calls their Start, then plays one frame per line of standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Level {
	public static readonly string[] pills = { "Black-Pill1", "Black-Pill2", "Black-Pill3", "Black-Pill4",
		"Red-Pill1", "Red-Pill2", "Red-Pill3", "Red-Pill4", "Blue-Pill", "Yellow-Pill" };
	public GameObject cam;
	public GameObject player;
	public GameObject[] black = new GameObject[7];
	public GameObject[] red = new GameObject[6];
	public AudioSource[] sources;

	//Replaces any earlier level, as loading a scene does, and starts every script once
	public Level () {
		GameObject.scene.Clear ();
		//Sources 0 to 2 music, 3 pickup, 3 to 6 jump, 7 running, 8 game over, 9 fanfare
		cam = new GameObject ("Main Camera");
		for (int i = 0; i < 10; i++)
			cam.AddComponent<AudioSource> ();
		sources = cam.GetComponents<AudioSource> ();
		for (int i = 0; i < 7; i++)
			black[i] = Sprite ("bPlatform" + (i + 1));
		for (int i = 0; i < 6; i++)
			red[i] = Sprite ("rPlatform" + (i + 1));
		Add<AllOff> (cam);
		foreach (string pill in pills)
			Add<GotIt> (Sprite (pill));
		player = Sprite ("Running-Man");
		player.AddComponent<Animator> ();
		player.AddComponent<Rigidbody2D> ();
		Add<Moveit> (player);
		Add<Jump> (player);
		Add<Fall> (player);
		new GameObject ("gameover").AddComponent<Renderer> ().enabled = false;
		new GameObject ("You Win!").AddComponent<Renderer> ().enabled = false;
		Add<Winner> (Sprite ("Goal"));
		foreach (GameObject go in GameObject.scene.ToArray ())
			go.SendMessage ("Start");
	}

	static GameObject Sprite (string name) {
		GameObject go = new GameObject (name);
		go.AddComponent<Renderer> ();
		go.AddComponent<Collider2D> ();
		return go;
	}

	//Adds a script and fills its fields as the inspector would
	void Add<T> (GameObject go) where T : MonoBehaviour, new () {
		T script = go.AddComponent<T> ();
		foreach (FieldInfo field in typeof (T).GetFields ()) {
			if (field.Name == "cam")
				field.SetValue (script, cam);
			else if (field.Name.StartsWith ("bPlatform") || field.Name.StartsWith ("rPlatform"))
				field.SetValue (script, GameObject.Find (field.Name));
		}
	}

	//Plays one frame: left, right and jump hold keys, y N sets the player's height, touch NAME
	//makes the player enter that object's trigger
	public string Frame (string line) {
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float horizontal = 0, jump = 0, y = 0;
		float? height = null;
		GameObject other = null;
		for (int i = 0; i < words.Length; i++) {
			string next = i + 1 < words.Length ? words[i + 1] : "";
			switch (words[i]) {
			case "left": horizontal = -1; break;
			case "right": horizontal = 1; break;
			case "jump": jump = 1; break;
			case "y":
				if (!float.TryParse (next, NumberStyles.Float, CultureInfo.InvariantCulture, out y))
					return "y takes a number";
				height = y;
				i++;
				break;
			case "touch":
				other = GameObject.Find (next);
				if (other == null)
					return "no " + next + " in the level";
				i++;
				break;
			default: return "unknown word " + words[i];
			}
		}
		Input.axes["Horizontal"] = horizontal;
		Input.axes["Jump"] = jump;
		if (height != null)
			player.transform.position = new Vector3 (player.transform.position.x, y, 0);
		foreach (AudioSource source in sources)
			source.isPlaying = false;
		player.rigidbody2D.force = new Vector2 ();
		//Both sides of a contact get the trigger, then every script its Update
		if (other != null) {
			other.SendMessage ("OnTriggerEnter2D", player.collider2D);
			player.SendMessage ("OnTriggerEnter2D", other.collider2D);
		}
		foreach (GameObject go in GameObject.scene.ToArray ())
			go.SendMessage ("Update");
		return Show ();
	}

	//What a player would see and hear
	public string Show () {
		Transform t = player.transform;
		IEnumerable<GameObject> platforms = black.Concat (red);
		return string.Format (CultureInfo.InvariantCulture,
			"x {0:0.00} facing {1}, Speed {2:0.00}, force ({3}, {4})\nplayed: {5}; volumes {6} {7} {8}\n" +
			"shown: {9}\nsolid: {10}\npills left: {11}\ngameover {12}, You Win! {13}",
			t.position.x, t.localScale.x < 0 ? "right" : "left", player.GetComponent<Animator> ().GetFloat ("Speed"),
			player.rigidbody2D.force.x, player.rigidbody2D.force.y,
			List (Enumerable.Range (0, 10).Where (i => sources[i].isPlaying)),
			sources[0].volume, sources[1].volume, sources[2].volume,
			List (platforms.Where (p => p.renderer.enabled).Select (p => p.name)),
			List (platforms.Where (p => p.collider2D.enabled).Select (p => p.name)),
			List (pills.Where (p => GameObject.Find (p) != null)),
			GameObject.Find ("gameover").renderer.enabled ? "shown" : "hidden",
			GameObject.Find ("You Win!").renderer.enabled ? "shown" : "hidden");
	}

	static string List<T> (IEnumerable<T> items) {
		string list = string.Join (" ", items);
		return list == "" ? "none" : list;
	}

	static void Main () {
		Level level = new Level ();
		Console.WriteLine (level.Show ());
		string line;
		while ((line = Console.ReadLine ()) != null)
			Console.WriteLine ("> " + line + "\n" + level.Frame (line));
	}
}
