/*
 * When any collider enters this trigger, it restores the player to full health: +12 capped at 12.
 * It then spawns the particle effect at its own pose and destroys itself.
 */
using System;
using UnityEngine;

[Serializable]
public class quiverScript : MonoBehaviour
{
	public GameObject particleEffect;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void OnTriggerEnter(Collider other)
	{
		print("collision occurred.....");
		FireButton.Playerhealth += 12;
		if (FireButton.Playerhealth > 12)
		{
			FireButton.Playerhealth = 12;
		}
		UnityEngine.Object.Instantiate(particleEffect, transform.position, transform.rotation);
		UnityEngine.Object.Destroy(gameObject);
	}
}
