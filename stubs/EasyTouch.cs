// Stand-in for EasyTouch's on-screen joystick and button events. Not the package: nothing is drawn or
// touched; the host moves, releases and presses them by name through the objects below.
using UnityEngine;

public class MovingJoystick {
	public string joystickName;
	public Vector2 joystickAxis;
}

public class EasyJoystick : MonoBehaviour {
	public delegate void JoystickMoveHandler(MovingJoystick move);
	public static event JoystickMoveHandler On_JoystickMove;
	public static event JoystickMoveHandler On_JoystickMoveEnd;

	/// <summary>The host's part: the player holds this joystick at that axis.</summary>
	public void Move(Vector2 axis) {
		if (On_JoystickMove != null) On_JoystickMove(new MovingJoystick { joystickName = name, joystickAxis = axis });
	}

	/// <summary>The host's part: the player lets go.</summary>
	public void Release() {
		if (On_JoystickMoveEnd != null) On_JoystickMoveEnd(new MovingJoystick { joystickName = name });
	}
}

public class EasyButton : MonoBehaviour {
	public delegate void ButtonPressHandler(string buttonName);
	public static event ButtonPressHandler On_ButtonPress;

	/// <summary>The host's part: the player presses this button.</summary>
	public void Press() {
		if (On_ButtonPress != null) On_ButtonPress(name);
	}
}
