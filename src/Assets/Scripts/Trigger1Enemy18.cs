/*
 * On any collider entering, sets Translate18 to right and hands EnemyArcher1r8 to ArcherEnemyAI,
 * disabling walking and patrol.
 */
using UnityEngine;

public class Trigger1Enemy18 : MonoBehaviour
{
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	
	public virtual void  Start ()
	{
		// Both triggers start active; entering this one then turns the left one off.
		rightTrigger.SetActive(true);
		leftTrigger.SetActive(true);
	}
	
	// Update is called once per frame
	public virtual void  Update (){
		
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		// Logs on every entry, before any state changes.
		print ("18888888...right is true");
		Translate18.isRight=true;
		Translate18.isLeft=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher1r8").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate18) GameObject.Find("EnemyArcher1r8").GetComponent(typeof(Translate18))).enabled =false;
		((PatrolBehaviornew) GameObject.Find("EnemyArcher1r8").GetComponent(typeof(PatrolBehaviornew))).enabled =false;
		rightTrigger.SetActive(true);
		leftTrigger.SetActive(false);
	}
}
