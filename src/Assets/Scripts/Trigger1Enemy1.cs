/*
 * On any collider entering, sets Translate1 to right and switches EnemyArcher1a from patrol and
 * Translate1 to ArcherEnemyAI. It then turns rightTrigger on and leftTrigger off.
 */
using UnityEngine;

public class Trigger1Enemy1 : MonoBehaviour
{
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	[System.NonSerialized]
	public static bool isOneTrig;
	public virtual void  Start ()
	{
		
		isOneTrig=true;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// The first Update activates both triggers once. The flag is static, so one instance
		// clears it for all.
		if (isOneTrig){
			rightTrigger.SetActive(true);
			leftTrigger.SetActive(true);
			isOneTrig=false;
			
			
			
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		Translate1.isRight=true;
		Translate1.isLeft=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher1a").GetComponent(typeof(ArcherEnemyAI))).enabled =true;
		((PatrolBehaviornew) GameObject.Find("EnemyArcher1a").GetComponent(typeof(PatrolBehaviornew))).enabled =false;
		((Translate1) GameObject.Find("EnemyArcher1a").GetComponent(typeof(Translate1))).enabled =false;
		rightTrigger.SetActive(true);
		leftTrigger.SetActive(false);
		
	}
}
