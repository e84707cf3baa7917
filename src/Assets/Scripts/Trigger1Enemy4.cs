/*
 * On any collider entering, points Translate4 right and swaps EnemyArcher4d from patrol and
 * walking to ArcherEnemyAI. It leaves the right trigger active and the left one inactive.
 */
using UnityEngine;

public class Trigger1Enemy4 : MonoBehaviour
{
	
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	[System.NonSerialized]
	public static bool isFourTrig;
	public virtual void  Start ()
	{
		
		isFourTrig=true;
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		if (isFourTrig){
			rightTrigger.SetActive(true);
			leftTrigger.SetActive(true);
			isFourTrig=false;
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		// isRight is set while Translate4 is disabled below, so it only takes effect if that
		// component is enabled again.
		Translate4.isRight=true;
		Translate4.isLeft=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher4d").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate4) GameObject.Find("EnemyArcher4d").GetComponent(typeof(Translate4))).enabled =false;
		((PatrolBehaviornew) GameObject.Find("EnemyArcher4d").GetComponent(typeof(PatrolBehaviornew))).enabled =false;
		rightTrigger.SetActive(true);
		leftTrigger.SetActive(false);
	}
}
