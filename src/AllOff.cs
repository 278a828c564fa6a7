/*
 * Hides every black and red platform at Start by switching off both its renderer and its 2D
 * collider, so none can be seen or stood on until a pill's GotIt handler turns one set back on.
 */
using UnityEngine;

//On start, turn everything off so that only background shows until you pick up one of the pills
public class AllOff : MonoBehaviour {
	/// <summary>
	/// The black set has seven platforms and the red set has six, all assigned in the Inspector;
	/// GotIt keeps its own matching fields, which must point at the same objects.
	/// </summary>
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

	// Use this for initialization
	void Start () {
		bPlatform1.renderer.enabled = false;
		bPlatform2.renderer.enabled = false;
		bPlatform3.renderer.enabled = false;
		bPlatform4.renderer.enabled = false;
		bPlatform5.renderer.enabled = false;
		bPlatform6.renderer.enabled = false;
		bPlatform7.renderer.enabled = false;

		// Turning off the collider as well as the renderer matters, since a hidden platform with a
		// live collider would still hold the player up.
		bPlatform1.collider2D.enabled = false;
		bPlatform2.collider2D.enabled = false;
		bPlatform3.collider2D.enabled = false;
		bPlatform4.collider2D.enabled = false;
		bPlatform5.collider2D.enabled = false;
		bPlatform6.collider2D.enabled = false;
		bPlatform7.collider2D.enabled = false;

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

	void OnTriggerEnter2D(Collider2D other){
	}
}
