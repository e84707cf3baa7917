/*
 * On any collider entering, points Translate3 right and swaps EnemyArcher3c from patrol and
 * walking to ArcherEnemyAI. It leaves the right trigger active and the left one inactive.
 */
using UnityEngine;

public class Trigger1Enemy3 : MonoBehaviour
{
	
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	[System.NonSerialized]
	public static bool isThreeTrig;
	public virtual void  Start ()
	{
		
		isThreeTrig=true;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		// Both triggers come on once, on the first frame.
		if (isThreeTrig){
			rightTrigger.SetActive(true);
			leftTrigger.SetActive(true);
			isThreeTrig=false;
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		Translate3.isRight=true;
		Translate3.isLeft=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher3c").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate3) GameObject.Find("EnemyArcher3c").GetComponent(typeof(Translate3))).enabled =false;
		((PatrolBehaviornew) GameObject.Find("EnemyArcher3c").GetComponent(typeof(PatrolBehaviornew))).enabled =false;
		// Deactivating leftTrigger stops it firing until something reactivates it.
		rightTrigger.SetActive(true);
		leftTrigger.SetActive(false);
	}
}
