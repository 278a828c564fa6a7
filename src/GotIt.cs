/*
 * Handles a pill's pickup. When any collider enters the pill's trigger, the pill works out which
 * pill it is by comparing its own GameObject with named scene objects. It then switches the active
 * platform set and the music mix, and finally destroys itself. The red and black choices exclude
 * each other: each one shows its own set and hides the other set. Blue and yellow pills are
 * recognised but only get destroyed.
 */
using UnityEngine;

//Controls the power-up pills
public class GotIt : MonoBehaviour {
	public GameObject bPlatform1;
	public GameObject bPlatform2;
	public GameObject bPlatform3;
	public GameObject bPlatform4;
	public GameObject bPlatform5;
	public GameObject bPlatform6;
	public GameObject bPlatform7;
	public GameObject rPlatform1;
	public GameObject rPlatform2;
	public GameObject rPlatform3;
	public GameObject rPlatform4;
	public GameObject rPlatform5;
	public GameObject rPlatform6;
	public GameObject rMan;
	public GameObject cam;
	/// <summary>
	/// These are taken from the camera's AudioSources in component order, so the fixed indices 0 to
	/// 3 below depend on how that order is set up.
	/// </summary>
	private AudioSource[] sounds;

	// Use this for initialization
	void Start () {
		rMan = GameObject.Find ("Running-Man");
		sounds = cam.GetComponents <AudioSource>();
	}

	//If you touch a power up, its gameObject is used to check the colour and which suit of power you have triggered
	void OnTriggerEnter2D(Collider2D other){
		// Names are looked up on every trigger. A pill whose name matches none of these falls
		// through every branch and is destroyed with no effect. The pill's identity comes from its
		// own object, not from other.
		if(gameObject == GameObject.Find("Black-Pill1") || gameObject == GameObject.Find("Black-Pill2") || 
		   gameObject == GameObject.Find("Black-Pill3") || gameObject == GameObject.Find("Black-Pill4"))
		   gotBlack();
		else if(gameObject == GameObject.Find("Red-Pill1") || gameObject == GameObject.Find("Red-Pill2") || 
		        gameObject == GameObject.Find("Red-Pill3") || gameObject == GameObject.Find("Red-Pill4"))
			   gotRed();
		else if(gameObject == GameObject.Find("Blue-Pill"))
			   gotBlue();
		else if(gameObject == GameObject.Find("Yellow-Pill"))
			   gotYellow();
		
		// This runs after whichever branch was taken, so a pill of any colour acts once and
		// disappears.
		Destroy(gameObject);
	}

	//Enables the red platforms and disables the black ones
	//Changes the music mix
	void gotRed(){
		// Source 3 is the pickup sound that gotBlack also plays. The red mix turns sources 0 and 2
		// up and silences source 1.
		sounds [3].Play ();
		sounds [0].volume = 100;
		sounds [1].volume = 0;
		sounds [2].volume = 100;

		rPlatform1.renderer.enabled = true;
		rPlatform2.renderer.enabled = true;
		rPlatform3.renderer.enabled = true;
		rPlatform4.renderer.enabled = true;
		rPlatform5.renderer.enabled = true;
		rPlatform6.renderer.enabled = true;
		
		rPlatform1.collider2D.enabled = true;
		rPlatform2.collider2D.enabled = true;
		rPlatform3.collider2D.enabled = true;
		rPlatform4.collider2D.enabled = true;
		rPlatform5.collider2D.enabled = true;
		rPlatform6.collider2D.enabled = true;
		
		// Black platforms lose both visibility and collision, so only the red set stays solid.
		bPlatform1.renderer.enabled = false;
		bPlatform2.renderer.enabled = false;
		bPlatform3.renderer.enabled = false;
		bPlatform4.renderer.enabled = false;
		bPlatform5.renderer.enabled = false;
		bPlatform6.renderer.enabled = false;
		bPlatform7.renderer.enabled = false;
		
		bPlatform1.collider2D.enabled = false;
		bPlatform2.collider2D.enabled = false;
		bPlatform3.collider2D.enabled = false;
		bPlatform4.collider2D.enabled = false;
		bPlatform5.collider2D.enabled = false;
		bPlatform6.collider2D.enabled = false;
		bPlatform7.collider2D.enabled = false;

	}
	void gotYellow(){}

	void gotBlue(){}

	//Enables black platforms and disables the red ones
	//Changes the music mix
	void gotBlack(){
		sounds [3].Play ();
		// This mirrors gotRed. Source 0 is silenced and source 1 comes up, while source 2 stays up
		// in both mixes.
		sounds [0].volume = 0;
		sounds [1].volume = 100;
		sounds [2].volume = 100;

		bPlatform1.renderer.enabled = true;
		bPlatform2.renderer.enabled = true;
		bPlatform3.renderer.enabled = true;
		bPlatform4.renderer.enabled = true;
		bPlatform5.renderer.enabled = true;
		bPlatform6.renderer.enabled = true;
		bPlatform7.renderer.enabled = true;
		
		bPlatform1.collider2D.enabled = true;
		bPlatform2.collider2D.enabled = true;
		bPlatform3.collider2D.enabled = true;
		bPlatform4.collider2D.enabled = true;
		bPlatform5.collider2D.enabled = true;
		bPlatform6.collider2D.enabled = true;
		bPlatform7.collider2D.enabled = true;

		rPlatform1.renderer.enabled = false;
		rPlatform2.renderer.enabled = false;
		rPlatform3.renderer.enabled = false;
		rPlatform4.renderer.enabled = false;
		rPlatform5.renderer.enabled = false;
		rPlatform6.renderer.enabled = false;

		rPlatform1.collider2D.enabled = false;
		rPlatform2.collider2D.enabled = false;
		rPlatform3.collider2D.enabled = false;
		rPlatform4.collider2D.enabled = false;
		rPlatform5.collider2D.enabled = false;
		rPlatform6.collider2D.enabled = false;
	}
}
