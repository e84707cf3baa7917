/*
 * Drives a third-person archer on a CharacterController from two on-screen joysticks, or from
 * keyboard axes in the Windows editor. Each frame, Update reads the weapon, horse, jump and fire
 * flags that FireButton keeps in static fields. It rotates the player and camera pivot, then picks
 * a walk, run, strafe, idle, hit or death clip on the object named ArcherPlayer, and on
 * horseSaddle while mounted. It then moves the controller with gravity and eases the camera pivot
 * toward a lean offset. A static countdown, reset to three seconds whenever the stick rests,
 * switches held movement from walking to running at 1.5 times forwardSpeed. Start must run first:
 * it caches components, resets the shared static flags and assigns the animation layers that the
 * StopSameLayer calls depend on.
 */
using System;
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(CharacterController))]
public class PlayerRelativeControl : MonoBehaviour
{	
	/// <summary>
	/// Movement stick; outside the Windows editor its position drives the move direction, the walk
	/// or run choice and the sideways camera lean.
	/// </summary>
	public Joystick moveJoystick;
	/// <summary>
	/// Look stick; Update reads its position only while the controller is grounded.
	/// </summary>
	public Joystick rotateJoystick;
	public FireButton Fire_Button;

	/// <summary>
	/// Counts crouch-button presses; the second press shows both arrows again and sets this back to
	/// zero.
	/// </summary>
	public int countPos;
	public Animation animchek;
    /// <summary>
    /// While true, the idle branch of Update crossfades the idle clip; idlesetfunc clears it
    /// shortly after.
    /// </summary>
    public static bool idleset;
	
	/// <summary>
	/// Set by LeftCrouch and RightCrouch for 3.5 seconds; while true, Update takes the sideways
	/// branch even with the stick at rest.
	/// </summary>
	public static bool isCrouch;
	
	/// <summary>
	/// While a crouch is active, this makes Update call RunLeft instead of RunRight.
	/// </summary>
	public static bool isLeft;
	public static bool controller1 = false;

	/// <summary>
	/// Update sets this whenever the stick moves sideways, forward, back or exactly diagonally;
	/// Start clears it.
	/// </summary>
	public static bool camAdjust = false;
	public static bool setplayidlenow;
	// Camera pivot; its position and rotation follow the player.
	public Transform cameraPivot;   
	
	public GameObject LeftArrow;
	public GameObject RightArrow;
	public GameObject Touchpad;
	/// <summary>
	/// Gates the hit reaction: Update plays it only while this is true and clears it right after.
	/// </summary>
	public static bool check = false;
	// The forward speed when running.
	public float forwardSpeed = 1f;  
	// The backward speed when running.
	public float backwardSpeed = 1f;  
	// The side speed when running.
	public float sidestepSpeed= 1f;  
	// Controlls the jump force.
	public float jumpSpeed = 8.0f;   
	// Used to adjust air control whilst in mid-air.
	public float inAirMultiplier = 0.25f;  
	// Controlls rotation on x and y axis.
	public Vector2 rotationSpeed = new Vector2(50,25);  
	// Used to limit the joystick on x and y axis.
	public Vector2 absJoyPos = new Vector2( 0f , 0f); 
	// Used to store current player tranform.
	Transform thisTransform; 
	/// <summary>
	/// Cached in Start; Update calls Move on it each frame unless the shoot clip is playing.
	/// </summary>
	CharacterController character; 
	/// <summary>
	/// SmoothDamp state for the pivot's x and z offset, carried from one frame to the next.
	/// </summary>
	Vector3 cameraVelocity; 
	/// <summary>
	/// Vertical speed gathered while airborne; it is cleared to zero after any Move that ends
	/// grounded.
	/// </summary>
	Vector3 velocity; 

	
	
	/* the below are the animation that are needed by  */
	// playeranimation script to sync with the actual movement of player

	//sword
	public AnimationClip reverseShootAnim;
	public AnimationClip runPlayerWithoutWeaponForwAnim;
	public AnimationClip runPlayerWithSwordForwAnim;
	public AnimationClip runPlayerWithBowForwAnim;
	
	public AnimationClip runPlayerWithoutWeaponBackAnim;
	public AnimationClip runPlayerWithSwordBackAnim;
	public AnimationClip runPlayerWithBowBackAnim;
	
	public AnimationClip attackPlayerWithoutWeaponAnim1;
	public AnimationClip attackPlayerWithoutWeaponAnim2;
	public AnimationClip attackPlayerWithSwordAnim1;
	public AnimationClip attackPlayerWithSwordAnim2;
	public AnimationClip attackPlayerWithBowAnim;
	
	public AnimationClip runPlayerWithoutWeaponRightAnim;
	public AnimationClip runPlayerWithSwordRightAnim;
	public AnimationClip runPlayerWithBowRightAnim;
	
	public AnimationClip runPlayerWithoutWeaponLeftAnim;
	public AnimationClip runPlayerWithSwordLeftAnim;
	public AnimationClip runPlayerWithBowLeftAnim;
	public AnimationClip idlePlayerWithoutWeaponAnim;
	public AnimationClip idlePlayerWithSwordAnim;
	public AnimationClip idlePlayerWithBowAnim;
	public AnimationClip jumpPlayerWithoutWeaponAnim;
	public AnimationClip playerwalkAnim;

	/// <summary>
	/// Horse clips play on the objects named horseSaddle; the matching rider clips below play on
	/// ArcherPlayer.
	/// </summary>
	public AnimationClip HorseGetOnAnim;
	public AnimationClip HorseGetOffAnim;
	public AnimationClip HorseIdleAnim;
	public AnimationClip HorseRunAnim;
	public AnimationClip HorseJumpAnim;
	public AnimationClip HorseLeftTurnAnim;
	public AnimationClip HorseRightTurnAnim;
	public AnimationClip HorseAttackWithBowAnim;
	public AnimationClip horsewalkAnim;
	public AnimationClip Horsetwolegjump;

	public AnimationClip PlayerGetOnAnim;
	public AnimationClip PlayerGetOffAnim;
	public AnimationClip PlayerIdleAnim;
	public AnimationClip PlayerRunAnim;
	public AnimationClip PlayerRunSwordAnim;
	public AnimationClip PlayerRunBowAnim;
	public AnimationClip PlayerJumpAnim;
	public AnimationClip PlayerLeftTurnAnim;
	public AnimationClip PlayerRightTurnAnim;
	public AnimationClip PlayerAttackWithBowAnim;
	public AnimationClip playertwoleghorseAnim;
	
	public AnimationClip runPlayerBackAnim;
	public AnimationClip runPlayerForwAnim;
	public AnimationClip runPlayerAimForwAnim;
	public AnimationClip runPlayerAimBackAnim;
	public AnimationClip runPlayerAimRightAnim;
	public AnimationClip runPlayerAimLeftAnim;

	public AnimationClip idlePlayerAnim;
	public AnimationClip shootFrontPlayerAnim;
	//die
	public AnimationClip deathAnim;
	
	public AudioClip FireSound;
	
	public bool startFireSound;

    public AudioClip walksoundclip;
	
	// Camera positions
	private Transform cameraHorsePosition ;
	private Quaternion cameraHorseRotation ;
	/// <summary>
	/// Captured from Camera.main in Start.
	/// </summary>
	private Vector3 cameraArcherPosition;
	private Quaternion cameraArcherRotation ;
	public GameObject sword;
	public GameObject bow;
	public GameObject quiver;
	public Transform horse;
	
	// Parent game object to put archer into
	public Transform cameraPivotParent;
	
	// archer object
	public Transform archer;
	
	public GameObject mainCamera;
	
	// The cameras position and rotation
	public Vector2 camRotation;
	
	private bool isEnabled;
	
	/* VARIABLE ASSIGNMENTS */
	
	public bool moving = false;
	
	public Vector3 acceleration = Vector3.zero;
	
	/// <summary>
	/// Walk-to-run countdown in seconds, shared statically; resettimer and Start set it back to 3.
	/// </summary>
	public static float myTimer;
    private  String textTime;
    private  int minutes = 0;
    private int seconds = 0;
    private int fraction = 0;

    /// <summary>
    /// Throttle flag for walksound; it is false during the one second after each step.
    /// </summary>
    public bool allowWalkSound = true;
    /// <summary>
    /// Plays the footstep clip at the player's position at volume 0.2 when the MusicOn preference
    /// is the string True. It then blocks further calls for one second, even when the sound was
    /// muted. This lets Update call it every moving frame and still get at most one step per
    /// second.
    /// </summary>
    public virtual void walksound()
    {
        if (allowWalkSound)
        {
            if (PlayerPrefs.GetString("MusicOn") == "True")
                AudioSource.PlayClipAtPoint(walksoundclip, transform.position, 0.2f);

            allowWalkSound = false;
            Invoke("allowWalkSoundTrue", 1);
        }
    }

    /// <summary>
    /// Invoked one second after walksound so the next step can play.
    /// </summary>
    public virtual void allowWalkSoundTrue()
    {
        allowWalkSound = true;
    }

    /// <summary>
    /// Static fields outlive this object. Resetting them here keeps a reloaded scene from starting
    /// with the previous run's crouch, idle, timer and camera flags.
    /// </summary>
    public virtual void Start(){

		// I need to keep the count to know which arrow to show and don't make touchpad visible when we crouch to left or right
		countPos = 0;
		
		isLeft = false;
		isCrouch = false;
		
		check = false;
		
		idleset = true;

		
		setplayidlenow = true;
		
		minutes = 0;
		seconds = 0;
		fraction = 0;
		myTimer = 3;
		controller1 = false;
		camAdjust = false;
	
		startFireSound=true;
		
		// ClampForever holds the death clip on its last frame instead of looping or snapping back.
		deathAnim.wrapMode = WrapMode.ClampForever;
		
		//Set up references
		
		thisTransform = (Transform)GetComponent(typeof(Transform));
		character  = (CharacterController)GetComponent(typeof(CharacterController)); 
		

		// The spawn point is optional: with no object named PlayerSpawn, the player keeps its
		// placed position.
		GameObject spawnPoint = GameObject.Find( "PlayerSpawn" );
		if( spawnPoint )
			thisTransform.position = spawnPoint.transform.position; 	
		
		
		// Each clip gets its own layer on ArcherPlayer. PlayMode.StopSameLayer stops only clips on
		// the new clip's layer, and higher layers take blend priority. These numbers therefore
		// decide which clips replace one another and which show on top; reverseShootAnim at 201
		// sits above all of them.
		GameObject.Find("ArcherPlayer").animation[ reverseShootAnim.name ].layer = 201;

		GameObject.Find("ArcherPlayer").animation[ runPlayerWithoutWeaponForwAnim.name ].layer = 21;
		GameObject.Find("ArcherPlayer").animation[ runPlayerWithSwordForwAnim.name ].layer = 22;
		GameObject.Find("ArcherPlayer").animation[ runPlayerWithBowForwAnim.name ].layer = 23;
		
		GameObject.Find("ArcherPlayer").animation[ runPlayerWithoutWeaponBackAnim.name ].layer = 24;
		GameObject.Find("ArcherPlayer").animation[ runPlayerWithSwordBackAnim.name ].layer = 25;
		GameObject.Find("ArcherPlayer").animation[ runPlayerWithBowBackAnim.name ].layer = 26;
		

		GameObject.Find("ArcherPlayer").animation[ attackPlayerWithoutWeaponAnim1.name ].layer = 27;
		GameObject.Find("ArcherPlayer").animation[ attackPlayerWithoutWeaponAnim2.name ].layer = 28;
		GameObject.Find("ArcherPlayer").animation[ attackPlayerWithSwordAnim1.name ].layer = 29;
		GameObject.Find("ArcherPlayer").animation[ attackPlayerWithSwordAnim2.name ].layer = 30;
		GameObject.Find("ArcherPlayer").animation[ attackPlayerWithBowAnim.name ].layer = 31;
		
		GameObject.Find("ArcherPlayer").animation[ runPlayerWithoutWeaponRightAnim.name ].layer = 32;
		GameObject.Find("ArcherPlayer").animation[ runPlayerWithSwordRightAnim.name ].layer = 33;
		GameObject.Find("ArcherPlayer").animation[ runPlayerWithBowRightAnim.name ].layer = 34;
		
		GameObject.Find("ArcherPlayer").animation[ runPlayerWithoutWeaponLeftAnim.name ].layer = 35;
		GameObject.Find("ArcherPlayer").animation[ runPlayerWithSwordLeftAnim.name ].layer = 36;
		GameObject.Find("ArcherPlayer").animation[ runPlayerWithBowLeftAnim.name ].layer = 37;
		
		GameObject.Find("ArcherPlayer").animation[ idlePlayerWithoutWeaponAnim.name ].layer = 38;
		GameObject.Find("ArcherPlayer").animation[ idlePlayerWithSwordAnim.name ].layer = 39;
		GameObject.Find("ArcherPlayer").animation[ idlePlayerWithBowAnim.name ].layer = 40;

		
		GameObject.Find("ArcherPlayer").animation[ jumpPlayerWithoutWeaponAnim.name ].layer = 41;
		GameObject.Find("ArcherPlayer").animation[ playerwalkAnim.name ].layer = 62;

		// Rider clips used while mounted go on layers 52 to 59; clips not listed here keep the
		// default layer.
		GameObject.Find("ArcherPlayer").animation[ PlayerIdleAnim.name ].layer = 52;
		GameObject.Find("ArcherPlayer").animation[ PlayerRunSwordAnim.name ].layer = 54;
		GameObject.Find("ArcherPlayer").animation[ PlayerLeftTurnAnim.name ].layer = 56;
		GameObject.Find("ArcherPlayer").animation[ PlayerRightTurnAnim.name ].layer = 57;
		GameObject.Find("ArcherPlayer").animation[ PlayerJumpAnim.name ].layer = 58;
		GameObject.Find("ArcherPlayer").animation[ PlayerAttackWithBowAnim.name ].layer = 59;

		// Saved here, before any Update moves the camera.
		cameraArcherPosition = Camera.main.transform.position;
		cameraArcherRotation = Camera.main.transform.rotation;
		cameraHorseRotation.eulerAngles = new Vector3(0, 0, 0);
	
	}
	
	/// <summary>
	/// Switching this component off also stops Update from running.
	/// </summary>
	public virtual void OnEndGame(){
		// Disable joystick and fire Button when mission is completed or failed.
		moveJoystick.Disable();
		rotateJoystick.Disable();
		enabled = false;
	}
	
	/// <summary>
	/// The per-frame order is weapon visibility, horse mounting and camera placement, look
	/// rotation, an early exit while firing, then movement, clip choice, gravity, camera lean and
	/// jump clips. Everything after the first check is skipped once FireButton.MAX_HEALTH is no
	/// longer above zero.
	/// </summary>
	public virtual void Update(){
		
		// Hides the left crouch arrow once controller.noOfDeath is exactly 5.
		if(controller. noOfDeath==5)
		{
			LeftArrow.SetActive(false);
		}
		
		//Only execute the movements if there are hit points remaining
	  if (FireButton.MAX_HEALTH > 0 ){

			// The three weapon checks are separate ifs, so if more than one flag is set, the last
			// one (bow) decides what stays visible.
			if(FireButton. noWeaponSelected){
				sword. gameObject.SetActive(false);
				bow. gameObject.SetActive(false);
				quiver. gameObject.SetActive(false);
			}
			if(FireButton. swordSelected){
				sword. gameObject.SetActive(true);
				bow. gameObject.SetActive(false);
				quiver. gameObject.SetActive(false);
			}
			if(FireButton. bowSelected){
				sword. gameObject.SetActive(false);
				bow. gameObject.SetActive(true);
				quiver. gameObject.SetActive(true);
			}
			
			// Mounted: every frame the archer is reparented to the horse's spine bone and the
			// camera is moved to the mounted offset.
			if(FireButton.enableHorse){
				
				if(FireButton.getOn){
					GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerGetOnAnim.name, 0.5f, PlayMode.StopSameLayer);
				}
					archer.parent = horse.Find("Bip01/Bip01 Pelvis/Bip01 Spine/Bip01 Spine1");

				mainCamera.transform.localPosition = new Vector3(0.8248644f, 1.478552f, -4.059288f);
				mainCamera.transform.localEulerAngles =new Vector3(3f,0f,0f);
			
				
			}else{
				// On foot: the archer goes back under cameraPivotParent, and the camera returns to
				// the on-foot offset unless GameController.isSnipper is set.
				archer.parent = cameraPivotParent;

				if(!GameController.isSnipper){
					mainCamera.transform.localPosition = new Vector3(0.8248644f, 0.703126f, -2.907867f);	
					mainCamera.transform.localEulerAngles =new Vector3(0f,0f,0f);
				}
			}
			
		 // Look input applies only on the ground. Example: stick x = 1, rotationSpeed.x = 50 and
		 // deltaTime = 0.02 turn the player 1 degree that frame, which is 50 degrees per second.
		 if (character. isGrounded)
			{ 
					// if you are using button then please give input direcatly through buttons directions
					camRotation = rotateJoystick. position ; 
					
					camRotation. x  = camRotation . x * rotationSpeed . x ; 
					camRotation. y  = camRotation . y * rotationSpeed . y ; 
					
					//Make the cameraPovitRotation independant of framerate
					camRotation *= Time. deltaTime ; 
					
					//Horizontal look and rotation of player should be assigned to the pivot 	
						thisTransform. Rotate ( 0, camRotation . x , 0 , Space . World ) ; 
					//Vertical look and rotation of camera should be assigned to camera
					cameraPivot. Rotate ( -camRotation . y , 0, 0 ) ; 
				 }
			// While firing, only look rotation runs; movement, gravity, camera lean and jump clips
			// are skipped for that frame.
			if(FireButton. fireSelected){ 
				return;
			} 
			//Horizontal and Vertical direction is stored in move. The input is relative to the player's transform 
			//because the player is free to move in any direction.
			 
			
			Vector3 move; 
			// The Windows editor uses the keyboard axes; every other platform uses the on-screen
			// stick.
			if (Application.platform == RuntimePlatform.WindowsEditor) {
				move = thisTransform.TransformDirection(new Vector3(Input.GetAxis("Horizontal"),0, Input.GetAxis("Vertical")));
			} else {
				move = thisTransform.TransformDirection( new Vector3 (moveJoystick.position.x,0,moveJoystick. position .y) ); 
			}
			
			// Flattening and then normalizing gives a unit direction whatever the stick
			// deflection, so speed comes only from the multipliers below; a zero input stays zero.
			move. y  = 0; 
			move. Normalize ( ) ; 
			
			// Camera acceleration according to the move direction .
			Vector3 cameraPositionOffset = Vector3.zero;
			
			// This local hides the public absJoyPos field inside Update.
			Vector2 absJoyPos;
			if (Application.platform == RuntimePlatform.WindowsEditor) {
				absJoyPos = new Vector2 (Mathf.Abs(Input.GetAxis("Horizontal")), Mathf.Abs(Input.GetAxis("Vertical")));
			} else {
				absJoyPos = new Vector2 (Mathf.Abs(moveJoystick.position.x), Mathf.Abs( moveJoystick.position.y));
			}

            // A resting stick restarts the three-second walk period.
            if (absJoyPos.x == 0 && absJoyPos.y == 0)
            {
                resettimer();
            }
			// Exact diagonal, with both axes at magnitude 1. Here y is neither greater nor less
			// than x, so the if/else chain below also reaches its final branch unless isCrouch is
			// set.
			if(absJoyPos.x == 1f && absJoyPos.y == 1f){
				FireButton.controller1=true;
				camAdjust  = true;
              
               // At 60 frames per second, about 180 frames of held input pass before myTimer drops
               // below zero and running starts.
               myTimer -= Time.deltaTime;
                if (!GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot"))
                {
                  
                    if (!GameObject.Find("ArcherPlayer").animation.IsPlaying("die1"))
                    {
                        walksound();
                    }
                  
                }
                
				// Below zero the player runs at 1.5 times forwardSpeed; above zero it walks at
				// forwardSpeed. At exactly zero neither branch runs, so move stays at unit length
				// and no clip changes.
				if(myTimer < 0){
					move *= forwardSpeed * 1.5f;
					if(FireButton.jump==false){
						if(FireButton.enableHorse==false){
							PlayerRunDiagonal();
						}else{
							HorseRunDiagonal();
						}
					}

				}else if(myTimer > 0){
					move *= forwardSpeed * 1f;
					
					if(FireButton.jump==false){
						if(FireButton.enableHorse==false){
							PlayerwalkDiagonal();
						}else{
							HorsewalkDiagonal();
						}
					}
				}
			}
				
			// Mostly vertical input; the sign below picks forward or backward.
			if( absJoyPos . y > absJoyPos . x ){
				FireButton.controller1=true;
				camAdjust  = true; 
					
                  if (!GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot"))
                    {
                     
                          if (!GameObject.Find("ArcherPlayer").animation.IsPlaying("die1"))
                          {
                              walksound();
                          }
                      
                    }
                  
				// Both sources are tested on every platform, so either a forward stick or a
				// positive Vertical axis counts as forward.
				if(moveJoystick.position.y > 0 || Input.GetAxis("Vertical")>0){
					FireButton.controller1=true;
					camAdjust  = true;

					myTimer -= Time.deltaTime; 
					if(myTimer < 0){
						move *= forwardSpeed* 1.5f; 
						if(FireButton.enableHorse==false){
							RunForward();
						}else{
							RunForwardWithHorse();
						}
						
					}else if(myTimer > 0){
						move *= forwardSpeed* 1f;
						if(FireButton.enableHorse==false){
							playerwalkforward();
						}else{
							horsewalkforward();
						}
					}
				}else{
						// Backward uses the same countdown and the same forwardSpeed multipliers
						// as forward.
						myTimer -= Time.deltaTime; 
					if(myTimer < 0){
						move *= forwardSpeed * 1.5f; 
						if(FireButton.enableHorse==false){
							RunBackward();
						}else{
							RunBackwardWithHorse();	
						}
						
					}else if(myTimer > 0){
						move *= forwardSpeed * 1f; 
						if(FireButton.enableHorse==false){
							playerwalkbackward();
						}else{
							horsewalkbackward();	
						}
					}
				}
			}else if( absJoyPos . y  < absJoyPos . x  || isCrouch == true){
				
				// Mostly sideways input, or any frame while a crouch is active. The move vector is
				// not scaled here, so sideways speed stays at unit length times deltaTime.
				FireButton.controller1=true;
				camAdjust  = true;
				
					if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") == false){
						if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") == false){
							walksound();
					}
				}	
				// Positive x, or an active left crouch, calls RunLeft; anything else calls
				// RunRight.
				if(moveJoystick.position.x > 0 || Input.GetAxis("Horizontal")>0 || isLeft == true ){
					FireButton.controller1=true;
					camAdjust  = true;
					if(FireButton.enableHorse==false){
						RunLeft(); 
					}else{
						RunLeftWithHorse();
					}
				}else{
					if(FireButton.enableHorse==false){
						RunRight(); 
					}else{
						RunRightWithHorse();
					}
				}
				// The pivot leans against the input: half the stick's negated x when the keyboard
				// axis is zero, otherwise the full negated axis.
				if (Input.GetAxis("Horizontal") == 0) {
					cameraPositionOffset. x  = -moveJoystick. position . x * 0.5f; //0.5f to reduce the sideway offset
				} else {
					cameraPositionOffset. x  = -Input.GetAxis("Horizontal");
				}
			}else{
				// No directional input, or the exact diagonal. On foot this plays a hit reaction,
				// idle or death; mounted, horse and rider idle unless getting on.
				if(FireButton.enableHorse == false){
					if(controller.  MAX_HEALTH > 0){
						// The hit clip runs on layer 79 at 0.6 speed, once per hit, because check
						// is cleared right after.
						if(EnemyProjectile.playerHit==true || DogAttack.playerHi==true){
							if(check==true){
								GameObject.Find("ArcherPlayer").animation[ "hit1" ].layer = 79;
								GameObject.Find("ArcherPlayer").animation[ "hit1" ].speed = 0.6f;
								GameObject.Find("ArcherPlayer").animation.CrossFade("hit1", 0.5f, PlayMode.StopSameLayer);
								FireButton.isZero= false;
								check =false; 		// checking that isZero is for shooting animtaion and band the trigger boomarang
							}
						}else if(FireButton. playIdleNow == true){
							
							// idleset limits this crossfade to the frames before idlesetfunc runs
							// 0.005 seconds later.
							if(idleset == true){
								//set this turn to false in invoke function so that it doesn't repeat
								GameObject.Find("ArcherPlayer").animation.CrossFade(idlePlayerAnim.name, 0.2f, PlayMode.StopSameLayer);
								Invoke("idlesetfunc", .005f);
							}
							
							// Consumes one invers request. It flips the fire texture flag, then
							// sets ShootAnim if that was off and otherwise sets general. Clearing
							// invers stops this from repeating next frame.
							if(FireButton. control == false && FireButton. invers == true){
								FireButton. fireTexChange = !FireButton. fireTexChange;
								
								if(FireButton. ShootAnim == false){
									FireButton. ShootAnim = true;
								}else{
									FireButton. general = true;
								}
								
								FireButton. invers = false;
							}
						}
					}else{
						// Death: die1 runs on layer 80 at 0.7 speed, and timeScale0 sets
						// GameController.onDeath two seconds later.
						GameObject.Find("ArcherPlayer").animation[ "die1" ].layer = 80;
						GameObject.Find("ArcherPlayer").animation[ "die1" ].speed = 0.7f;
						GameObject.Find("ArcherPlayer").animation.CrossFade("die1", 0.2f, PlayMode.StopSameLayer);
						
						Invoke("timeScale0", 2f);
					}
				}else{
					
					if(!FireButton.getOn){
						GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerIdleAnim.name, 0.5f, PlayMode.StopSameLayer);
						GameObject.Find("horseSaddle").animation.CrossFade(HorseIdleAnim.name, 0.5f, PlayMode.StopSameLayer);
					}

				}
			}
					
			// get the ground checked 
			if (!character. isGrounded) {
				// applly gravity when your not grounded 
				velocity.y += Physics.gravity.y * Time.deltaTime;
				// With the default jumpSpeed of 8, the pivot's lean target moves back by 2 units
				// while airborne.
				cameraPositionOffset.z = -jumpSpeed*0.25f;
				 			
				// Airborne horizontal control is cut to inAirMultiplier, a quarter by default,
				// while velocity.y keeps growing from gravity each airborne frame.
				move.x *= inAirMultiplier;
				move.z *= inAirMultiplier;
				
			}
		
			// Physics.gravity is added every frame, grounded or not, before scaling by deltaTime.
			// Example: gravity −9.81 and deltaTime 0.02 push a grounded player down about 0.196
			// units. This keeps the controller touching the ground, so isGrounded stays true on
			// the next frame.
			move += velocity; 
			move += Physics . gravity ; 
			move *= Time . deltaTime ; 
			
            // No Move happens at all while shoot plays, so the player holds position with no
            // gravity applied.
            if (!GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot"))
                character.Move(move);
			// Cleared only after a grounded Move, so fall speed keeps building until landing.
			if (character. isGrounded) velocity = Vector3.zero;
		
			
			 
			
			//Add little backwards offset to the camera on each step.
			// This adds movement and leaning into each step.
			Vector3 tempCamPos = cameraPivot. localPosition  ; 
			// Eases the pivot toward the lean offset over about 0.3 seconds sideways and 0.5
			// seconds front to back. The offset is zero unless set above, so the pivot drifts back
			// to centre.
			tempCamPos. x  = Mathf. SmoothDamp ( tempCamPos . x , cameraPositionOffset . x , ref cameraVelocity . x , 0.3f ) ;  
			tempCamPos. z  = Mathf. SmoothDamp ( tempCamPos . z , cameraPositionOffset . z , ref cameraVelocity . z , 0.5f ) ;  
			 					          
			cameraPivot. localPosition  = tempCamPos  ; 
			
    		// On foot this plays the jump clip. Mounted, a moving stick gives the running jump and
    		// a resting stick gives the two-leg variant.
    		if(FireButton.jump == true ){
				if(FireButton.enableHorse==false){
					GameObject.Find("ArcherPlayer").animation.CrossFade(jumpPlayerWithoutWeaponAnim.name, 0.5f, PlayMode.StopSameLayer);
				}else{
					if(absJoyPos.x >0 || absJoyPos.y >0){
						horse.Find("horseSaddle").animation.CrossFade(HorseJumpAnim.name, 0.5f, PlayMode.StopSameLayer);
						GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerJumpAnim.name, 0.5f, PlayMode.StopSameLayer);
					}else if(absJoyPos.x ==0 && absJoyPos.y==0){
						horse.Find("horseSaddle").animation.CrossFade(Horsetwolegjump.name, 0.5f, PlayMode.StopSameLayer);
						GameObject.Find("ArcherPlayer").animation.CrossFade(playertwoleghorseAnim.name, 0.5f, PlayMode.StopSameLayer);
					}
				}
			}
		}//Done here with code if player hit points are gone
	}

	
		/// <summary>
		/// Starts a right crouch: it hides the touchpad and the right arrow, then ends the crouch
		/// after 3.5 seconds. Example: left then right takes countPos to 1 and then 2, which shows
		/// both arrows again and resets the count.
		/// </summary>
		public virtual void RightCrouch(){
		Touchpad.  SetActive (false);
		// calculation of arrow 
		countPos ++;
		
		isCrouch = true;
		isLeft = false;
		RightArrow.SetActive(false);
		
		if(countPos == 2){
			
			LeftArrow.SetActive (true);
			RightArrow.SetActive (true);
			countPos=0;
		}
		
		Invoke ("RightCrouchFunc",3.5f);
	}

	/// <summary>
	/// Mirror of RightCrouch, but it sets isLeft, so Update calls RunLeft during the crouch.
	/// </summary>
	public virtual void LeftCrouch(){
		Touchpad.  SetActive (false);
		// calculation of arrow 
		countPos ++;
		// variable isCrouch =true, This will only work when its true....
		isCrouch = true; // setting crouch to true 
		isLeft = true;
		
		LeftArrow.  SetActive (false);
				
		if(countPos == 2){
			RightArrow.SetActive (true);
			LeftArrow.  SetActive (true);
			countPos= 0; 	
		}
		
		Invoke ("LeftCrouchFunc",3.5f);
	}
	
	/// <summary>
	/// Invoked by LeftCrouch; it ends the crouch and stops the strafeLBow clip by name.
	/// </summary>
	public virtual void LeftCrouchFunc(){
		isCrouch = false;
		GameObject.Find("ArcherPlayer").animation.Stop ( "strafeLBow" ) ; 
	}

	/// <summary>
	/// Invoked by RightCrouch; it ends the crouch and stops strafeRBow by name.
	/// </summary>
	public virtual void RightCrouchFunc(){
		
		isCrouch = false;
		
 		GameObject.Find("ArcherPlayer").animation.Stop ( "strafeRBow" ) ; 
	}
	
	 

	
	/* This calls the function ievery time to play idle animatiuon when we first start game */
	public virtual void idlesetfunc( ){
		 
		// Stops further idle crossfades from Update and sets FireButton.ShootAnim.
		idleset = false;
		FireButton. ShootAnim = true;
	}
	
	/// <summary>
	/// The clip follows else-if order: sword first, then bow, then no weapon; with no flag set,
	/// nothing changes. The bow clip is skipped while shoot or die1 plays.
	/// </summary>
	public virtual void RunForward(){
		if(FireButton.swordSelected){
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithSwordForwAnim.name, 0.5f, PlayMode.StopSameLayer);
		}else if(FireButton.bowSelected){
			if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot")==false){
				if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") == false){
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithBowForwAnim.name, 0.5f, PlayMode.StopSameLayer);
	}	
				
		}
		}else if(FireButton.noWeaponSelected){
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithoutWeaponForwAnim.name, 0.5f, PlayMode.StopSameLayer);
		}
	}

	
	
	/// <summary>
	/// Mounted run: the horse run clip plays on horseSaddle alongside the rider clip for the held
	/// weapon, with no shoot or die1 checks.
	/// </summary>
	public virtual void RunForwardWithHorse(){
		if(FireButton.swordSelected){
			UnityEngine.GameObject.Find("horseSaddle").animation.CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopSameLayer);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRunSwordAnim.name, 0.5f, PlayMode.StopSameLayer);
		}else if(FireButton.bowSelected){
			UnityEngine.GameObject.Find("horseSaddle").animation.CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopSameLayer);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRunBowAnim.name, 0.5f, PlayMode.StopSameLayer);
		}else if(FireButton.noWeaponSelected){
			UnityEngine.GameObject.Find("horseSaddle").animation.CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopSameLayer);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRunAnim.name, 0.5f, PlayMode.StopSameLayer);
		}
		}
	
	/// <summary>
	/// Same pattern as RunForward, using the backward clips.
	/// </summary>
	public virtual void RunBackward(){
		if(FireButton.swordSelected){
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithSwordBackAnim.name, 0.5f, PlayMode.StopSameLayer);
		}else if(FireButton.bowSelected){
			if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot")==false){
				if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") == false){
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithBowBackAnim.name, 0.5f, PlayMode.StopSameLayer);
				}
			}
		}else if(FireButton.noWeaponSelected){
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithoutWeaponBackAnim.name, 0.5f, PlayMode.StopSameLayer);
		}
	}	
	
	
	/// <summary>
	/// Uses the same clips as RunForwardWithHorse, so the horse run clip also plays for backward
	/// input.
	/// </summary>
	public virtual void RunBackwardWithHorse(){
		if(FireButton.swordSelected){
			UnityEngine.GameObject.Find("horseSaddle").animation.CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopSameLayer);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRunSwordAnim.name, 0.5f, PlayMode.StopSameLayer);
		}else if(FireButton.bowSelected){
			UnityEngine.GameObject.Find("horseSaddle").animation.CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopSameLayer);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRunBowAnim.name, 0.5f, PlayMode.StopSameLayer);
		}else if(FireButton.noWeaponSelected){
			UnityEngine.GameObject.Find("horseSaddle").animation.CrossFade(HorseRunAnim.name, 0.5f, PlayMode.StopSameLayer);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRunAnim.name, 0.5f, PlayMode.StopSameLayer);
		}
	}
			
	/// <summary>
	/// Called for positive x or a left crouch. Sword and no weapon use the clips named Right, and
	/// bow uses runPlayerWithBowLeftAnim. The no-weapon clip starts with Play, without a blend.
	/// </summary>
	public virtual void RunLeft(){
		if(FireButton.swordSelected){
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithSwordRightAnim.name, 0.5f, PlayMode.StopSameLayer);
		}else if(FireButton.bowSelected){
			if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot")==false){
				if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") == false){
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithBowLeftAnim.name, 0.5f, PlayMode.StopSameLayer);
				}
			}
		}else if(FireButton.noWeaponSelected){
			GameObject.Find("ArcherPlayer").animation.Play (runPlayerWithoutWeaponRightAnim.name, PlayMode.StopSameLayer); 
		}
	}
	
	
	/// <summary>
	/// Crossfades the horse and rider turn clips named Right.
	/// </summary>
	public virtual void RunLeftWithHorse(){
			UnityEngine.GameObject.Find("horseSaddle").animation.CrossFade (HorseRightTurnAnim.name, 0.5f, PlayMode.StopSameLayer);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerRightTurnAnim.name, 0.5f, PlayMode.StopSameLayer);
			}
	
	/// <summary>
	/// Counterpart of RunLeft, using the opposite-named clips.
	/// </summary>
	public virtual void RunRight(){
		if(FireButton.swordSelected){
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithSwordLeftAnim.name, 0.5f, PlayMode.StopSameLayer);
		}else if(FireButton.bowSelected){
			if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot")==false){
				if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") == false){
			GameObject.Find("ArcherPlayer").animation.CrossFade(runPlayerWithBowRightAnim.name, 0.5f, PlayMode.StopSameLayer);
				}
			}
		}else if(FireButton.noWeaponSelected){
			GameObject.Find("ArcherPlayer").animation.Play (runPlayerWithoutWeaponLeftAnim.name, PlayMode.StopSameLayer); 
		}
	}
	
	
	public virtual void RunRightWithHorse(){
			UnityEngine.GameObject.Find("horseSaddle").animation.CrossFade (HorseLeftTurnAnim.name, 0.5f, PlayMode.StopSameLayer);
			GameObject.Find("ArcherPlayer").animation.CrossFade(PlayerLeftTurnAnim.name, 0.5f, PlayMode.StopSameLayer);
			}
	
	/// <summary>
	/// Walk clip for forward input; only the shoot clip blocks it.
	/// </summary>
	public virtual void playerwalkforward(){
		if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot")==false)
			GameObject.Find("ArcherPlayer").animation.CrossFade(playerwalkAnim.name, 0.5f, PlayMode.StopSameLayer);
	}
	
	
	public virtual void horsewalkforward(){
		UnityEngine.GameObject.Find("horseSaddle").animation.CrossFade(horsewalkAnim.name, 0.5f, PlayMode.StopSameLayer);
	}
	/// <summary>
	/// Uses the same walk clip as forward, blocked while shoot or die1 plays.
	/// </summary>
	public virtual void playerwalkbackward(){
		if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") == false){
				if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") == false){
		GameObject.Find("ArcherPlayer").animation.CrossFade(playerwalkAnim.name, 0.5f, PlayMode.StopSameLayer);
				}	
		}
	}
	
	
	public virtual void horsewalkbackward(){
		UnityEngine.GameObject.Find("horseSaddle").animation.CrossFade(horsewalkAnim.name, 0.5f, PlayMode.StopSameLayer);
	}
	
	/* Use this when player is running and joystick is directional diagonal..
	 * we are using play function instead of cross fade to avoid our animation blending...*/
	public virtual void PlayerRunDiagonal(){
		// Unlike the horse versions, this is blocked while shoot or die1 plays.
		if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") == false){
			if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") == false){
		GameObject.Find("ArcherPlayer").animation.Play(runPlayerWithoutWeaponForwAnim.name, PlayMode.StopSameLayer);
			}
		}
	}
		
	public virtual void HorseRunDiagonal(){
			UnityEngine.GameObject.Find("horseSaddle").animation.Play(HorseRunAnim.name, PlayMode.StopSameLayer);
			GameObject.Find("ArcherPlayer").animation.Play(PlayerRunAnim.name, PlayMode.StopSameLayer);
	}
	/* Use this when player is walking and joystick is directional diagonal..
	 * we are using play function instead of cross fade to avoid our animation blending...*/
	public virtual void PlayerwalkDiagonal(){
		if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") == false){
			if(UnityEngine.GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") == false){
		GameObject.Find("ArcherPlayer").animation.Play(playerwalkAnim.name, PlayMode.StopSameLayer);
			}
		}
	}
	/// <summary>
	/// The rider plays the run clip while the horse walks.
	/// </summary>
	public virtual void HorsewalkDiagonal(){
		UnityEngine.GameObject.Find("horseSaddle").animation.Play(horsewalkAnim.name, PlayMode.StopSameLayer);
		GameObject.Find("ArcherPlayer").animation.Play(PlayerRunAnim.name, PlayMode.StopSameLayer);
	}

	/// <summary>
	/// Formats the countdown as minutes:seconds:hundredths. Example: myTimer 1.5 gives 0, 1 and 150
	/// % 100 = 50, so the text is 00:01:50. When myTimer is zero or less, the last values are kept.
	/// </summary>
	public virtual void OnGUI(){
		if(myTimer > 0f)
		{
			minutes = (int)(myTimer/60);////Convert Time to Minutes
			seconds = (int)(myTimer % 60);//Convert Time to Seconds
			fraction = (int)(myTimer * 100) % 100; 
		}
		textTime = String.Format ("{0:00}:{1:00}:{2:00}", minutes, seconds, fraction);
	}
				
			
	  
	/// <summary>
	/// Called by Update whenever the stick rests; it restores three seconds of walking before
	/// running starts.
	/// </summary>
	public virtual void resettimer(){
			minutes = 0;
			seconds = 0;
			fraction = 0;
			myTimer = 3;
		}
	/// <summary>
	/// Hides the renderer of horseSaddle under the horse and crossfades the on-foot idle clip.
	/// </summary>
	public virtual void PlayIdleAndHideHorse(){
			horse. Find ( "horseSaddle" ).  renderer . enabled  =  false  ; 
			UnityEngine.GameObject.Find("ArcherPlayer").animation.CrossFade(idlePlayerAnim.name, 0.2f, PlayMode.StopSameLayer);
		}
	
	/// <summary>
	/// Invoked two seconds after the death clip starts; it only sets GameController.onDeath.
	/// </summary>
	public virtual void timeScale0(){
			GameController.onDeath = true;
		}
	}
