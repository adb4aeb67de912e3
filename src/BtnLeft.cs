/*
 * Each click on this UI button applies one leftward move to the character on the same object.
 */
using UnityEngine;

public class BtnLeft : MonoBehaviour {
	public PlatformerCharacter2D character;

	void Awake(){
		// The character component must be on this same object.
		character = GetComponent<PlatformerCharacter2D>();
	}
	
	// Use this for initialization
	void Start () {
		enabled = true;
		UIEventListener.Get(gameObject).onClick += OnButtonClick;
	}

	void OnButtonClick(GameObject g){
		Debug.Log("CLICK IZQUIERDO");
		character.Move (-1f, false, false);

	}
}
