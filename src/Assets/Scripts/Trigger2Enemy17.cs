/*
 * On any collider entering, sets Translate17 to left, enables ArcherEnemyAI and disables
 * Translate17 on EnemyArcher1q7, then turns leftTrigger on and rightTrigger off.
 */
using UnityEngine;

public class Trigger2Enemy17 : MonoBehaviour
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
		
		Translate17.isLeft=true;
		Translate17.isRight=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher1q7").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate17) GameObject.Find("EnemyArcher1q7").GetComponent(typeof(Translate17))).enabled =false;
		leftTrigger.SetActive(true);
		rightTrigger.SetActive(false);
	}
}
