/*
 * On any collider entering, sets Translate1 to left, enables ArcherEnemyAI and disables Translate1
 * on EnemyArcher1a, then turns leftTrigger on and rightTrigger off.
 */
using UnityEngine;

public class Trigger2Enemy1 : MonoBehaviour
{
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	
	public virtual void  Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		Translate1.isLeft=true;
		Translate1.isRight=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher1a").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate1) GameObject.Find("EnemyArcher1a").GetComponent(typeof(Translate1))).enabled =false;
		leftTrigger.SetActive(true);
		rightTrigger.SetActive(false);
		
	}
}
