using UnityEngine;

public class EvoVote : MonoBehaviour {
	public GM gm;
	public Renderer vote;
	// Use this for initialization
	void Start () {
		gm = GetComponent<GM> ();
		// The vote stays hidden until EvoGotVote runs.
		vote = GameObject.Find("VoteTuto").GetComponent<Renderer> ();
		vote.enabled = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void EvoGotVote(){
		vote.enabled = true;
		// Needs a GM on this same object.
		gm.hasVote ();
		Debug.Log ("TENGO EL VOTO!!!");
	}
}
