/*
 * Spawns and respawns the hunt's animals. Start places two rabbits at stag1T and five stags at
 * their own spawn points. Update watches for a rabbit's death animation, heals the player and
 * spawns a replacement. It also respawns a stag whenever destroyAnimals raises that stag's
 * stagInst flag. Both rabbits share the israbbit gate.
 */
using System;
using UnityEngine;

[Serializable]
public class newController : MonoBehaviour
{
	public bool israbbit;
	public GameObject rabbit1;
	public GameObject rabbit2;
	public GameObject stag1;
	public GameObject stag2;
	public GameObject stag3;
	public GameObject stag4;
	public GameObject stag5;
	public Transform stag1T;
	public Transform stag2T;
	public Transform stag3T;
	public Transform stag4T;
	public Transform stag5T;
	
	public virtual void Start()
	{
		israbbit = true;
		UnityEngine.Object.Instantiate(rabbit1, stag1T.transform.position, stag1T.transform.rotation);
		UnityEngine.Object.Instantiate(rabbit2, stag1T.transform.position, stag1T.transform.rotation);
		UnityEngine.Object.Instantiate(stag1, stag1T.transform.position, stag1T.transform.rotation);
		UnityEngine.Object.Instantiate(stag2, stag2T.transform.position, stag2T.transform.rotation);
		UnityEngine.Object.Instantiate(stag3, stag3T.transform.position, stag3T.transform.rotation);
		UnityEngine.Object.Instantiate(stag4, stag4T.transform.position, stag4T.transform.rotation);
		UnityEngine.Object.Instantiate(stag5, stag5T.transform.position, stag5T.transform.rotation);
	}
	
	public virtual void Update()
	{
		// The death clip plays over many frames; israbbit stops it from healing every frame.
		// Because the gate is shared, only one rabbit reward counts per 5-second window.
		if (GameObject.Find("RABBIT1(Clone)").animation.IsPlaying("death") && israbbit)
		{
			FireButton.Playerhealth += 4;
			if (FireButton.Playerhealth > 12)
			{
				// Caps health at 12. For example, 10 + 4 = 14 becomes 12.
				FireButton.Playerhealth = 12;
			}
			UnityEngine.Object.Instantiate(rabbit1, stag1T.transform.position, stag1T.transform.rotation);
			israbbit = false;
			// Re-arms the rabbit check after 5 seconds.
			Invoke("israbbitFunc", 5f);
		}
		if (GameObject.Find("RABBIT2(Clone)").animation.IsPlaying("death") && israbbit)
		{
			FireButton.Playerhealth += 4;
			if (FireButton.Playerhealth > 12)
			{
				FireButton.Playerhealth = 12;
			}
			// The second rabbit also respawns at stag1T, not at a spawn point of its own.
			UnityEngine.Object.Instantiate(rabbit2, stag1T.transform.position, stag1T.transform.rotation);
			israbbit = false;
			Invoke("israbbitFunc", 5f);
		}
		// Each flag causes exactly one spawn and is cleared here, so another stag needs
		// destroyAnimals to set it again.
		if (destroyAnimals.stagInst1)
		{
			UnityEngine.Object.Instantiate(stag1, stag1T.transform.position, stag1T.transform.rotation);
			destroyAnimals.stagInst1 = false;
		}
		if (destroyAnimals.stagInst2)
		{
			UnityEngine.Object.Instantiate(stag2, stag2T.transform.position, stag2T.transform.rotation);
			destroyAnimals.stagInst2 = false;
		}
		if (destroyAnimals.stagInst3)
		{
			UnityEngine.Object.Instantiate(stag3, stag3T.transform.position, stag3T.transform.rotation);
			destroyAnimals.stagInst3 = false;
		}
		if (destroyAnimals.stagInst4)
		{
			UnityEngine.Object.Instantiate(stag4, stag4T.transform.position, stag4T.transform.rotation);
			destroyAnimals.stagInst4 = false;
		}
		if (destroyAnimals.stagInst5)
		{
			UnityEngine.Object.Instantiate(stag5, stag5T.transform.position, stag5T.transform.rotation);
			destroyAnimals.stagInst5 = false;
		}
	}
	
	public virtual void israbbitFunc()
	{
		israbbit = true;
	}
}
