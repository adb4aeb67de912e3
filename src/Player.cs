using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Player : MonoBehaviour {

	/*Do not change this! this is used to set up the common parameters*/
	public float force = 100;

	/*PlayerStats object where we update and see the values of our players*/
	[System.Serializable]
	public class playerStats{
		/// <summary>
		/// This is serialized, so a value set in the inspector replaces this 100.
		/// </summary>
		public float Health = 100;
	}
	/*I instantiate it so that I don't have to click on every player to give it a new object of PlayerStats type*/
	public playerStats pStats = new playerStats();

	
	/*Set the boundaryvalue for the player to be out of screen*/
	public int fallBoundary = -200;

	
	/*Misc and sprite gameobjects and variables*/
	private UpdateScore us;
	private EvoVote mv;
	private SpawnRock sr;

	private GM gm;
	public GameObject miss;
	/// <summary>
	/// Both banners are looked up by name in Start, which overwrites inspector assignments.
	/// </summary>
	public GameObject won;

	/*Object where the Camera will follow and use for gizmos, this is the 'target Object'*/
	public GameObject wayPoint;
	
	/*Joystick object*/
	public JPlayer joy;
	
	
	/* Ignore these these are based on time and audio*/
	private float timer = .5f;
	public AudioClip pickup;

	/* Use this for initialization*/
	void Start () {
		joy = GetComponent<JPlayer>();
		// Find returns only active objects with these exact names. If either is missing, using
		// that banner at a checker throws.
		miss = GameObject.Find ("ChatMiss");
		won = GameObject.Find ("ChatWin");
		// These components are added at runtime, so each Player gets fresh instances rather than
		// ones set up in the scene.
		mv = this.gameObject.AddComponent<EvoVote>();
		us = this.gameObject.AddComponent<UpdateScore> ();
		sr = this.gameObject.AddComponent<SpawnRock> ();
		gm = this.gameObject.AddComponent<GM>();
	}
	
	/* Update is called once per frame */
	void Update () {

		// The waypoint is refreshed every half second, not every frame, so the target can lag the
		// player by up to 0.5 s.
		if (timer > 0) {
			timer -= Time.deltaTime;
		}

		if (timer<=0) {

			/*Call the fucntion UpdatePosition wich just says to the cam follow script that this is still here (check that script)*/
			UpdatePosition ();
			timer = .5f;
		}



		/* boundary for failing*/
		if (transform.position.y <= fallBoundary) {
			// 9999 outweighs the default Health of 100, so a single frame below the boundary is
			// fatal. The call repeats every frame the player stays below it.
			DamagePlayer (9999);
		}

	}

	/*Called by other functions to Kill the player*/
	public void DamagePlayer(int damage){
		// Health is never clamped or restored here, so it can go negative and stays reduced across
		// hits.
		pStats.Health -= damage;

		if (pStats.Health <= 0) {
			gm.KillPlayer();
			Debug.Log("PLAYER KILLED :V");
		}
			
	}

	/*Update Function else where*/
	void UpdatePosition(){
		wayPoint.transform.position = transform.position;

	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.tag == "Pickup10") {
			// loadedLevel is the scene's build index. Indices 1, 3, 4 and 5 score 1 per pickup and
			// index 2 scores 200. Any other index scores nothing but still plays the sound and
			// removes the pickup.
			if (Application.loadedLevel == 1 || Application.loadedLevel == 3 || Application.loadedLevel == 4 || Application.loadedLevel == 5)
			{
			us.puntuacion(1);
			}

			else if(Application.loadedLevel == 2){
			    us.puntuacion(200);
			}

			// This plays this object's own AudioSource, whereas vote pickups play the pickup clip
			// at the player's position.
			audio.Play();
			Destroy (other.gameObject);
				
		}

		//SPAWN OR DESTROY TARGET
				if (other.gameObject.tag == "MASVote") {
					mv.EvoGotVote();
					AudioSource.PlayClipAtPoint (pickup, transform.position);
					Destroy (other.gameObject);
        
		}//END OF DESTROY
		
		

		if (other.gameObject.tag == "1KTrap") {

					// This trap goes straight to KillPlayer without touching Health.
					gm.KillPlayer();
					
		}//END OF TRAP KILL
		
		
		
		if (other.gameObject.tag == "TriggerTrap") {
			sr.spawn();
		}//END OF TRIGGER TRAPS
		
		
	 	if (other.gameObject.tag == "Destroy") {
			Destroy (other.gameObject);
        
		}//END OF DESTROY
		
		
		
		if (other.gameObject.tag == "Bumper") {
			// Assigning velocity outright cancels horizontal motion and any fall speed.
			rigidbody2D.velocity = new Vector2(0,100);
				
		}//END OF BUMPER
		
		
		
		//END GET POINTS
		if (other.gameObject.tag == "Checker") {

			if(gm.vote && gm.points){
				Debug.Log ("VOTO="+gm.vote);
				if (Application.loadedLevel == 1){
					// Levels 1, 2 and 5 shift the banner on x, levels 3 and 4 on y. Leaving the
					// checker shifts the same axis further: by 500 on levels 1, 2, 3 and 5
					// (975.0944 to 1475.094) and by 1000 on level 4 (168.431 to 1168.431).
					won.transform.localPosition = new Vector3(975.0944f,won.transform.localPosition.y, won.transform.localPosition.z);
				
					// Each entry into the checker starts another coroutine. After 5 seconds the
					// named scene loads, so it must be in the build settings.
					StartCoroutine (VeryEasyCompleted ());
				}

				else if (Application.loadedLevel == 2){
				won.transform.localPosition = new Vector3(1877.309f,won.transform.localPosition.y, won.transform.localPosition.z);
                    
					StartCoroutine (EasyCompleted ());
				}	
				
				else if (Application.loadedLevel == 3){
					won.transform.localPosition = new Vector3(won.transform.localPosition.x, 794.5366f, won.transform.localPosition.z);
	                
					StartCoroutine (NormalCompleted ());
				}

				else if (Application.loadedLevel == 4){
					won.transform.localPosition = new Vector3(won.transform.localPosition.x, 168.431f, won.transform.localPosition.z);
	                
					StartCoroutine (HardCompleted ());
				}
				
				
				else if (Application.loadedLevel == 5){
					won.transform.localPosition = new Vector3(2599.822f, won.transform.localPosition.y, won.transform.localPosition.z);
	                
					StartCoroutine (ImposCompleted());
				}
				
				Debug.Log ("PUNTOS="+gm.points);
				
			}
			
			/*The else In game won'tNOT WIN*/
			else {
				Debug.Log ("VOTO=" + gm.vote);
				Debug.Log ("PUNTOS="+gm.points);
				

				if (Application.loadedLevel == 1) {
					miss.transform.localPosition = new Vector3 (975.0944f, 
					                                            miss.transform.localPosition.y,
					                                            miss.transform.localPosition.z);
				} 
				
				else if (Application.loadedLevel == 2){
					miss.transform.localPosition = new Vector3(1877.309f,
					                                           miss.transform.localPosition.y,
					                                           miss.transform.localPosition.z);
				}
				
				else if (Application.loadedLevel == 3){
					miss.transform.localPosition = new Vector3 (miss.transform.localPosition.x,
					                                            794.5366f, 
					                                            miss.transform.localPosition.z);
				}
				
				else if (Application.loadedLevel == 4){
					miss.transform.localPosition = new Vector3 (miss.transform.localPosition.x,
					                                            168.431f, 
					                                            miss.transform.localPosition.z);
				}
				
				else if (Application.loadedLevel == 5){
					miss.transform.localPosition = new Vector3(2599.822f,
					                                           miss.transform.localPosition.y,
					                                           miss.transform.localPosition.z);
				}
			}

		}//END OF CHECKER FOR WIN
		
		
		
		
		
		

		
		if (other.gameObject.tag == "Ground") {
			// Ground is a trigger, so doJump is cleared on entering it rather than on a collision.
			joy.doJump = false;
			Debug.Log ("doJump Al Caer="+joy.doJump);
		}//END OF GROUND
		
		
		if (other.gameObject.tag == "MoveTile") {
			// The other object needs a Rigidbody2D. Its x speed is set to 30 while its y speed is
			// kept.
			other.rigidbody2D.velocity = new Vector2 (30, other.rigidbody2D.velocity.y);
		
		}//END OF MOVINGTILE

		
		
		
	}
	
	void OnTriggerExit2D(Collider2D other){

		//MISS SPACE
		if (other.gameObject.tag == "Checker") {
			
			// The win test is read again on exit, so if vote or points change while inside the
			// checker, the other banner is moved instead.
			if(gm.vote && gm.points){	
				if (Application.loadedLevel == 1)
				{
					won.transform.localPosition = new Vector3(1475.094f, 
					                                            won.transform.localPosition.y, 
					                                            won.transform.localPosition.z);
				}
				
				else if (Application.loadedLevel == 2){
					won.transform.localPosition = new Vector3(2377.309f, 
					                                            won.transform.localPosition.y, 
					                                            won.transform.localPosition.z);
                     
				}
				
				else if (Application.loadedLevel == 3){
					won.transform.localPosition = new Vector3(won.transform.localPosition.x,
					                                            1294.537f, 
					                                            won.transform.localPosition.z);
				}

				else if (Application.loadedLevel == 4){
					won.transform.localPosition = new Vector3(won.transform.localPosition.x,
					                                          1168.431f, 
					                                          won.transform.localPosition.z);
				}
				
				else if (Application.loadedLevel == 5){
					won.transform.localPosition = new Vector3(3099.822f,
					                                          won.transform.localPosition.y, 
					                                          won.transform.localPosition.z);
				}
				
				
				
			}
			else {
				if (Application.loadedLevel == 1)
				{	
					miss.transform.localPosition = new Vector3 (1475.094f, 
				                                            	miss.transform.localPosition.y, 
				                                            	miss.transform.localPosition.z);
				}
	
				else if (Application.loadedLevel == 2){
					miss.transform.localPosition = new Vector3 (2377.309f, 
					                                            miss.transform.localPosition.y, 
			                                            		miss.transform.localPosition.z);
				}
			
				else if (Application.loadedLevel == 3){
					miss.transform.localPosition = new Vector3 (miss.transform.localPosition.x,
					                                            1294.537f, 
					                                            miss.transform.localPosition.z);
				}

				else if (Application.loadedLevel == 4){
					miss.transform.localPosition = new Vector3 (miss.transform.localPosition.x,
					                                            1168.431f, 
					                                            miss.transform.localPosition.z);
				}
				
				else if (Application.loadedLevel == 5){
					miss.transform.localPosition = new Vector3(3099.822f,
					                                           miss.transform.localPosition.y,
				                                               miss.transform.localPosition.z);
				}
			}
		}//END OF MISS SPACE
		

	
	}

	/*Sequences for winning (LOAD LEVEL)*/
	public IEnumerator VeryEasyCompleted(){
		
		yield return new WaitForSeconds (5);
		
		Application.LoadLevel ("VeryEasyCompleted");
		
	}
	
	public IEnumerator EasyCompleted(){
		
		yield return new WaitForSeconds (5);
		
		Application.LoadLevel ("EasyCompleted");
		
	}
    
	public IEnumerator NormalCompleted(){
		
		yield return new WaitForSeconds (5);
		
		Application.LoadLevel ("NormalCompleted");
		
	}
	
	public IEnumerator HardCompleted(){
		
		yield return new WaitForSeconds (5);
		
		Application.LoadLevel ("HardCompleted");
		
	}
	
	
	public IEnumerator ImposCompleted(){
		
		yield return new WaitForSeconds (5);
		
		Application.LoadLevel ("ImposCompleted");
		
	}
	
}
