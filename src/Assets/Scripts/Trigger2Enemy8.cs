/*
 * On any collider entering, sets Translate8 to left, enables ArcherEnemyAI and disables Translate8
 * on EnemyArcher8h, then turns leftTrigger on and rightTrigger off.
 */
using UnityEngine;

public class Trigger2Enemy8 : MonoBehaviour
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
		
		// Any collider fires this, because other is never checked.
		Translate8.isLeft=true;
		Translate8.isRight=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher8h").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate8) GameObject.Find("EnemyArcher8h").GetComponent(typeof(Translate8))).enabled =false;
		leftTrigger.SetActive(true);
		rightTrigger.SetActive(false);
	}
}
