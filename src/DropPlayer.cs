/*
 * Lowers this object at dspeed units per second once the player passes an x threshold that depends
 * on the loaded scene.
 */
using UnityEngine;

public class DropPlayer : MonoBehaviour {
	private GameObject player;
	private GameObject SevenPosA;
	private Vector3 targetLocation;
	public Sprite explosion;
	private Animator anim;
	private Vector3 wayPointPos;
	public float dspeed = 200f;
	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Player");

	}
	
	// Update is called once per frame
	void Update () {
		if (Application.loadedLevel == 4) {
			if (player.transform.position.x >= 1170) {
				// At a dspeed of 200 and 50 frames per second, it drops 4 units per frame for as
				// long as the player stays past the line.
				transform.Translate (new Vector3 (0, -dspeed, 0) * Time.deltaTime);
			}
		}
		if (Application.loadedLevel == 5) {
			if (player.transform.position.x >= 730) {
				transform.Translate (new Vector3 (0, -dspeed, 0) * Time.deltaTime);
			}
		}
	}
}
