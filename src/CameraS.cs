/*
 * Disables the game camera on start; the loop runs within one frame, so its toggles at 300 and 600
 * leave it disabled.
 */
using UnityEngine;

public class CameraS : MonoBehaviour {

	// Use this for initialization
	void Start () {
		var camera1 = GameObject.Find("GameCamera");
		var camera2 = GameObject.Find ("ARCamera");
		camera1.camera.active = false;
		for (int i=0; i<=1000; i++) {
			Debug.Log("Iteracion"+i);
			if(i == 300){
				camera1.camera.active = true;
			}
			if(i == 600){
				camera1.camera.active = false;
			}
		}

	}
}
