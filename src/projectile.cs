/*
 * Start records the arrow's parent and its local pose in the quiver, and GoBackToQuiver reparents
 * the arrow there and restores that pose, so it depends on Start having run first.
 */
using System;
using UnityEngine;

[Serializable]
public class projectile : MonoBehaviour
{
	private Transform quiver;

	private Vector3 quiverLocalPosition;

	private Vector3 quiverLocalRotation;

	public virtual void Start()
	{
		quiver = transform.parent;
		quiverLocalPosition = transform.localPosition;
		quiverLocalRotation = transform.localRotation.eulerAngles;
	}

	public virtual void GoBackToQuiver()
	{
		transform.parent = quiver;
		transform.localPosition = quiverLocalPosition;
		transform.localEulerAngles = quiverLocalRotation;
	}
}
