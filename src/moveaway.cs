/*
 * Drives a fleeing animal from its distance to the object tagged Player. Each frame CheckStatus
 * picks idle or Scared, and Update dispatches to walking or running. It toggles the patrol script
 * so the two behaviours don't both move the animal. The static player transform is shared with
 * other scripts that read its yaw.
 */
using System;
using UnityEngine;

[Serializable]
public class moveaway : MonoBehaviour
{
	public bool distLimit;
	public PatrolBehaviornew patrolB;
	public Animation modelAnimation;
	public float awareDistance;
	public float scaredDistance;
	[NonSerialized]
	public static Transform player;
	public float currentDist;
	public float dist;
	public float dist1;
	public float dist2;
	public float dist3;
	public float dist4;
	public float dist5;
	public float runSpeed;
	AIStatus status;
	public CharacterController controller;
	Vector3 moveDirection;
	
	public virtual void Awake()
	{
		this.controller = ((CharacterController)GetComponent(typeof(CharacterController)));
	}
	
	public moveaway()
	{
		awareDistance = 8.0f;
		scaredDistance = 4.0f;
		runSpeed = 50.0f;
		status = AIStatus.idle;
		moveDirection = Vector3.forward;
	}
	
	public virtual void Update()
	{
		CheckStatus();
		switch (status)
		{
			case AIStatus.idle:
				idle();
				break;
			case AIStatus.Scared:
				RunAway();
				break;
		}
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		var tempVector = transform.eulerAngles;
		tempVector.y = player.transform.eulerAngles.y-90;
		transform.eulerAngles = tempVector;
	}
	
	public virtual void idle()
	{
		animation.Stop("run");
		animation.Play("walk");
	}
	
	public virtual void RunAway()
	{
		moveDirection = (Vector3.forward);
		moveDirection = (transform.TransformDirection(moveDirection));
		// With runSpeed 50 at 50 fps, SimpleMove receives a vector of length 50 × 0.02 = 1.
		moveDirection *= runSpeed;
		controller.SimpleMove((moveDirection * Time.deltaTime));
		animation.Stop("idle1");
		animation.Stop("walk");
		animation.Play("run");
	}
	
	public virtual void CheckStatus()
	{
		// Looked up every frame and stored in the static field, so other classes see the latest
		// Player transform.
		player = GameObject.FindGameObjectWithTag("Player").transform;
		dist = (player.position - transform.position).magnitude;
		if ((dist < scaredDistance) || FireButton.stagExcited)
		{
			// distLimit makes this alignment happen once per scare. After that the animal runs
			// along the player's facing instead of being re-aimed every frame.
			if (distLimit)
			{
				var tempVector = transform.eulerAngles;
				tempVector.y = player.transform.eulerAngles.y;
				transform.eulerAngles = tempVector;
				distLimit = false;
			}
			patrolB.enabled = false;
			status = AIStatus.Scared;
		}
		else if (!(dist <= awareDistance))
		{
			distLimit = true;
			patrolB.enabled = true;
			status = AIStatus.idle;
		}
	}
}
