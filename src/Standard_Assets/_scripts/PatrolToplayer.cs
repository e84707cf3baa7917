/*
 * Each frame moves this object straight toward the object tagged Player at speed units per second,
 * and stops while it is within stopDistance.
 */
using UnityEngine;

[System.Serializable]
public class PatrolToplayer : MonoBehaviour {
	
	public float speed = 3.0f;
	public float stopDistance = 1.5f;
	
	private Transform player;
	
public virtual 	void Start()
	{
		player = GameObject.FindGameObjectWithTag("Player").transform;
	}
	
public virtual 	void Update()
	{
		Vector3 offset = player.position - transform.position;
		
		if(offset.magnitude > stopDistance){
			transform.LookAt(player);
			transform.position += offset.normalized * speed * Time.deltaTime;
		}
	}
}
