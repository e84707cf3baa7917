using UnityEngine;

public class EnemyNormal7 : MonoBehaviour {
public GameObject bow;
public GameObject arrow;
	// Use this for initialization
	void Start () 
	{
		// Armed from the start, looking around every frame.
		bow.SetActive(true);
		arrow.SetActive(true);
			}
	
	// Update is called once per frame
	void Update () 
	{
		gameObject.animation.CrossFade("ARCH_looking_around",0.2f);
		
			
	}
}
