/*
 * Loops an elephant through idle and tusk attack. Idle plays with a sound, the attack follows
 * after 5 seconds, and idle with sound returns 2 seconds later.
 */
using UnityEngine;

public class Elephanti : MonoBehaviour {

	// Use this for initialization
	public  AudioClip Elesound;
	void Start () {
		
		animation.CrossFade("idleLookAround",0.2f,PlayMode.StopAll);
		audio.PlayOneShot(Elesound, 1.0f);
		Invoke("anim",5);
		
	}
	
	// Update is called once per frame
	void Update () {
	
		
	}
	public void anim()
	{
		animation.CrossFade("TuskComboAttack",0.2f,PlayMode.StopAll);
		
		Invoke("anim2",2);
	}
	public void anim2()
	{
	animation.CrossFade("idleLookAround",0.2f,PlayMode.StopAll);
			audio.PlayOneShot(Elesound, 1.0f);
		Invoke("anim",5);
	
	}
}
