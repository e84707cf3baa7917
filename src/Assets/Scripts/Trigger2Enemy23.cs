/*
 * On any collider entering, sets Translate23 to left and enables ArcherEnemyAI on EnemyArcher23,
 * disabling Translate23. It then turns leftTrigger on and rightTrigger off.
 */
using UnityEngine;

public class Trigger2Enemy23 : MonoBehaviour {
	
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	
	public virtual void  Start ()
	{
		
	}

	public virtual void Update () {
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		Translate23.isLeft=true;
		Translate23.isRight=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher23").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate23) GameObject.Find("EnemyArcher23").GetComponent(typeof(Translate23))).enabled =false;
		leftTrigger.SetActive(true);
		rightTrigger.SetActive(false);
	}
}
