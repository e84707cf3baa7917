using UnityEngine;

// On the on-screen LeftArrow / RightArrow: a tap crouches that way.
[System.Serializable]
public class CrouchArrow : MonoBehaviour
{
	public PlayerRelativeControl playerRControl;
	public bool isLeft;

	/// <summary>
	/// Needs a collider on this object; isLeft picks the crouch side.
	/// </summary>
	public virtual void OnMouseDown(){
		if(isLeft) playerRControl.LeftCrouch(); else playerRControl.RightCrouch();
	}
}
