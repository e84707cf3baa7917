/*
 * Sizes this object's GUITexture to screen-relative bounds once at start and keeps the result.
 */
using System;
using UnityEngine;

[Serializable]
public class joy : MonoBehaviour
{
	GUITexture gui2;
	Rect defaultRect;
	
	public virtual void Start()
	{
		gui2 = ((GUITexture)GetComponent(typeof(GUITexture)));
		// pixelInset hands back a Rect copy, so each field is changed on a local and written back.
		// On 800×480 this gives x 280, y 24, width 560, height 480.
		Rect inset = gui2.pixelInset;
		inset.x = Screen.width * .35f;
		gui2.pixelInset = inset;
		inset = gui2.pixelInset;
		inset.y = Screen.height * .05f;
		gui2.pixelInset = inset;
		inset = gui2.pixelInset;
		inset.width = Screen.width * .7f;
		gui2.pixelInset = inset;
		inset = gui2.pixelInset;
		inset.height = Screen.height;
		gui2.pixelInset = inset;
		defaultRect = gui2.pixelInset;
	}
	
	public virtual void Update()
	{
	}
}
