/*
 * On any collider entering, sets Translate4 to left, enables ArcherEnemyAI and disables Translate4
 * on EnemyArcher4d, then turns leftTrigger on and rightTrigger off.
 */
using UnityEngine;

public class Trigger2Enemy4 : MonoBehaviour
{
	
	public GameObject rightTrigger;
	public GameObject leftTrigger;
	
	
	public virtual void  Start ()
	{
		
	}
	
	// Update is called once per frame
	public virtual void  Update (){
	
	}
	
	public virtual void OnTriggerEnter (Collider other)
	{
		
		// The static flag steers every Translate4 instance at once.
		Translate4.isLeft=true;
		Translate4.isRight=false;
		((ArcherEnemyAI) GameObject.Find("EnemyArcher4d").GetComponent(typeof(ArcherEnemyAI))).enabled =true;	
		((Translate4) GameObject.Find("EnemyArcher4d").GetComponent(typeof(Translate4))).enabled =false;
		leftTrigger.SetActive(true);
		rightTrigger.SetActive(false);
	}
}
