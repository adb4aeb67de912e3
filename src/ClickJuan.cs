using UnityEngine;

public class ClickJuan : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		
		if (Input.touchCount > 0){
			
			Ray ray = Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit hit;
			
			if (Physics.Raycast(ray,out hit)){
				
				Debug.Log(" You just hit " + hit.collider.gameObject.name);
				
				// This matches any collider tagged Part, not just this object's. A held touch
				// retries every frame until the scene loads.
				if (hit.collider.tag == "Part"){
					Application.LoadLevel("ImposHelp");
				}
			}
			
			
		}
	}
	
	// Activa este script con el ratón
	void OnMouseDown(){
		
		// A mouse click on this object's own collider skips the tag check.
		Application.LoadLevel("ImposHelp");
	}
	
}
