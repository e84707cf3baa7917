/*
 * Each frame measures the distance to the object tagged Player and, when it is under 4 units, sets
 * GameController.missionComplete after 1.5 seconds.
 */
using UnityEngine;

public class dogFindScript : MonoBehaviour {
public static Transform player;	

public float dist;

	// Use this for initialization
	public virtual void Start () 
	{
	
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		// FindGameObjectWithTag returns null when no object has the tag, so a Player-tagged object
		// must exist or reading transform throws.
		player=GameObject.FindGameObjectWithTag("Player").transform;
		dist = (player.position - transform.position).magnitude;
        // At 3 units a call is scheduled, and each further frame in range schedules another; all
        // of them set the same flag.
        if (dist < 4)
            Invoke("missionComplete", 1.5f);
	}

	public virtual void missionComplete (){
		GameController.missionComplete = true;
	}
    public virtual void Main () {}
}
