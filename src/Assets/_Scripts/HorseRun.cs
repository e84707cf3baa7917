/*
 * Enables the AudioSource and assigns the horse voice clip only while ARCH_Run plays and the
 * MusicOn preference is "True". Otherwise it disables the source every frame.
 */
using UnityEngine;

public class HorseRun : MonoBehaviour {
public AudioClip horsVoice;
public AudioClip horsWalkSound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(gameObject.animation.IsPlaying("ARCH_Run"))
		{
		if(PlayerPrefs.GetString("MusicOn")=="True")
		{
	(GetComponent(typeof(AudioSource)) as AudioSource).enabled =true;
	 gameObject.audio.clip=horsVoice;
		}
		else (GetComponent(typeof(AudioSource)) as AudioSource).enabled =false;

		}
		else (GetComponent(typeof(AudioSource)) as AudioSource).enabled =false;
	}
}
