/*
 * Game manager: it keeps a static reference to the GM-tagged component and hides life icons
 * according to LivesManager.lives. On each death it lowers the lives count and reloads the current
 * scene. When the last life is lost, it resets lives to 3 and loads a failure scene chosen by
 * level index. The vote and points flags are set by hasVote and has400pt and are cleared on every
 * Start.
 */
using UnityEngine;
// Script de GameManager
public class GM : MonoBehaviour {

		// GM Instance
		public static GM gm;
		public bool vote;
		public bool points;
		public GameObject life1;
		public GameObject life2;
		public GameObject life3;
		public AudioClip respwn;


		public Transform playerPrefab;

		public Transform spawnPoint;
		public int spawnDelay;
		void Start () {
			
			
			if (gm == null)
			{
				
				// Assigned only while empty, from the object tagged "GM", which must exist in the
				// scene.
				gm = GameObject.FindGameObjectWithTag ("GM").GetComponent<GM> ();
				
				
			}
			
			vote = false;
			points = false;
			// Icons map in reverse: life1 holds "Vida3" and life3 holds "Vida1". Update hides
			// life3 at 2 lives, and both life3 and life2 at 1.
			life1 = GameObject.Find ("Vida3");
			life2 = GameObject.Find ("Vida2");
			life3 = GameObject.Find ("Vida1");
			AudioSource.PlayClipAtPoint(respwn, new Vector2(0, 0));
			Debug.Log ("NIVEL ACTUAL" + Application.loadedLevel);
			
	}
		void Update ()
	{
		if(LivesManager.lives == 2)
		{
			
			life3.gameObject.SetActive (false);
			
		}
		if(LivesManager.lives == 1)
		{
			life3.gameObject.SetActive (false);
			life2.gameObject.SetActive(false);
		}
	}
	
	public void respawnPlayer() 
	{

		// Reloading the current scene reruns Start on every script, which re-finds the icons and
		// clears the flags.
		Application.LoadLevel(Application.loadedLevel);
		
		
		
		Debug.Log ("VIDAS RESPAWN = " + LivesManager.lives);
		
		

	}
	public void KillPlayer() 
	{
		
		
	// Lives go 3, 2, 1, with a reload after each step; at 1 the count resets to 3 before the
	// failure scene loads, and any other value does nothing.
	if(LivesManager.lives == 1)
	{
			LivesManager.lives = 3;
		Debug.Log ("VIDAS AL MORIR = " + LivesManager.lives);
		if(Application.loadedLevel == 1)
		{
			Application.LoadLevel("VeryEasyFailed");
			

		}
			if(Application.loadedLevel == 2)
			{
				Application.LoadLevel("EasyFailed");
				
				
				
			}
			if(Application.loadedLevel == 3)
			{
				Application.LoadLevel("NormalFailed");
				
				
				
			}
			if(Application.loadedLevel == 4)
			{
				Application.LoadLevel("HardFailed");
				
				
				
			}
			if(Application.loadedLevel == 5)
			{
				Application.LoadLevel("ImposFailed");
				
				
				
			}
			
	}
		else if(LivesManager.lives == 2)
		{
			
			LivesManager.lives = 1;
			Debug.Log ("VIDAS  = " + LivesManager.lives);
			respawnPlayer();
			
		}
		else if(LivesManager.lives == 3)
		{
			
			LivesManager.lives = 2;
			Debug.Log ("VIDAS  = " + LivesManager.lives);
			respawnPlayer();
			
		}
		
		}
		public void has400pt()
		{
		points = true;
		
		}
		
		public void hasVote()
		{
		vote = true;
		
		
		}
		
}
