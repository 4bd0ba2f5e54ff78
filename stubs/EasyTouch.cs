// Stand-in for the EasyTouch asset (EasyTouch, EasyButton, EasyJoystick), outside code that no registry
// serves. The touch screen is a device: its static events are delegates here, so the host raises them.
using System;
using UnityEngine;

public enum SwipeDirection { Left, Right, Up, Down }

public class Gesture {
	public GameObject pickObject;
	public Vector2 position;
	public SwipeDirection swipe;
}

public class MovingJoystick {
	public string joystickName;
	public Vector2 joystickAxis;
}

public static class EasyTouch {
	public static Action<Gesture> On_Cancel, On_TouchStart, On_TouchDown, On_TouchUp, On_SimpleTap, On_DoubleTap,
		On_LongTapStart, On_LongTap, On_LongTapEnd, On_DragStart, On_Drag, On_DragEnd, On_SwipeStart, On_Swipe, On_SwipeEnd,
		On_TouchStart2Fingers, On_TouchDown2Fingers, On_TouchUp2Fingers, On_SimpleTap2Fingers, On_DoubleTap2Fingers,
		On_LongTapStart2Fingers, On_LongTap2Fingers, On_LongTapEnd2Fingers, On_Twist, On_TwistEnd, On_PinchIn, On_PinchOut,
		On_PinchEnd, On_DragStart2Fingers, On_Drag2Fingers, On_DragEnd2Fingers, On_SwipeStart2Fingers, On_Swipe2Fingers,
		On_SwipeEnd2Fingers;
}

public static class EasyButton {
	public static Action<string> On_ButtonUp, On_ButtonDown, On_ButtonPress;
}

public static class EasyJoystick {
	public static Action<MovingJoystick> On_JoystickMoveStart, On_JoystickMove, On_JoystickMoveEnd, On_JoystickTouchStart,
		On_JoystickTouchUp, On_JoystickTap, On_JoystickDoubleTap;
}
