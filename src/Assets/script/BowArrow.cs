/*
 * Each frame turns this archer toward the object named Player and fires an arrow every interval
 * seconds. It stops while ARCH_Dying plays or controller.MAX_HEALTH is 0 or below.
 */
using UnityEngine;


public class BowArrow : MonoBehaviour 
	{
				public GameObject arrowPrefab;
				public Transform spawnPoint;
				public float interval = 2.0f;

				private Transform player;
				private float nextShot;

	public virtual void  Start (){
				player = GameObject.Find("Player").transform;
	}

	public virtual void  Update (){
				if (animation.IsPlaying("ARCH_Dying") || controller.MAX_HEALTH <= 0)
					return;

				transform.rotation = Quaternion.LookRotation(player.position - transform.position);
				// Keeps only the yaw, so the archer doesn't tilt when the player stands higher or
				// lower.
				transform.eulerAngles = new Vector3(0, transform.eulerAngles.y, 0);

				if (Time.time >= nextShot) 
				{
					// EnemyProjectile flies along -right: turn the arrow's -right to the player
					Instantiate(arrowPrefab, spawnPoint.position, Quaternion.LookRotation(player.position - spawnPoint.position) * Quaternion.Euler(0, 90, 0));
					// nextShot starts at 0, so the first arrow fires on the first frame.
					nextShot = Time.time + interval;
				}
	}
}
