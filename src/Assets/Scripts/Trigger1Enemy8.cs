/*
 * On any collider entering, points Translate8 right and swaps EnemyArcher8h from patrol and
 * walking to ArcherEnemyAI. It leaves the right trigger active and the left one inactive.
 */
using UnityEngine;

public class Trigger1Enemy8 : MonoBehaviour
{
	
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	[System.NonSerialized]
	public static bool isEightTrig;
	public virtual void  Start ()
	{
		
		isEightTrig=true;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		if (isEightTrig){
			rightTrigger.SetActive(true);
			leftTrigger.SetActive(true);
			isEightTrig=false;
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		// GameObject.Find returns null if EnemyArcher8h is renamed or inactive, and the component
		// access below then throws.
		Translate8.isRight=true;
		Translate8.isLeft=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher8h").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate8) GameObject.Find("EnemyArcher8h").GetComponent(typeof(Translate8))).enabled =false;
		((PatrolBehaviornew) GameObject.Find("EnemyArcher8h").GetComponent(typeof(PatrolBehaviornew))).enabled =false;
		rightTrigger.SetActive(true);
		leftTrigger.SetActive(false);
	}
}
