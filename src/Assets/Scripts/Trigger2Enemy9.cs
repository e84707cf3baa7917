/*
 * On any collider entering, sets Translate9 to left, enables ArcherEnemyAI and disables Translate9
 * on EnemyArcher9i, then turns leftTrigger on and rightTrigger off.
 */
using UnityEngine;

public class Trigger2Enemy9 : MonoBehaviour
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
		
		Translate9.isLeft=true;
		Translate9.isRight=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher9i").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate9) GameObject.Find("EnemyArcher9i").GetComponent(typeof(Translate9))).enabled =false;
		leftTrigger.SetActive(true);
		rightTrigger.SetActive(false);
	}
}
