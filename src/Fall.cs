using UnityEngine;

//If you fall off the platform, a game over image appears
public class Fall : MonoBehaviour {
	public GameObject cam;
	public GameObject end;
	private AudioSource[] sounds;
	//boolean is playing is used so the effects don't repeatedly make noise
	private bool isPlaying;

	// Use this for initialization
	void Start () {
		// Overwrites any inspector value; needs an object named exactly "gameover" in the scene.
		end = GameObject.Find ("gameover");
		isPlaying = false;
		sounds = cam.GetComponents <AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
		Debug.Log (transform.position.y);
		// Threshold is in world units; isPlaying latches so sound and image fire only once per
		// run.
		if (transform.position.y < -8 && !isPlaying) {
			// Needs at least nine AudioSources on cam.
			sounds[8].Play ();
			end.renderer.enabled = true;
			isPlaying = true;
		}
	}
}
