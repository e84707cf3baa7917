/*
 * Makes the stag tagged Stag4 run after a hit. A stag hit on it schedules stag4Func one second
 * later. The next Update disables the hit object's PatrolBehaviornew and moveaway, then switches
 * isStag4 to isStag44 so that capture happens once. Every frame after that, it turns and runs
 * whatever FireButton.hit.collider currently refers to. Start sets FireButton.staghealth4 to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class hitMoveDestIns4 : MonoBehaviour
{
	public CharacterController controller4;
	[NonSerialized]
	public static bool invokeSet;
	[NonSerialized]
	public static GameObject stag4;
	Vector3 moveDirection;
	public float runSpeed;
	
	public virtual void Start()
	{
		invokeSet = true;
		FireButton.staghealth4 = 2;
	}
	
	public hitMoveDestIns4()
	{
		moveDirection = Vector3.forward;
		runSpeed = 1f;
	}
	
	public virtual void Update()
	{
		if (destroyAnimals.isStag4)
		{
			// stag4 is never set; every access goes through FireButton.hit.collider.
			controller4 = ((CharacterController)FireButton.hit.collider.gameObject.GetComponent(typeof(CharacterController)));
			(((PatrolBehaviornew)FireButton.hit.collider.gameObject.GetComponent(typeof(PatrolBehaviornew)))).enabled = false;
			(((moveaway)FireButton.hit.collider.gameObject.GetComponent(typeof(moveaway)))).enabled = false;
			destroyAnimals.isStag4 = false;
			destroyAnimals.isStag44 = true;
		}
		if (destroyAnimals.isStag44)
		{
			// Re-read each frame, so the object handled follows FireButton's latest hit.
			Vector3 tempVector = FireButton.hit.collider.gameObject.transform.eulerAngles;
			tempVector.y = moveaway.player.transform.eulerAngles.y-90;
			FireButton.hit.collider.gameObject.transform.eulerAngles = tempVector;
			RunAway4();
		}
		if ((FireButton.Stagbool && (FireButton.hit.collider.tag == "Stag4")) && invokeSet)
		{
			Invoke("stag4Func", 1f);
			// Ensures the one-second delay is queued only once after Start.
			invokeSet = false;
		}
	}
	
	public virtual void stag4Func()
	{
		destroyAnimals.isStag4 = true;
	}
	
	public virtual void RunAway4()
	{
		print("44444444444444444444444444");
		moveDirection = (Vector3.forward);
		moveDirection = (transform.TransformDirection(moveDirection));
		// Movement is this component's forward axis × 40 × deltaTime, about 0.8 long at 50 fps.
		controller4.SimpleMove((moveDirection * 40) * Time.deltaTime);
		FireButton.hit.collider.gameObject.animation.Stop("walk");
		FireButton.hit.collider.gameObject.animation.Play("run");
	}
}
