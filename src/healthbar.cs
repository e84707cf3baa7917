/*
 * Draws a health-bar texture with its outline in the top-left of the screen on every GUI pass,
 * sized as fractions of the screen. While the menu state is 4, 5 or 6, it also tracks where a
 * point one object-height above this object lands on screen.
 */
using System;
using UnityEngine;

[Serializable]
public class healthbar : MonoBehaviour
{
	public Texture healthBar;
	public Texture healthBarOutline;
	public GameObject mainCam;
	int healthBarWidth;
	int healthBarHeight;
	float left;
	float top;
	Vector3 healthBarScreenPosition;
	[NonSerialized]
	public static bool blink;
	public GameObject target;
	public float healthPercent;
	
	public virtual void Start()
	{
		blink=false;
	}
	
	public healthbar()
	{
		healthBarWidth = 50;
		healthBarHeight = 5;
	}
	
	public virtual void Update()
	{
		// Runs only for MainMenu.count 4, 5 or 6. target is overwritten with this object every
		// time, so any Inspector value is replaced.
		if (((MainMenu.count == 4) || (MainMenu.count == 5)) || (MainMenu.count == 6))
		{
			target = this.gameObject;
			Vector3 playerPos = target.transform.position + new Vector3(0, target.transform.lossyScale.y, 0);
			healthBarScreenPosition = Camera.main.WorldToScreenPoint(playerPos);
			left = (healthBarScreenPosition.x - (healthBarWidth / 2));
			// GUI y grows downward, so screen y is flipped. With integer division 5/2 gives 2, so
			// on a 480-high screen a point at y=100 yields top = 480 - 102 = 378.
			top = (Screen.height - (healthBarScreenPosition.y + (healthBarHeight / 2)));
		}
	}
	
	public virtual void OnGUI()
	{
		GUI.DrawTexture(new Rect(Screen.width * 0.155f, Screen.height * 0.068f, Screen.width * 0.11f, Screen.height * 0.04f), healthBar);
		GUI.DrawTexture(new Rect(Screen.width * 0.15f, Screen.height * 0.06f, Screen.width * 0.2f, Screen.height * 0.061f), healthBarOutline);
	}
}
