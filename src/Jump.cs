using UnityEngine;

public class Jump : MonoBehaviour {
	public float height = 300;
	private bool isjumping;
	public GameObject cam;
	private AudioSource[] sounds;

	void Start(){
		sounds = cam.GetComponents <AudioSource>();
	}

	//Checks if the character landed somewhere
	void OnTriggerEnter2D (Collider2D other){
		// Any trigger contact, not only ground, resets the jump, so touching a pill mid-air allows
		// another jump.
		isjumping = false;
	}
	
	// Update is called once per frame
	void Update () {
		//If the character pressed space and isn't already in the air, jump
		if(!isjumping && (Input.GetAxis("Jump") != 0)) {
			//Have to enable fancy force control to add vertical position
			rigidbody2D.AddForce(new Vector2(0,height));
			// Set before the sound so holding the key cannot add force again until a trigger is
			// entered.
			isjumping = true;
			//Plays a random noise each time you jump
			sounds [Random.Range(3,7)].Play ();
		}
	}
}
