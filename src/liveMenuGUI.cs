/*
 * Plays a looping ambient soundscape of four steps: wind, birds, deer, then neww, which schedules
 * wind again. Update keeps the AudioSource's enabled state in step with the MusicOn preference.
 */
using System;
using UnityEngine;

[Serializable]
public class liveMenuGUI : MonoBehaviour
{
	public AudioClip windaudio;
	public AudioClip birdsaudio;
	public AudioClip stagAudio;
	public AudioClip WolfAudio;
	public AudioClip bearAudio;
	public AudioClip lionAudio;
	
	public virtual void Start()
	{
		wind();
	}
	
	public virtual void Update()
	{
		if (PlayerPrefs.GetString("MusicOn") == "True")
		{
			transform.audio.enabled = true;
		}
		// Only "True" and "False" change the source; any other stored value leaves it as it was.
		if (PlayerPrefs.GetString("MusicOn") == "False")
		{
			transform.audio.enabled = false;
		}
	}
	
	public virtual void wind()
	{
		transform.audio.PlayOneShot(windaudio, 2);
		transform.audio.PlayOneShot(WolfAudio, 1);
		transform.audio.PlayOneShot(bearAudio, 1);
		// The int overload of Random.Range excludes its maximum, so each step waits 6 or 7
		// seconds. A full cycle therefore takes 24 to 28 seconds.
		Invoke("birds", UnityEngine.Random.Range(6, 8));
	}
	
	public virtual void birds()
	{
		transform.audio.PlayOneShot(stagAudio, 1);
		transform.audio.PlayOneShot(birdsaudio, 2);
		Invoke("deer", UnityEngine.Random.Range(6, 8));
	}
	
	public virtual void deer()
	{
		transform.audio.PlayOneShot(windaudio, 1.5f);
		transform.audio.PlayOneShot(lionAudio, 3);
		Invoke("neww", UnityEngine.Random.Range(6, 8));
	}
	
	public virtual void neww()
	{
		transform.audio.PlayOneShot(windaudio, 2);
		transform.audio.PlayOneShot(birdsaudio, 1);
		Invoke("wind", UnityEngine.Random.Range(6, 8));
	}
}
