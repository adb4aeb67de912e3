using UnityEngine;

public class BlockerFollow : MonoBehaviour {
	private GameObject wayPoint;
	private Vector3 wpPos;

	// Use this for initialization
	void Start () {
		wayPoint = GameObject.Find ("wayPoint");
	}
	
	// Update is called once per frame
	void Update () {
		// Keeps its own height; only x and z track the waypoint.
		wpPos = new Vector3 (wayPoint.transform.position.x, transform.position.y, wayPoint.transform.position.z);
		// Moves only on rightward input, at 30 units per second.
		if (Input.GetAxis ("Horizontal") > 0) {
			transform.position = Vector3.MoveTowards (transform.position, wpPos, 30 * Time.deltaTime);
		}
	}
}
