/*
 * In scene index 5, lowers this object at dspeed units per second once the player reaches x 2344.
 */
using UnityEngine;

public class DropFinal : MonoBehaviour {
	private GameObject player;
	private GameObject SevenPosA;
	private Vector3 targetLocation;
	public Sprite explosion;
	private Animator anim;
	private Vector3 wayPointPos;
	public float dspeed = 300f;
	// Use this for initialization
	void Start () {
		player = GameObject.Find ("Player");
	
	}
	
	// Update is called once per frame
	void Update () {
		if (Application.loadedLevel == 5) {
			if (player.transform.position.x >= 2344) {
				// At a dspeed of 300 and 60 frames per second, it moves 5 units down each frame.
				transform.Translate (new Vector3 (0, -dspeed, 0) * Time.deltaTime);
			}
		}
	}
}
