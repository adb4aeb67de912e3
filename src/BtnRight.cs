/*
 * Each click on this UI button applies one rightward move to the character on the same object.
 */
using UnityEngine;

public class BtnRight : MonoBehaviour {
	public PlatformerCharacter2D character;

	void Awake(){
	}

	void Start () {
		enabled = true;
		character = GetComponent<PlatformerCharacter2D>();
		UIEventListener.Get(gameObject).onClick += OnButtonClick;
	}

	void OnButtonClick(GameObject g){
		Debug.Log ("CLICK DERECHO");
		character.Move (1f, false, false);	
	}
}
