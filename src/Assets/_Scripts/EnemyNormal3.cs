using UnityEngine;

public class EnemyNormal3 : MonoBehaviour {
public GameObject bow;
public GameObject arrow;
	// Use this for initialization
	void Start () 
	{
		// Unarmed. No animation is driven from this script.
		bow.SetActive(false);
		arrow.SetActive(false);
			}
	
	// Update is called once per frame
	void Update () 
	{
		
	}
}
