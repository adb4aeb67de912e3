/*
 * Registers a click handler in Start that loads the "NormalHelp" scene when clicked.
 */
using UnityEngine;

public class PressBtnNormalHelp : MonoBehaviour 

{
	public string targetScene;
	void Start () {
		UIEventListener.Get(gameObject).onClick += OnButtonClick;
	}
	
	void OnButtonClick(GameObject g)
	{
		Application.LoadLevel ("NormalHelp");
	}
}
