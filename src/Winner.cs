using UnityEngine;

public class Winner : MonoBehaviour {
	public GameObject cam;
	public GameObject win;
	private AudioSource[] sounds;
	//boolean is used so the ending sounds don't replay
	private bool isPlaying;

	// Use this for initialization
	void Start () {
		win = GameObject.Find ("You Win!");
		isPlaying = false;
		sounds = cam.GetComponents <AudioSource>();
	}
	
	// Update is called once per frame
	void Update () {
	}

	//If you got to the end of the level, mute all music, play victory fanfare and YOU WIN! appears
	void OnTriggerEnter2D(Collider2D other){
		// isPlaying latches so repeated triggers don't restart the fanfare.
		if(!isPlaying){
			// Mutes the three music layers set by GotIt; needs at least ten AudioSources for index
			// 9.
			sounds [0].volume = 0;
			sounds [1].volume = 0;
			sounds [2].volume = 0;
			sounds [9].Play ();
			
			win.renderer.enabled = true;
			isPlaying = true;
		}
	}
}
