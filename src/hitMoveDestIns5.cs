/*
 * Makes the stag tagged Stag5 run after a hit. A stag hit on it schedules stag5Func one second
 * later. The next Update disables the hit object's patrol and moveaway scripts and moves the flag
 * to isStag55. From then on it turns and animates whatever FireButton.hit.collider refers to each
 * frame, instead of caching stag5. Start sets FireButton.staghealth5 to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class hitMoveDestIns5 : MonoBehaviour
{
	public CharacterController controller5;
	[NonSerialized]
	public static bool invokeSet;
	[NonSerialized]
	public static GameObject stag5;
	Vector3 moveDirection;
	public float runSpeed;
	
	public virtual void Start()
	{
		invokeSet = true;
		FireButton.staghealth5 = 2;
	}
	
	public hitMoveDestIns5()
	{
		moveDirection = Vector3.forward;
		runSpeed = 1f;
	}
	
	public virtual void Update()
	{
		if (destroyAnimals.isStag5)
		{
			// Lookups go to the current hit collider; the static stag5 stays unassigned.
			controller5 = ((CharacterController)FireButton.hit.collider.gameObject.GetComponent(typeof(CharacterController)));
			(((PatrolBehaviornew)FireButton.hit.collider.gameObject.GetComponent(typeof(PatrolBehaviornew)))).enabled = false;
			(((moveaway)FireButton.hit.collider.gameObject.GetComponent(typeof(moveaway)))).enabled = false;
			destroyAnimals.isStag5 = false;
			destroyAnimals.isStag55 = true;
		}
		if (destroyAnimals.isStag55)
		{
			// Yaw becomes the player's yaw minus 90, recomputed every frame from the latest hit.
			Vector3 tempVector = FireButton.hit.collider.gameObject.transform.eulerAngles;
			tempVector.y = moveaway.player.transform.eulerAngles.y-90;
			FireButton.hit.collider.gameObject.transform.eulerAngles = tempVector;
			RunAway5();
		}
		if ((FireButton.Stagbool && (FireButton.hit.collider.tag == "Stag5")) && invokeSet)
		{
			Invoke("stag5Func", 1f);
			// Guard keeps the Invoke from being queued again on later frames.
			invokeSet = false;
		}
	}
	
	public virtual void stag5Func()
	{
		destroyAnimals.isStag5 = true;
	}
	
	public virtual void RunAway5()
	{
		print("55555555555555555555555555");
		moveDirection = (Vector3.forward);
		moveDirection = (transform.TransformDirection(moveDirection));
		// Uses this component's forward. At 50 fps the vector is 40 × 0.02 = 0.8 long.
		controller5.SimpleMove((moveDirection * 40) * Time.deltaTime);
		FireButton.hit.collider.gameObject.animation.Stop("walk");
		FireButton.hit.collider.gameObject.animation.Play("run");
	}
}
