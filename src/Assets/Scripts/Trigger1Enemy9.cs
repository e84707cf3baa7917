/*
 * On any collider entering, points Translate9 right and swaps EnemyArcher9i from patrol and
 * walking to ArcherEnemyAI. It leaves the right trigger active and the left one inactive.
 */
using UnityEngine;

public class Trigger1Enemy9 : MonoBehaviour
{
	
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	[System.NonSerialized]
	public static bool isNineTrig;
	public virtual void  Start ()
	{
		
		isNineTrig=true;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		if (isNineTrig){
			rightTrigger.SetActive(true);
			leftTrigger.SetActive(true);
			isNineTrig=false;
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		// Any collider entering fires this, because other is never checked.
		Translate9.isRight=true;
		Translate9.isLeft=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher9i").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate9) GameObject.Find("EnemyArcher9i").GetComponent(typeof(Translate9))).enabled =false;
		((PatrolBehaviornew) GameObject.Find("EnemyArcher9i").GetComponent(typeof(PatrolBehaviornew))).enabled =false;
		rightTrigger.SetActive(true);
		leftTrigger.SetActive(false);
	}
}
