/*
 * Makes the stag tagged Stag1 bolt once FireButton reports a stag hit on it. The hit schedules
 * stag1Func after one second, which raises destroyAnimals.isStag1. The next Update caches the hit
 * object, disables its patrol and moveaway scripts, and hands over to isStag11. From then on,
 * every frame turns that stag and drives it forward with the run animation. Start also sets
 * FireButton.staghealth1 to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class hitMoveDestIns1 : MonoBehaviour
{
	public CharacterController controller1;
	[NonSerialized]
	public static bool invokeSet;
	[NonSerialized]
	public static GameObject stag1;
	Vector3 moveDirection;
	public float runSpeed;
	
	public virtual void Start()
	{
		invokeSet = true;
		FireButton.staghealth1 = 2;
	}
	
	public hitMoveDestIns1()
	{
		moveDirection = Vector3.forward;
		runSpeed = 1f;
	}
	
	public virtual void Update()
	{
		if (destroyAnimals.isStag1)
		{
			stag1 = FireButton.hit.collider.gameObject;
			controller1 = ((CharacterController)stag1.GetComponent(typeof(CharacterController)));
			(((PatrolBehaviornew)stag1.GetComponent(typeof(PatrolBehaviornew)))).enabled = false;
			(((moveaway)stag1.GetComponent(typeof(moveaway)))).enabled = false;
			destroyAnimals.isStag1 = false;
			destroyAnimals.isStag11 = true;
		}
		// Stays true until other code clears it, so the stag keeps running every frame.
		if (destroyAnimals.isStag11)
		{
			Vector3 tempVector = stag1.transform.eulerAngles;
			// Yaw is forced to 90 degrees left of the player's facing each frame.
			tempVector.y = moveaway.player.transform.eulerAngles.y-90;
			stag1.transform.eulerAngles = tempVector;
			RunAway1();
		}
		if ((FireButton.Stagbool && (FireButton.hit.collider.tag == "Stag1")) && invokeSet)
		{
			Invoke("stag1Func", 1f);
			// Cleared so the delayed call is scheduled only once. Nothing here sets it back after
			// Start.
			invokeSet = false;
		}
	}
	
	public virtual void stag1Func()
	{
		destroyAnimals.isStag1 = true;
	}
	
	public virtual void RunAway1()
	{
		print("1111111111111111111111111111");
		moveDirection = (Vector3.forward);
		moveDirection = (transform.TransformDirection(moveDirection));
		// The direction comes from this component's own transform, not stag1's. At 50 fps the
		// vector given to SimpleMove has length 40 × 0.02 = 0.8.
		controller1.SimpleMove((moveDirection * 40) * Time.deltaTime);
		stag1.animation.Stop("walk");
		stag1.animation.Play("run");
	}
}
