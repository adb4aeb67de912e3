using UnityEngine;
using System.Collections;

public class AndroidT : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		StartCoroutine("DelayedAndroidScreenFix");
	}
	
	IEnumerator DelayedAndroidScreenFix()
	{
		// After a one-second wait, the current screen size is passed on to Vuforia's surface
		// handling.
		yield return new WaitForSeconds(1f);
		Debug.Log("DelayedAndroidScreenFix");
		SurfaceUtilities.OnSurfaceChanged(Screen.width, Screen.height);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
