/*
 * On any collider entering, sets Translate18 to left, enables ArcherEnemyAI and disables
 * Translate18 on EnemyArcher1r8, then turns leftTrigger on and rightTrigger off.
 */
using UnityEngine;

public class Trigger2Enemy18 : MonoBehaviour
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
		
		Translate18.isLeft=true;
		Translate18.isRight=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher1r8").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate18) GameObject.Find("EnemyArcher1r8").GetComponent(typeof(Translate18))).enabled =false;
		leftTrigger.SetActive(true);
		rightTrigger.SetActive(false);
	}
}
