/*
 * Activates two trigger objects once, and when any collider enters this trigger, switches the
 * object named EnemyArcher5e from its PatrolBehaviornew to its ArcherEnemyAI.
 */
using UnityEngine;

public class TriggerEnemy5 : MonoBehaviour
{
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	[System.NonSerialized]
	public static bool isPatrolTrig5;
	public virtual void  Start ()
	{
		
		isPatrolTrig5=true;
	}
	
	public virtual void  Update (){
		if (isPatrolTrig5){
			rightTrigger.SetActive(true);
			leftTrigger.SetActive(true);
			// The flag is static and shared by every instance, so after Start only the first
			// Update to run activates its triggers.
			isPatrolTrig5=false;
		}
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		((ArcherEnemyAI) GameObject.Find("EnemyArcher5e").GetComponent(typeof(ArcherEnemyAI))).enabled =true;
		((PatrolBehaviornew) GameObject.Find("EnemyArcher5e").GetComponent(typeof(PatrolBehaviornew))).enabled =false;
		
	}
}
