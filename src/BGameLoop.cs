/*
 * Offsets the background texture to follow the main camera's horizontal position.
 */
using UnityEngine;

public class BGameLoop : MonoBehaviour {

	public float scrollSpeed;

	void Start () {
		// An x scale of 20 gives 0.05 offset per camera unit.
		scrollSpeed = 1f / transform.localScale.x;
	}
	
	void Update () {
		renderer.sharedMaterial.SetTextureOffset("_MainTex", 
		                                         new Vector2(Camera.main.transform.position.x * 
		            scrollSpeed, 0));
	}
}
