/*
 * Plays a timed menu intro. The title object appears at 3.5 seconds. At 4.2 seconds a dirt effect
 * spawns at dirtpos, patrol starts on the objects tagged 1 and 2, and the fall sound plays.
 */
using System;
using UnityEngine;

[Serializable]
public class liveMenuController : MonoBehaviour
{
	public GameObject title;
	public GameObject dirt;
	public AudioClip fallsound;
	public GameObject dirtpos;
	
	public virtual void Start()
	{
		Invoke("titleActive", 3.5f);
		Invoke("smokeActive", 4.2f);
	}
	
	public virtual void Update()
	{
	}
	
	public virtual void titleActive()
	{
		title.SetActive(true);
	}
	
	public virtual void smokeActive()
	{
		UnityEngine.Object.Instantiate(dirt, dirtpos.transform.position, transform.rotation);
		(((PatrolBehaviornew)GameObject.FindGameObjectWithTag("1").GetComponent(typeof(PatrolBehaviornew)))).enabled = true;
		(((PatrolBehaviornew)GameObject.FindGameObjectWithTag("2").GetComponent(typeof(PatrolBehaviornew)))).enabled = true;
		// Plays only when the stored MusicOn string is exactly "True"; a missing key or any other
		// value stays silent.
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			transform.audio.PlayOneShot(fallsound, 10);
		}
	}
}
