/*
 * Flags the player as hit on any trigger entry. For the two player-named colliders it plays sounds
 * when the MusicOn preference is "True", spawns blood and sets controller.MAX_HEALTH to -1. After
 * 0.9 seconds, playerHitFalse clears the flag and resets the fire-button state.
 */
using UnityEngine;

public class DogAttack : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		
	playerHi=false;
	}
	
	// Update is called once per frame
	void Update () {
	
		
		
		
		
		
	}
	
	[System.NonSerialized]
	public static bool playerHi;
	public GameObject bloodPrefab;
	public AudioClip arrowHitPlayer;
	
	public AudioClip playerDeath;
	void OnTriggerEnter(Collider other) {
		
		 playerHi=true;
 			PlayerRelativeControl.check=true;
		
		
				 if (other.gameObject.name == "Third Person Control" || other.gameObject.name=="ArcherPlayer" ) 
			{
			 if(controller.MAX_HEALTH>0)
			if(PlayerPrefs.GetString("MusicOn")=="True")
			 audio.PlayOneShot(arrowHitPlayer, 0.5f);
    	// Blood always spawns one unit above the object named ArcherPlayer, even when the collider
    	// was "Third Person Control".
    	Instantiate(bloodPrefab,GameObject.Find("ArcherPlayer").transform.position + new Vector3(0,1,0), GameObject.Find("ArcherPlayer").transform.rotation);
    	Invoke("playerHitFalse",0.9f);
	controller.MAX_HEALTH=-1;
		if(controller.MAX_HEALTH<=0)
		if(PlayerPrefs.GetString("MusicOn")=="True")
		 audio.PlayOneShot(playerDeath, 0.5f);
			}
		

			



    	
			
	}
			public void playerHitFalse()
			{
			 FireButton.general=false;
			 FireButton.check=true;
			 GameObject.Find("ArcherPlayer").animation["shoot"].speed=1;
		playerHi=false;
		
		
			}
			
			
}
