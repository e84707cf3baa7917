/*
 * Runs six enemy groups from EnemyCollection one at a time. The first is activated 9.5 seconds
 * after Start. Each frame, once the active group has no CapsuleCollider left in its children, it
 * is destroyed and the next one is activated. After the sixth group, player control is disabled,
 * the player is reparented under cameraPivotParent and plays the dismount clip. A jump sound
 * follows at 0.5 seconds, and at 1 second DisableScript hands over to nextScript.
 */
using UnityEngine;

[System.Serializable]
public class EnemyWaypointsActivation : MonoBehaviour {
	
	public GameObject[] EnemyCollection;
	
	public int EnemyCollectionActive = 0;
	
	public PlayerRelativeControl playerRelativeControlScript;
	public Transform player;
	public GameObject horse;
	public Transform cameraPivotParent;
	
	public EnemyWaypointsActivation thisScript;
	public PatrolBehaviorNext nextScript;
	
	public AudioClip playerJump;
	
public virtual 	void  Start(){
	
	Invoke("StartEnemies",9.5f);
		
	}
	
public virtual 	void Update() {
	// The count of six is fixed, so EnemyCollection needs at least six entries.
	if( EnemyCollectionActive<6 ){
		if(EnemyCollection[EnemyCollectionActive].GetComponentsInChildren(typeof(CapsuleCollider)).Length==0 && EnemyCollection[EnemyCollectionActive].activeSelf ) {
		Destroy(EnemyCollection[EnemyCollectionActive]);
		EnemyCollectionActive = EnemyCollectionActive+1;
		
		
		if( EnemyCollectionActive<6 )
		EnemyCollection[EnemyCollectionActive].SetActive(true);
		print(EnemyCollectionActive);
		}
	}else {
		print("waypoint enemies dead");
		playerRelativeControlScript.enabled = false;
		player.parent = cameraPivotParent;
		player.animation["archerHorseGetOff"].wrapMode=WrapMode.Once;
		player.animation.CrossFade("archerHorseGetOff",0.5f,PlayMode.StopAll);
		// The IsInvoking check keeps the two Invokes from being scheduled again each frame while
		// the dismount runs.
		if(!IsInvoking("DisableScript")){
		Invoke("JumpAudio",0.5f);
		Invoke("DisableScript",1);
		}
	}
		
	}
	
public virtual 	void StartEnemies(){
		
		EnemyCollection[EnemyCollectionActive].SetActive(true);
	
	}
	
public virtual 	void JumpAudio(){
	
	audio.PlayOneShot(playerJump, 2.0f);
		
	}
	
public virtual 	void DisableScript(){ 
		
		horse.animation.CrossFade("horseWalk",0.5f,PlayMode.StopAll);
		// GameObject.Find only returns active objects, so the saddle must still be active here.
		GameObject.Find("horseSaddle/horseSaddle").SetActive(false);
		
		nextScript.enabled = true;
		thisScript.enabled = false;
		
	}
}
