/*
 * On any collider entering, sets Translate23 to right, switches EnemyArcher23 from Translate23 and
 * patrol to ArcherEnemyAI, and turns rightTrigger on and leftTrigger off.
 */
using UnityEngine;

public class Trigger1Enemy23 : MonoBehaviour {
	
	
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
		
		// The flag is static, so it steers every Translate23 instance, not just EnemyArcher23.
		Translate23.isRight=true;
		Translate23.isLeft=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher23").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate23) GameObject.Find("EnemyArcher23").GetComponent(typeof(Translate23))).enabled =false;
		((PatrolBehaviornew) GameObject.Find("EnemyArcher23").GetComponent(typeof(PatrolBehaviornew))).enabled =false;
		rightTrigger.SetActive(true);
		leftTrigger.SetActive(false);
	}
}
