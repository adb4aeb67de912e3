using UnityEngine;

public class AudioPlayInicio : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Plays this object's AudioSource from the start; needs one attached.
	/// </summary>
	public void playA(){
		audio.Play ();
	}
}
