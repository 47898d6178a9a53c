/*
 * Enum of key-press states: speed up or down, move in four directions, and turn left or right.
 */
using UnityEngine;




public enum PressedKeyCode

{

    SpeedUpPressed,

    SpeedDownPressed,

    ForwardPressed,

	BackPressed,

	LeftPressed,

    RightPressed,

    TurnLeftPressed,

    TurnRightPressed,

}
