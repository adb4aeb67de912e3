/*
 * Clicking this UI button always loads the scene named LevelSelect.
 */
using UnityEngine;

public class PressBtnHome : MonoBehaviour
{
	public string targetScene;
	
	// Use this for initialization
	void Start ()
	{
		UIEventListener.Get(gameObject).onClick += OnButtonClick;
	}

	void OnButtonClick(GameObject g){
		Application.LoadLevel("LevelSelect");
	}
	
	
}
