/*
 * On any collider entering, sets Translate3 to left, enables ArcherEnemyAI and disables Translate3
 * on EnemyArcher3c, then turns leftTrigger on and rightTrigger off.
 */
using UnityEngine;

public class Trigger2Enemy3 : MonoBehaviour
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
		
		Translate3.isLeft=true;
		Translate3.isRight=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher3c").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate3) GameObject.Find("EnemyArcher3c").GetComponent(typeof(Translate3))).enabled =false;
		// Turning off rightTrigger stops it firing until something reactivates it.
		leftTrigger.SetActive(true);
		rightTrigger.SetActive(false);
	}
}
