/*
 * Each LateUpdate copies target's world position unless disabled, leaving rotation alone.
 */
using System;
using UnityEngine;

[Serializable]
public class stickTo : MonoBehaviour
{
	public Transform target;

	public bool disabled;

	public virtual void LateUpdate()
	{
		if (!disabled)
		{
			transform.position = target.position;
		}
	}
}
