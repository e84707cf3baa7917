/*
 * On any collider entering, sets Translate19 to right, switches EnemyArcher1s9 from Translate19
 * and patrol to ArcherEnemyAI, and turns rightTrigger on and leftTrigger off.
 */
using UnityEngine;

public class Trigger1Enemy19 : MonoBehaviour {
	
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	
	public virtual void  Start ()
	{
		rightTrigger.SetActive(true);
		leftTrigger.SetActive(true);
	}

	public virtual void Update () {
		
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		// Any collider fires this, because other is never checked.
		Translate19.isRight=true;
		Translate19.isLeft=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher1s9").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate19) GameObject.Find("EnemyArcher1s9").GetComponent(typeof(Translate19))).enabled =false;
		((PatrolBehaviornew) GameObject.Find("EnemyArcher1s9").GetComponent(typeof(PatrolBehaviornew))).enabled =false;
		rightTrigger.SetActive(true);
		leftTrigger.SetActive(false);
	}
}
