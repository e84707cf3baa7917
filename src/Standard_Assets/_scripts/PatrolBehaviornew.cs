/*
 * Moves the object at speed units per second through the children of waypoints in order, and loops
 * back to the first after the last.
 */
using UnityEngine;

[System.Serializable]
public class PatrolBehaviornew : MonoBehaviour {
	
	public Transform waypoints;
	public float speed = 2.0f;
	
	private int currentPoint;
	
public virtual 	void Update()
	{
		Transform point = waypoints.GetChild(currentPoint);
		Vector3 offset = point.position - transform.position;
		
		// Snaps to the point once it is within one frame's travel, so the object doesn't
		// overshoot. At speed 2 and 0.02 s per frame, that is 0.04 units.
		if(offset.magnitude <= speed * Time.deltaTime){
			transform.position = point.position;
			currentPoint = (currentPoint + 1) % waypoints.childCount;
		}else{
			transform.LookAt(point);
			transform.position += offset.normalized * speed * Time.deltaTime;
		}
	}
}
