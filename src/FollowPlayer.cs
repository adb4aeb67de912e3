/*
 * Moves a chasing character toward the object named "WayPoint", and the loaded scene index (1 to
 * 5) decides how. In levels 1 and 2 it chases only while its own height lies in a band, and it is
 * removed past a set limit. In level 3 it patrols back and forth along x. In levels 4 and 5 it
 * starts once the Player crosses an x position. The Animator's "Detect" flag starts false and is
 * set true once it moves.
 */
using UnityEngine;

public class FollowPlayer : MonoBehaviour {

	public float speed = 31.5f;
	private GameObject wayPoint;
	private GameObject SevenPosA;
	private GameObject SevenPosB;
	private Vector3 targetLocation;
	public Sprite explosion;
	private Animator anim;
	private Vector3 wayPointPos;
	public AudioClip Running;
	private Vector3 SApos;
	private Vector3 SBpos;
	/// <summary>
	/// Latches true once a chase starts: level 1 uses it to play the Running clip only once, and
	/// levels 4 and 5 use it to keep chasing after the player turns back.
	/// </summary>
	public bool seen;
	// Use this for initialization
	void Start () {
		seen = false;
		wayPoint = GameObject.Find ("WayPoint");
		if (Application.loadedLevel == 3)

		{
			SevenPosA = GameObject.Find ("Patrol7A");
			SevenPosB = GameObject.Find ("Patrol7B");
		}
		anim = GetComponent<Animator> ();
		anim.SetBool ("Detect", false);

	}
	
	// Update is called once per frame
	void Update () {
		// The target takes the waypoint's x and z but keeps this object's own y, so MoveTowards
		// never changes height: waypoint (100,50,0) with own y 20 gives target (100,20,0).
		wayPointPos = new Vector3 ( wayPoint.transform.position.x, transform.position.y, wayPoint.transform.position.z);
		if (Application.loadedLevel == 3) 
		{
			SApos = new Vector3(SevenPosA.transform.position.x, SevenPosA.transform.position.y, SevenPosA.transform.position.z);
			SBpos = new Vector3(SevenPosB.transform.position.x, SevenPosB.transform.position.y, SevenPosB.transform.position.z);


		}
		if (Application.loadedLevel == 1) 
		{
			// Since y never changes while chasing, this band test gives the same result every
			// frame; a y between 1 and 8 moves one step and is destroyed in that same frame.
			if (transform.position.y >= 1) {
				if (transform.position.y <= 110) {
					transform.position = Vector3.MoveTowards (transform.position, wayPointPos, speed * Time.deltaTime);
					anim.SetBool ("Detect", true);
					if (!seen) AudioSource.PlayClipAtPoint(Running, new Vector3 (0, 0, 0));	
					seen = true;
				}
			}
			if(transform.position.y <= 8)
			{
				Destroy(gameObject);
			} 
		} 
		if (Application.loadedLevel == 2) 
		{
			if (transform.position.y >= 170) {
				if (transform.position.y <= 210) {
					// Starts this object's own audio source only if it is not already playing.
					if (!audio.isPlaying) audio.Play();
					transform.position = Vector3.MoveTowards (transform.position, wayPointPos, speed * Time.deltaTime);
					anim.SetBool ("Detect", true);		
				}
			}
			if(transform.position.x >=1326)
			{
				Destroy(gameObject);
			} 
		}
		if (Application.loadedLevel == 3) 
		{
			anim.SetBool ("Detect", true);
			// Patrol: once x reaches 300 it moves by speed each second, and at 515 it flips speed
			// and mirrors the sprite through localScale.x. At 301 or below it snaps to 301 and
			// flips back, so 31.5 becomes -31.5 at 515 and turns positive again at 301.
			if(transform.position.x >= 300)
			{
				transform.Translate(new Vector3(speed,0,0) * Time.deltaTime);
					if(transform.position.x >= 515)
			{
				speed *= -1;
				Vector3 currScale = transform.localScale;
				currScale.x *= -1;
				transform.localScale = currScale;
				Debug.Log("speed: " + speed );
				
			}
					if(transform.position.x <= 301)
			{
				transform.position = new Vector3(301, transform.position.y, transform.position.z);
				speed *= -1;
				Vector3 currScale = transform.localScale;
				currScale.x *= -1;
				transform.localScale = currScale;
				Debug.Log("speed: " + speed );
				
			}
			}
	}
		if (Application.loadedLevel == 4) 
		{
			// Looks up the Player by name every frame, and seen keeps the chase going after the
			// first trigger.
			if(GameObject.Find("Player").transform.position.x <= -300 || seen) 
			{
				Debug.Log ("VISTO " + seen);
				seen = true;
				Debug.Log ("VISTO " + seen);
				transform.position = Vector3.MoveTowards (transform.position, wayPointPos, speed * Time.deltaTime);
				anim.SetBool ("Detect", true);
			}
		}
		if (Application.loadedLevel == 5) 
		{
			if(GameObject.Find("Player").transform.position.x >= -95 || seen) 

			{
				seen = true;
				// Level 5 chases at 1.5 times speed, so 31.5 becomes 47.25 units per second.
				transform.position = Vector3.MoveTowards (transform.position, wayPointPos, (speed*1.5f) * Time.deltaTime);
				anim.SetBool ("Detect", true);
				if(transform.position.x >= 2635)
				{
					Destroy(gameObject);
				}
 			}
		}
	}
}
