// Stand-in for the 2D character controller that BtnLeft and BtnRight drive: Move sets the horizontal
// speed of the object's body. Crouching and jumping are not stood in for.
using UnityEngine;

public class PlatformerCharacter2D : MonoBehaviour {
	public float maxSpeed = 10f;

	public void Move(float move, bool crouch, bool jump) {
		rigidbody2D.velocity = new Vector2(move * maxSpeed, rigidbody2D.velocity.y);
	}
}
