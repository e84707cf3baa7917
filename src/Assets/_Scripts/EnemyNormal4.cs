using UnityEngine;

public class EnemyNormal4 : MonoBehaviour {
public GameObject bow;
public GameObject arrow;
	// Use this for initialization
public GameObject Sword;	
	void Start () 
	{
		bow.SetActive(false);
		arrow.SetActive(false);
		Sword.SetActive(true);
		
		}
	
	// Update is called once per frame
	void Update () 
	{
		// Requested every frame, so parry stays the clip being faded to.
		gameObject.animation.CrossFade("ARCH_parry",0.2f);
		
	}
}
