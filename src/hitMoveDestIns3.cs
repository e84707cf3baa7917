/*
 * Makes the stag tagged Stag3 run after a hit, using a delayed flag handshake with destroyAnimals.
 * A stag hit schedules stag3Func one second later. The next Update disables the hit object's
 * patrol and moveaway scripts and moves the flag to isStag33. Unlike the cached variants, it
 * re-reads FireButton.hit.collider every frame rather than storing stag3. Start sets
 * FireButton.staghealth3 to 3.
 */
using System;
using UnityEngine;

[Serializable]
public class hitMoveDestIns3 : MonoBehaviour
{
	public CharacterController controller3;
	[NonSerialized]
	public static bool invokeSet;
	[NonSerialized]
	public static GameObject stag3;
	Vector3 moveDirection;
	public float runSpeed;
	
	public virtual void Start()
	{
		invokeSet = true;
		FireButton.staghealth3 = 3;
	}
	
	public hitMoveDestIns3()
	{
		moveDirection = Vector3.forward;
		runSpeed = 1f;
	}
	
	public virtual void Update()
	{
		if (destroyAnimals.isStag3)
		{
			// Components are looked up on the current hit collider; stag3 itself is never
			// assigned.
			controller3 = ((CharacterController)FireButton.hit.collider.gameObject.GetComponent(typeof(CharacterController)));
			(((PatrolBehaviornew)FireButton.hit.collider.gameObject.GetComponent(typeof(PatrolBehaviornew)))).enabled = false;
			(((moveaway)FireButton.hit.collider.gameObject.GetComponent(typeof(moveaway)))).enabled = false;
			destroyAnimals.isStag3 = false;
			destroyAnimals.isStag33 = true;
		}
		if (destroyAnimals.isStag33)
		{
			// Because FireButton.hit is read afresh each frame, a later hit on another object
			// moves the turning and animation to that object.
			Vector3 tempVector = FireButton.hit.collider.gameObject.transform.eulerAngles;
			tempVector.y = moveaway.player.transform.eulerAngles.y-90;
			FireButton.hit.collider.gameObject.transform.eulerAngles = tempVector;
			RunAway3();
		}
		if ((FireButton.Stagbool && (FireButton.hit.collider.tag == "Stag3")) && invokeSet)
		{
			Invoke("stag3Func", 1f);
			// One-shot guard, set true only in Start.
			invokeSet = false;
		}
	}
	
	public virtual void stag3Func()
	{
		destroyAnimals.isStag3 = true;
	}
	
	public virtual void RunAway3()
	{
		print("333333333333333333");
		moveDirection = (Vector3.forward);
		moveDirection = (transform.TransformDirection(moveDirection));
		// The direction comes from this component's transform. At 50 fps the vector is 40 × 0.02 =
		// 0.8 long.
		controller3.SimpleMove((moveDirection * 40) * Time.deltaTime);
		FireButton.hit.collider.gameObject.animation.Stop("walk");
		FireButton.hit.collider.gameObject.animation.Play("run");
	}
}
