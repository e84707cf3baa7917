/*
 * Activates two trigger objects once, and when any collider enters this trigger, switches the
 * object named EnemyArcher2b from its PatrolBehaviornew to its ArcherEnemyAI.
 */
using UnityEngine;

public class TriggerEnemy2 : MonoBehaviour
{
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	[System.NonSerialized]
	public static bool isPatrolTrig2;
	public virtual void  Start ()
	{
		
		isPatrolTrig2=true;
	}
	
	public virtual void  Update (){
		if (isPatrolTrig2){
			rightTrigger.SetActive(true);
			leftTrigger.SetActive(true);
			// The flag is static and shared by every instance, so after Start only the first
			// Update to run activates its triggers.
			isPatrolTrig2=false;
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		((ArcherEnemyAI) GameObject.Find("EnemyArcher2b").GetComponent(typeof(ArcherEnemyAI))).enabled =true;
		((PatrolBehaviornew) GameObject.Find("EnemyArcher2b").GetComponent(typeof(PatrolBehaviornew))).enabled =false;
		
	}
}
