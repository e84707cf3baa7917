/*
 * Loops a lion between idle and roar. It roars 4 seconds after start, returns to idle 1.6 seconds
 * later, and roars again 2 seconds after that. anim and anim2 keep scheduling each other, so a
 * roar recurs every 3.6 seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class lioni : MonoBehaviour
{
	public AudioClip roarsound;
	
	public virtual void Start()
	{
		transform.animation.CrossFade("idle", 0.2f, PlayMode.StopAll);
		Invoke("anim", 4.0f);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void anim()
	{
		transform.animation.CrossFade("roar", 0.2f, PlayMode.StopAll);
		transform.audio.PlayOneShot(roarsound, 0.5f);
		Invoke("anim2", 1.6f);
	}
	
	public virtual void anim2()
	{
		transform.animation.CrossFade("idle", 0.2f, PlayMode.StopAll);
		Invoke("anim", 2.0f);
	}
}
