using UnityEngine;

public class Moveit : MonoBehaviour {
	public float speed = 5.0f;
	public int health = 1;
	private Animator anime;
	private bool faceRight = false;
	public GameObject cam;
	private AudioSource[] sounds;

	void Start(){
		//Below statement used to update animator on character
		anime = GetComponent<Animator>();
		sounds = cam.GetComponents <AudioSource>();
	}

	void Update() {
		//Play the running noise while running, regardless of jumping or not, without restarting it
		if (Input.GetAxisRaw ("Horizontal") != 0 && !sounds [7].isPlaying) sounds [7].Play ();
		// Raw axis gives -1, 0 or 1; at speed 5 and 0.02s frames that is 0.1 units per frame.
		float move = Input.GetAxisRaw ("Horizontal") * (speed * Time.deltaTime);
		//Updates the animator to see if the character moved relevant of direction
		anime.SetFloat ("Speed", Mathf.Abs (move));

		//Statemente moves and flips the character
		transform.Translate(move, 0.0f, 0.0f);
		// Flip only on nonzero input so standing still keeps the last facing.
		if (move < 0 && faceRight) Flip ();
		else if (move > 0 && !faceRight) Flip ();
	}
	
	void Flip () {
		faceRight = !faceRight;
		Vector3 myScale = transform.localScale;
		//Changes scale in x to -1 so the character looks at the correct direction
		myScale.x *= -1;
		transform.localScale = myScale;
	}
}
