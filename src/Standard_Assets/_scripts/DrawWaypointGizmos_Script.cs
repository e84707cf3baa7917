/*
 * Draws editor gizmos for a waypoint path: a sphere at each child transform and a white line
 * joining consecutive ones in hierarchy order.
 */
using UnityEngine;

[System.Serializable]
public class DrawWaypointGizmos_Script : MonoBehaviour {
	
	private Vector3 lastWayPoint;
	
public virtual 	void  Start(){
		lastWayPoint = gameObject.transform.position;
	}
	
public virtual 	void OnDrawGizmos()
	{
		lastWayPoint = gameObject.transform.position;
		// The result includes the object's own transform first, so the first line runs from the
		// root to itself.
		Component[] waypoints = gameObject.GetComponentsInChildren(typeof(Transform));
		foreach (Transform childPoint in waypoints)
		{
			Gizmos.DrawSphere(childPoint.position, 0.2f);
			Gizmos.color = Color.white;
			Gizmos.DrawLine (lastWayPoint,childPoint.position);
			lastWayPoint = childPoint.position;
		}
	}
}
