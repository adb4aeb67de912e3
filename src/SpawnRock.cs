using UnityEngine;

public class SpawnRock : MonoBehaviour {

	/// <summary>
	/// Height above this object at which the rock appears.
	/// </summary>
	public float altura = 100f;

	/// <summary>
	/// Drops a copy of the level's object named "Rock" above this object.
	/// </summary>
	public void spawn(){
		GameObject rock = GameObject.Find ("Rock");
		Instantiate (rock, transform.position + new Vector3 (0, altura, 0), rock.transform.rotation);
	}
}
