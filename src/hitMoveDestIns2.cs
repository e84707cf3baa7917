/*
 * Makes the stag tagged Stag2 flee after a hit. A stag hit on it schedules stag2Func one second
 * later, which raises destroyAnimals.isStag2. Update then caches that object, disables its
 * PatrolBehaviornew and moveaway, and switches the flag to isStag22. While isStag22 stays set,
 * every frame turns the stag and runs it forward. Start sets FireButton.staghealth2 to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class hitMoveDestIns2 : MonoBehaviour
{
	public CharacterController controller2;
	[NonSerialized]
	public static bool invokeSet;
	[NonSerialized]
	public static GameObject stag2;
	Vector3 moveDirection;
	public float runSpeed;
	
	public virtual void Start()
	{
		FireButton.staghealth2 = 2;
		invokeSet = true;
	}
	
	public hitMoveDestIns2()
	{
		moveDirection = Vector3.forward;
		runSpeed = 1f;
	}
	
	public virtual void Update()
	{
		if (destroyAnimals.isStag2)
		{
			stag2 = FireButton.hit.collider.gameObject;
			controller2 = ((CharacterController)stag2.GetComponent(typeof(CharacterController)));
			(((PatrolBehaviornew)stag2.GetComponent(typeof(PatrolBehaviornew)))).enabled = false;
			(((moveaway)stag2.GetComponent(typeof(moveaway)))).enabled = false;
			destroyAnimals.isStag2 = false;
			// Swapping flags makes the capture block run once, while the block below repeats.
			destroyAnimals.isStag22 = true;
		}
		if (destroyAnimals.isStag22)
		{
			Vector3 tempVector = stag2.transform.eulerAngles;
			// Each frame the stag faces 90 degrees left of the player's current yaw.
			tempVector.y = moveaway.player.transform.eulerAngles.y-90;
			stag2.transform.eulerAngles = tempVector;
			RunAway2();
		}
		if ((FireButton.Stagbool && (FireButton.hit.collider.tag == "Stag2")) && invokeSet)
		{
			Invoke("stag2Func", 1f);
			// Prevents rescheduling while the hit condition stays true over many frames.
			invokeSet = false;
		}
	}
	
	public virtual void stag2Func()
	{
		destroyAnimals.isStag2 = true;
	}
	
	public virtual void RunAway2()
	{
		print("22222222222222222222");
		moveDirection = (Vector3.forward);
		moveDirection = (transform.TransformDirection(moveDirection));
		// Movement uses this component's forward axis. At 50 fps the vector passed is 40 × 0.02 =
		// 0.8 long.
		controller2.SimpleMove((moveDirection * 40) * Time.deltaTime);
		stag2.gameObject.animation.Stop("walk");
		stag2.animation.Play("run");
	}
}
