/*
 * Drives a stationary archer enemy: each frame it turns toward the player, loops the first attack
 * clip and spawns an enemy arrow when the clip passes its release point. After a shot, fireBow
 * blocks further shots, and a 1.5 second Invoke of fireBowTrue hands control to a movement
 * component chosen by the GameObject's name, disabling this one. While the shared
 * controller.MAX_HEALTH is zero or below, Update plays the idle clip instead of attacking.
 * Footstep sounds are throttled through isWalkSound and a 0.3 second Invoke, and two camera
 * methods swap between the enemy camera and the main camera.
 */
using UnityEngine;

[System.Serializable]
public class ArcherEnemyAI : MonoBehaviour {
	
	public Transform player;
	
	public AnimationClip moveAnim;
	public AnimationClip attackAnim1;
	public AnimationClip attackAnim2;
	public AnimationClip attackAnim3;
	public AnimationClip idleAnim;
	
	public GameObject arrowPrefab;
	
	public AudioClip zombieFootStep;
	public AudioClip zombieAttack1;
	public AudioClip zombieAttack2;
	
	public AudioClip playerHit1;
	public AudioClip playerHit2;
	
	public Transform model;
	
	public float localSpeed = 5.0f;
	
	private Transform _me;
	
	public Transform enemyForDist;
	public Transform playerForDist;
	
	private float tempspeed;
	
	/// <summary>
	/// Static, so one value is shared by every archer instance.
	/// </summary>
	public static bool isZombieHitPlayer=false;
	
	private bool isZombieHit;
	private bool isZombieRun;
	
	public bool isDrawBloodTexture;
	
	
	public bool isAim;
	
	
	public Texture bloodTexture;
	private float time = 0.0f;
	private float alpha;
	
	
	private bool isShooting = true;
	private int currentArrow;
	
	/// <summary>
	/// Each arrow's starting local position and rotation, captured in Start and indexed the same as
	/// arrows.
	/// </summary>
	private Vector3[] arrowsQuiverPosition;
	private Vector3[] arrowsQuiverRotation;
	
	public Transform[] arrows;
	public Transform quiver;
	private bool arrowGrabbed;
	public Vector3 tempArrowPos;
	public Vector3 tempArrowRot;
	public Transform rightHand;

	public stickTo stickToScript;
	
	public GameObject findStickToScript;
	
	public GameObject arrowEnemy;
	public GameObject arrowEnemyPrefab;
	public GameObject arrowEnemyhand;
	
	public GameObject mycamera;
	public GameObject fireButton;
	public GameObject mainCamera;
	
	/// <summary>
	/// Shot gate: true allows one arrow per attack cycle; Attack clears it after spawning and
	/// fireBowTrue sets it again.
	/// </summary>
	public bool fireBow;
	
	public AudioClip walkSound;
	
	public bool isWalkSound = true;
	
	private float damage = 0.5f;
	
/// <summary>
/// Needs a GameObject named "Player" and all five clips present on model's Animation, since the
/// lookups use them directly.
/// </summary>
public virtual 	void Start()
	{
		fireBow = true;
		
		// The arrow held in the hand stays hidden until Attack shows it during the draw.
		arrowEnemyhand.renderer.enabled = false;
		player = GameObject.Find("Player").transform;
		tempspeed = localSpeed;
		if(!_me)
			_me = transform;
		
		// The move and attack clips loop, so Attack can rewind the attack clip itself; idle plays
		// once.
		model.animation[moveAnim.name].wrapMode = WrapMode.Loop;
		model.animation[attackAnim1.name].wrapMode = WrapMode.Loop;
		model.animation[attackAnim2.name].wrapMode = WrapMode.Loop;
		model.animation[attackAnim3.name].wrapMode = WrapMode.Loop;
		model.animation[idleAnim.name].wrapMode = WrapMode.Once;
		
		
		// Sized to arrows so index i in both arrays matches arrows[i].
		arrowsQuiverPosition = new Vector3[arrows.Length];
		arrowsQuiverRotation = new Vector3[arrows.Length];

		for (int i = 0; i < arrows.Length; i++) {
			arrowsQuiverPosition[i] = arrows[i].localPosition;
			arrowsQuiverRotation[i] = arrows[i].localRotation.eulerAngles;

			// The three attack clips sit on layers 100 to 102, above the lower animation layers
			// when blending.
			model.animation[attackAnim1.name].layer = 100;
			model.animation[attackAnim2.name].layer = 101;
			model.animation[attackAnim3.name].layer = 102;
		}
	}
	
/// <summary>
/// Invoke target that re-arms the footstep sound 0.3 seconds after it played.
/// </summary>
public virtual 	void  isWalkSoundTrue(){
		
		isWalkSound = true;
		
	}
	
public virtual 	void Update()
	{
		// Footsteps play only when the stored "SoundOn" string is exactly "True"; this check reads
		// this object's Animation, not model's.
		if(PlayerPrefs.GetString("SoundOn")=="True"){
		if(animation.IsPlaying(moveAnim.name) && !animation.IsPlaying("Side_Bow_Load_And_Fire") && isWalkSound && walkSound!=null){
			audio.PlayOneShot(walkSound, 2.0f);
			isWalkSound = false ;
			Invoke("isWalkSoundTrue",0.3f);
		}
		}
		// controller.MAX_HEALTH is a static value shared with the projectiles, which lower it on
		// each hit.
		if(controller.MAX_HEALTH<=0){
			
			model.animation.Stop(attackAnim1.name);
			model.animation.Play(idleAnim.name);
			
		}else
			Attack();
		
	}
	
public virtual 	void  Attack(){
		
		// The hand arrow shows for the first 87% of the cycle and hides from the release on; at
		// normalizedTime 0.5 it is visible, at 0.9 it is not.
		if(model.animation[attackAnim1.name].normalizedTime<0.87f)
			arrowEnemyhand.renderer.enabled = true;
		else
			arrowEnemyhand.renderer.enabled = false;
		
		// Hit and fall reactions take priority: the method returns before replaying the attack or
		// turning, so the archer keeps its facing.
		if(model.animation.IsPlaying("fallBack") || model.animation.IsPlaying("fallToFace") || model.animation.IsPlaying("hit1")){
			
				return;
				
		}else{
		
		model.animation.Play(attackAnim1.name);
		model.animation[attackAnim1.name].layer = 100;

		// Release: the first frame past 0.872222 while fireBow is true spawns one arrow. isAim
		// alternates the shots: one uses arrowEnemy's rotation and keeps the instance in
		// arrowPrefab, the next is turned 3 degrees about Y.
		if(model.animation[attackAnim1.name].normalizedTime>0.872222f && fireBow){
			if(isAim){
			arrowPrefab = Instantiate(arrowEnemyPrefab, arrowEnemy.transform.position, arrowEnemy.transform.rotation) as GameObject;
			isAim = false;
			}else{
			Instantiate(arrowEnemyPrefab, arrowEnemy.transform.position, arrowEnemy.transform.rotation*Quaternion.AngleAxis(3, Vector3.up) );
			isAim = true;
			}
			// Clearing fireBow stops later frames of the same cycle from spawning more arrows.
			fireBow = false;
			Invoke("fireBowTrue",1.5f);
		}

				// Manual rewind: above 0.98 the clip jumps back to 0 and the draw starts again.
				if(model.animation[attackAnim1.name].normalizedTime>0.98f)
				model.animation[attackAnim1.name].normalizedTime = 0;
		// Eases toward the player at a rate of 9 times deltaTime; at 60 frames per second each
		// frame covers about 15% of the remaining turn.
		_me.rotation   = Quaternion.Slerp(_me.rotation, Quaternion.LookRotation(player.position - _me.position), Time.deltaTime * 9.0f);
		// Keeps only the yaw, so the archer does not tilt when the player is above or below it.
		_me.eulerAngles = new Vector3(0, _me.eulerAngles.y, 0);
		
		isZombieRun = false;
		}
	}
	
public virtual 	void  ZombieHitPlayer(){
	        // Random.Range with integers excludes the maximum, so a is 0 or 1 with even odds.
	        int a = Random.Range(0,2);
		
	        if(a==0){
	            audio.PlayOneShot(zombieAttack1, 2.0F);
		} else {
	            audio.PlayOneShot(zombieAttack2, 2.0F);
		}
		
		isZombieHit = false;
	}
	
public virtual 	void  ZombieRun(){
		
	}

public virtual 	void  PlayerHit()
	{
		
		audio.PlayOneShot(playerHit1, 2.0F);
		
	}

public virtual 	void  ForDrawingBloodTexture(){
		isDrawBloodTexture =false ;
		
	}
	
/// <summary>
/// Shows the enemy's camera and hides the fire button and main camera; does nothing when mycamera
/// is unassigned.
/// </summary>
public virtual 	void  EnemyCamera(){
if(mycamera){
	
	mycamera.SetActive(true);
	fireButton.SetActive(false);
	mainCamera.SetActive(false);
}
}

/// <summary>
/// Reverses EnemyCamera, but without its null check, so all three objects must be assigned.
/// </summary>
public virtual 	void  CameraChange(){
	
	mycamera.SetActive(false);
		fireButton.SetActive(true);
		mainCamera.SetActive(true);
	
}

/// <summary>
/// Runs 1.5 seconds after each shot. The GameObject's name picks the next behaviour: the listed
/// Translate components, or PatrolBehaviornew with a run or walk clip forced through
/// PlayMode.StopAll. Each matched case disables this component, so Update and Attack stop until
/// something re-enables it.
/// </summary>
public virtual 	void  fireBowTrue(){
		
		if(gameObject.name=="EnemyArcher1a"){
		Translate1 EnemyArcher1a = (Translate1)gameObject.GetComponent(typeof(Translate1));
		EnemyArcher1a.enabled = true;
		ArcherEnemyAI archerAI = (ArcherEnemyAI)gameObject.GetComponent(typeof(ArcherEnemyAI));
		archerAI.enabled = false;
		} 
		if(gameObject.name=="EnemyArcher3c"){
			Translate3 EnemyArcher3c = (Translate3)gameObject.GetComponent(typeof(Translate3));
			EnemyArcher3c.enabled = true;
			ArcherEnemyAI archerAI = (ArcherEnemyAI)gameObject.GetComponent(typeof(ArcherEnemyAI));
			archerAI.enabled = false;
		}
		if(gameObject.name=="EnemyArcher4d"){	
			Translate4 EnemyArcher4d = (Translate4)gameObject.GetComponent(typeof(Translate4));
			EnemyArcher4d.enabled = true;
			ArcherEnemyAI archerAI = (ArcherEnemyAI)gameObject.GetComponent(typeof(ArcherEnemyAI));
			archerAI.enabled = false;

		}
		if(gameObject.name=="EnemyArcher8h"){	
			Translate8 EnemyArcher8h = (Translate8)gameObject.GetComponent(typeof(Translate8));
			EnemyArcher8h.enabled = true;
			ArcherEnemyAI archerAI = (ArcherEnemyAI)gameObject.GetComponent(typeof(ArcherEnemyAI));
			archerAI.enabled = false;
		}
		if(gameObject.name=="EnemyArcher9i"){	
			Translate9 EnemyArcher9i = (Translate9)gameObject.GetComponent(typeof(Translate9));
			EnemyArcher9i.enabled = true;
			ArcherEnemyAI archerAI = (ArcherEnemyAI)gameObject.GetComponent(typeof(ArcherEnemyAI));
			archerAI.enabled = false;
		}
		if(gameObject.name=="EnemyArcher1q7"){	
			Translate17 EnemyArcher1q7 = (Translate17)gameObject.GetComponent(typeof(Translate17));
			EnemyArcher1q7.enabled = true;
			ArcherEnemyAI archerAI = (ArcherEnemyAI)gameObject.GetComponent(typeof(ArcherEnemyAI));
			archerAI.enabled = false;
		}
		if(gameObject.name=="EnemyArcher1r8"){	
			Translate18 EnemyArcher1r8 = (Translate18)gameObject.GetComponent(typeof(Translate18));
			EnemyArcher1r8.enabled = true;
			ArcherEnemyAI archerAI = (ArcherEnemyAI)gameObject.GetComponent(typeof(ArcherEnemyAI));
			archerAI.enabled = false;
		}
		if(gameObject.name=="EnemyArcher1s9"){	
			Translate19 EnemyArcher1s9 = (Translate19)gameObject.GetComponent(typeof(Translate19));
			EnemyArcher1s9.enabled = true;
			ArcherEnemyAI archerAI = (ArcherEnemyAI)gameObject.GetComponent(typeof(ArcherEnemyAI));
			archerAI.enabled = false;
		}
		if(gameObject.name=="EnemyArcher6f"){
			
		// StopAll halts the attack clip so the run clip starts on its own.
		gameObject.animation.Play("ARCH_Run",PlayMode.StopAll);
		
		ArcherEnemyAI archerAI = (ArcherEnemyAI)gameObject.GetComponent(typeof(ArcherEnemyAI));
		archerAI.enabled = false;
		
		PatrolBehaviornew patrol = (PatrolBehaviornew)gameObject.GetComponent(typeof(PatrolBehaviornew));
		
		patrol.enabled = true;
		}
		if(gameObject.name=="EnemyArcher20"){
			
		gameObject.animation.Play("ARCH_Run",PlayMode.StopAll);
		
		ArcherEnemyAI archerAI = (ArcherEnemyAI)gameObject.GetComponent(typeof(ArcherEnemyAI));
		archerAI.enabled = false;
		
		PatrolBehaviornew patrol = (PatrolBehaviornew)gameObject.GetComponent(typeof(PatrolBehaviornew));
		
		patrol.enabled = true;
		}
		if(gameObject.name=="EnemyArcher24"){
			
		gameObject.animation.Play("ARCH_Run",PlayMode.StopAll);
		
		ArcherEnemyAI archerAI = (ArcherEnemyAI)gameObject.GetComponent(typeof(ArcherEnemyAI));
		archerAI.enabled = false;
		
		PatrolBehaviornew patrol = (PatrolBehaviornew)gameObject.GetComponent(typeof(PatrolBehaviornew));
		
		patrol.enabled = true;
		}
		if(gameObject.name=="EnemyArcher23"){
			
		gameObject.animation.Play("ARCH_Walk_Combat",PlayMode.StopAll);
		
		ArcherEnemyAI archerAI = (ArcherEnemyAI)gameObject.GetComponent(typeof(ArcherEnemyAI));
		archerAI.enabled = false;
		
		PatrolBehaviornew patrol = (PatrolBehaviornew)gameObject.GetComponent(typeof(PatrolBehaviornew));
		
		patrol.enabled = true;
		}
		
		// Re-arms shooting; objects with other names keep firing, and a re-enabled component can
		// fire again.
		fireBow=true;
	}
}
