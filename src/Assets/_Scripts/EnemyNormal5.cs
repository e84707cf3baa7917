using UnityEngine;

public class EnemyNormal5 : MonoBehaviour {
public GameObject bow;
public GameObject arrow;
	// Use this for initialization
	void Start () 
	{
		bow.SetActive(false);
		arrow.SetActive(false);
			}
	
	// Update is called once per frame
	void Update () 
	{
		gameObject.animation.CrossFade("ARCH_looking_around",0.2f);
		// Weapons appear only when Playerhealth is exactly 11. Nothing here hides them again.
		if(FireButton.Playerhealth==11)
		{
			bow.SetActive(true);
		arrow.SetActive(true);
		}
	}
}
