/*
 * Keeps a static lives count, starting at 3, and logs it at Start.
 */
using UnityEngine;

public class LivesManager : MonoBehaviour {

	public static int lives = 3;

	void Awake () {
	
	}

	public void Start () {
		Debug.Log ("VIDAS INICIO: "+lives);
	}

}
