/*
 * Rotates from the rotate joystick: its x value yaws this object about world up at 50 degrees per
 * second per unit, and its y value pitches cameraPivot at 25.
 */
using UnityEngine;

[System.Serializable]
public class HorizontalMovementScript : MonoBehaviour {
	
	public Joystick moveJoystick;
	public Joystick rotateJoystick;
	public Vector2 rotationSpeed = new Vector2(50,25);
	
	private Transform thisTransform;
	public Transform cameraPivot;
	
public virtual 	void Start()
	{
		thisTransform = transform;
	}
	
public virtual 	void Update()
	{
		Vector2 rotateJoystickPosition = rotateJoystick.position;
		rotateJoystickPosition.x *= rotationSpeed.x;
		rotateJoystickPosition.y *= rotationSpeed.y;
		// Frame-rate scaling: a full x deflection of 1 at deltaTime 0.02 gives 1 degree of turn.
		rotateJoystickPosition *= Time.deltaTime;

		
		thisTransform.Rotate(0, rotateJoystickPosition.x, 0, Space.World);
		// Pitch is applied about the pivot's local X axis, with the opposite sign to the
		// joystick's y.
		cameraPivot.Rotate(-rotateJoystickPosition.y,0,0);	
	}
}
