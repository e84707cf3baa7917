/*
 * On any collider entering, sets Translate19 to left and enables ArcherEnemyAI on EnemyArcher1s9,
 * disabling Translate19. It then turns leftTrigger on and rightTrigger off.
 */
using UnityEngine;

public class Trigger2Enemy19 : MonoBehaviour {
	
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	
	public virtual void  Start ()
	{
		
	}

	public virtual void Update () {
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		Translate19.isLeft=true;
		Translate19.isRight=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher1s9").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate19) GameObject.Find("EnemyArcher1s9").GetComponent(typeof(Translate19))).enabled =false;
		leftTrigger.SetActive(true);
		rightTrigger.SetActive(false);
	}
}
