using UnityEngine;

public class EnemyNormal6 : MonoBehaviour {
public GameObject bow;
public GameObject arrow;
	// Use this for initialization
	void Start () 
	{
		
	
		}
	
	// Update is called once per frame
	void Update () 
	{
		
		// Aim is requested every frame. Weapon visibility is left as set in the scene.
		gameObject.animation.CrossFade("ARCH_aim",0.2f);
		
	}
}
