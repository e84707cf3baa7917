/*
 * Shows the bow and arrow and loops three animations through Invoke. Talking lasts 1 second,
 * standing 3 and looking around 4, then talking again.
 */
using UnityEngine;

public class EnemyNormal9 : MonoBehaviour {
public GameObject bow;
public GameObject arrow;
	// Use this for initialization
	void Start () 
	{
		bow.SetActive(true);
		arrow.SetActive(true);
		Invoke("anim1", 0);
		
		}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
public void anim1(){
		gameObject.animation.CrossFade("ARCH_talking", 0.2f);
		
		Invoke("anim2",1);
		
		}
public void anim2(){
		gameObject.animation.CrossFade("ARCH_StandingFree", 0.2f);
		
		Invoke("anim3", 3);
		
		}
public void anim3(){
		gameObject.animation.CrossFade("ARCH_looking_around", 0.2f);
		
		Invoke("anim1", 4);
		
		}
}
