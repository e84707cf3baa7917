/*
 * While the object tagged Player is nearer than attackDistance, plays attackAnim and subtracts
 * damage from controller.MAX_HEALTH at most once per attackInterval seconds.
 */
using UnityEngine;

[System.Serializable]
public class wolfAI : MonoBehaviour {
	
	public AnimationClip attackAnim;
	public float attackDistance = 2.0f;
	public float damage = 50.0f;
	public float attackInterval = 1.0f;
	
	private Transform player;
	private float nextAttack;
	
public virtual 	void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
public virtual 	void Update()
	{
		if((player.position - transform.position).magnitude < attackDistance){
			animation.CrossFade(attackAnim.name);
			if(Time.time >= nextAttack){
				controller.MAX_HEALTH = controller.MAX_HEALTH - damage;
				// nextAttack starts at 0, so the first hit lands on the first frame in range.
				nextAttack = Time.time + attackInterval;
			}
		}
	}
}
