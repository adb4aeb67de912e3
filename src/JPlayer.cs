/*
 * Moves a 2D player from joystick and button events: the joystick translates it, drives the
 * Animator "Speed" and flips the Graphics child, and the jump button pushes the "Player" object's
 * Rigidbody2D. Start fills the references every handler uses.
 */
using UnityEngine;

public class JPlayer : MonoBehaviour {

	public bool doJump;
	private Transform model;
	private Animator anim;  // Animación cogida del componente del player
	private Transform playerGraphics;

	// Use this for initialization
	private void OnEnable() {
		// Add all event handler functions.
		EasyJoystick.On_JoystickMove += On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd += On_JoystickMoveEnd;
		
		EasyButton.On_ButtonPress += On_ButtonPress;
	}

	private void OnDisable() {
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;
		
		EasyButton.On_ButtonPress -= On_ButtonPress;
	}
	
	private void OnDestroy() {
		EasyJoystick.On_JoystickMove -= On_JoystickMove;
		EasyJoystick.On_JoystickMoveEnd -= On_JoystickMoveEnd;

		EasyButton.On_ButtonPress -= On_ButtonPress;
	}
	
	void Start () {
		model = GameObject.Find ("Player").transform;
		doJump=false;
		Debug.Log ("doJump Al Inicio="+doJump);
		anim = GetComponent<Animator>();  
		playerGraphics = transform.FindChild("Graphics");
	}
	
	private void On_JoystickMove(MovingJoystick move) {
		
		if (move.joystickName == "JoyMove"){
			if (Application.loadedLevel == 5){
				// On level 5 steps are larger: axis 0.5 moves 0.5*60*0.05 = 1.5 units per event,
				// against 0.5*40*0.05 = 1 unit elsewhere.
				transform.Translate(move.joystickAxis.x*60*0.05f, 0, 0);
			}
			else {
				transform.Translate(move.joystickAxis.x*40*0.05f, 0, 0);
			}

			// Axis 0.9 gives Speed 0.3; On_JoystickMoveEnd sets it back to 0.
			anim.SetFloat("Speed", Mathf.Abs(move.joystickAxis.x/3));

			if(move.joystickAxis.x > 0 && !facingRight){
				Flip ();
			}
			else if(move.joystickAxis.x < 0 && facingRight){
				Flip ();
			}
		}


	}
	public bool facingRight = true;
	/// <summary>
	/// Mirrors only the Graphics child by negating its x scale, and facingRight records which way
	/// it now points.
	/// </summary>
	void Flip ()
	{
		facingRight = !facingRight;
		Vector3 theScale = playerGraphics.localScale;
		theScale.x *= -1; 
		playerGraphics.localScale = theScale;
	}
	
	private void On_JoystickMoveEnd(MovingJoystick move) {
		anim.SetFloat ("Speed", Mathf.Abs (0));
	}

	private void On_ButtonPress(string buttonName) {
		// doJump blocks another jump until it is set back to false, and the force goes to the
		// object named Player.
		if (buttonName == "JoyJump"&& doJump==false) {
			if(Application.loadedLevel != 5){

				model.rigidbody2D.AddForce(new Vector2(0f,3700));
				doJump=true;
			}
			else{
				model.rigidbody2D.AddForce(new Vector2(1f,3500));
				doJump=true;
			}
		}
	}

}
