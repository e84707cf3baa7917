/*
 * Moves the archer to the 100-target or moving-target station when MainMenu requests it. It copies
 * that station's pose onto ArcherPoint1 and activates the matching target.
 */
using System;
using UnityEngine;

[Serializable]
public class practiceControl : MonoBehaviour
{
	public GameObject Target1;
	public GameObject Target2;
	public GameObject Target3;
	public GameObject ArcherPoint1;
	public GameObject ArcherPoint2;
	public GameObject ArcherPoint3;
	[NonSerialized]
	public static bool isFifty;
	
	public virtual void Start()
	{
	}
	
	public virtual void Update()
	{
		if (MainMenu.isHundred)
		{
			ArcherPoint1.transform.position = ArcherPoint2.transform.position;
			ArcherPoint1.transform.rotation = ArcherPoint2.transform.rotation;
			Target2.SetActive(true);
			// The request is consumed, so the move happens once per request. If both flags are set
			// in one frame, the moving-target pose wins because it is applied second.
			MainMenu.isHundred = false;
		}
		if (MainMenu.isMovingTarget)
		{
			ArcherPoint1.transform.position = ArcherPoint3.transform.position;
			ArcherPoint1.transform.rotation = ArcherPoint3.transform.rotation;
			Target3.SetActive(true);
			MainMenu.isMovingTarget = false;
		}
	}
}
