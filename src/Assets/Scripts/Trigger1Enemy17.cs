/*
 * On any collider entering, sets Translate17 to right, switches EnemyArcher1q7 from Translate17
 * and patrol to ArcherEnemyAI, and turns rightTrigger on and leftTrigger off.
 */
using UnityEngine;

public class Trigger1Enemy17 : MonoBehaviour
{
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	
	
	public virtual void  Start ()
	{
		
		rightTrigger.SetActive(true);
		leftTrigger.SetActive(true);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		// Translate17 is disabled just after, so this flag only matters if that component is
		// enabled again.
		Translate17.isRight=true;
		Translate17.isLeft=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher1q7").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate17) GameObject.Find("EnemyArcher1q7").GetComponent(typeof(Translate17))).enabled =false;
		((PatrolBehaviornew) GameObject.Find("EnemyArcher1q7").GetComponent(typeof(PatrolBehaviornew))).enabled =false;
		rightTrigger.SetActive(true);
		leftTrigger.SetActive(false);
		
	}
}
