using UnityEngine;

public class UpdateScore : MonoBehaviour {

	public int score;

	/// <summary>
	/// Adds the points; from 400 on, the GM on this same object has its points.
	/// </summary>
	public void puntuacion(int puntos){
		score += puntos;
		Debug.Log ("PUNTOS ACTUALES=" + score);
		if (score >= 400) {
			GetComponent<GM> ().has400pt ();
		}
	}
}
