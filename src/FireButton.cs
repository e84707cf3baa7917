/*
 * Drives the player's bow shot with Unity's legacy Animation system. Each frame Update casts a ray
 * from the screen centre into hit1, and while ShootAnim is set it runs AttackWithBowNoHorse, which
 * cross-fades into the standing shoot clip and blends the current arrow from the quiver into the
 * right hand by the clip's normalized time. Past 0.7 it calls PausePlay to freeze the "shoot"
 * state at full draw. A second fire press (T in the Windows editor, or a touch in rectFire
 * elsewhere) sets general, so the next PausePlay resumes the clip, counts the shot and schedules
 * generalfalse to re-arm input. Most of the state is static, so it is shared across instances and
 * reachable from other scripts, and delayed Invoke callbacks clear many of the flags.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
[RequireComponent(typeof(GUITexture))]
public partial class FireButton : MonoBehaviour
{
	/// <summary>
	/// Set by the Y key; Update consumes it once to reverse the shoot clip, then clears it.
	/// </summary>
	[NonSerialized]
	public static bool controller1;

	[NonSerialized]
	public static bool isVelocity;

	[NonSerialized]
	public static Vector3 velocity1;

	[NonSerialized]
	public static bool isInvoke;

	[NonSerialized]
	public static bool isSpeedOne;

	[NonSerialized]
	public static bool Stagbool;

	[NonSerialized]
	public static bool stagExcited;

	/// <summary>
	/// Mirrors the speed given to the "shoot" state: 0 when paused, 1 when playing forward, -1 when
	/// reversed.
	/// </summary>
	[NonSerialized]
	public static int SS4Cam;

	[NonSerialized]
	public static int statespeed;

	/// <summary>
	/// While true, Update forces the "shoot" state to speed 1 whenever the standing clip sits at
	/// time 0; it is cleared only if a "shoot" state is found.
	/// </summary>
	[NonSerialized]
	public static bool control;

	[NonSerialized]
	public static bool setHealthbar;

	public GameObject bloodEffectStag;

	[NonSerialized]
	private static GameObject CGO;

	[NonSerialized]
	private static GameObject PGO;

	private GameObject ac;

	public projectile projectileScript;

	[NonSerialized]
	public static Transform transformArrow;

	[NonSerialized]
	public static Transform transformBlood;

	[NonSerialized]
	public static Transform bloodeffect;

	private int touchCount;

	[NonSerialized]
	public static float MAX_HEALTH = 1000f;

	/// <summary>
	/// Set to 12 in Start and lowered by one on each released shot in PausePlayAnimatio.
	/// </summary>
	[NonSerialized]
	public static int Playerhealth;

	[NonSerialized]
	public static int staghealth1;

	[NonSerialized]
	public static int staghealth2;

	[NonSerialized]
	public static int staghealth3;

	[NonSerialized]
	public static int staghealth4;

	[NonSerialized]
	public static int staghealth5;

	public Transform parentTransform;

	public Texture2D FireTexture;

	public Texture2D JumpTexture;

	public Texture2D WeaponChangeTexture;

	public Texture2D FireNot;

	/// <summary>
	/// True only while the shoot clip is frozen at full draw; a touch in rectFire is accepted only
	/// then.
	/// </summary>
	[NonSerialized]
	public static bool isZero;

	private float SW;

	private float SH;

	private Rect rectFire;

	/// <summary>
	/// When false, the non-editor branch of OnGUI treats fire as held; FireAllowedTrue sets it back
	/// to true.
	/// </summary>
	[NonSerialized]
	public static bool istexFire = true;

	[NonSerialized]
	public static bool fireTexChange = true;

	public AnimationClip shootFrontPlayerAnim;

	public AnimationClip attackPlayerWithoutWeaponAnim1;

	public AnimationClip attackPlayerWithoutWeaponAnim2;

	public AnimationClip attackPlayerWithSwordAnim1;

	public AnimationClip attackPlayerWithSwordAnim2;

	public AnimationClip attackPlayerWithBowAnim;

	public AnimationClip HorseAttackWithBowAnim;

	public AnimationClip PlayerAttackWithBowAnim;

	public Animation animcheck;

	public AnimationClip tempStandingAnim;

	public AnimationClip tempStandingAnim1;

	public AnimationClip tempStandingAnim2;

	public AnimationClip tempHorseAttackAnim;

	/// <summary>
	/// Paired with general so that the pause and the resume inside AttackWithBowNoHorse each call
	/// PausePlay once rather than every frame.
	/// </summary>
	[NonSerialized]
	public static bool check = true;

	public GameObject ArrowInstantiate;

	public GameObject Arroww;

	public GameObject Actioncam;

	[NonSerialized]
	public static bool noWeaponSelected = true;

	public GameObject prefebBlood;

	public GameObject prefebSmoke;

	public GameObject prefebDirt;

	public AudioClip FireSound;

	public AudioClip arrowRelease;

	public AudioClip DeerSound;

	public AudioClip ArcherDeathSound;

	public AudioClip DeerDeathSound;

	public AudioClip[] objectSound;

	public AudioClip HorseSound;

	public AudioClip DogSound;

	public AudioClip rabbitDeath;

	public AudioClip boardeathsound;

	public AudioClip wolfdeathsound;

	public AudioClip Elephantdeathsound;

	public AudioClip beardeathsound;

	public AudioClip liondeathsound;

	public AudioClip wolfdeath;

	public float native_width;

	public float native_height;

	public GameObject muzzelFlash;

	[NonSerialized]
	public static RaycastHit hit;

	[NonSerialized]
	public static RaycastHit hit1;

	[NonSerialized]
	public static RaycastHit hit2;

	public Animation idle_Anim;

	public Animation playerA;

	public GameObject horseOfPlayer;

	[NonSerialized]
	public static bool isHitOne;

	[NonSerialized]
	public static bool getOff = true;

	[NonSerialized]
	public static bool isOne = true;

	[NonSerialized]
	public static bool isShooting = true;

	[NonSerialized]
	public static bool general;

	/// <summary>
	/// Input latch: cleared when a fire press is taken, so a held key or touch toggles only once;
	/// PausePlayAnimation and generalfalse set it again.
	/// </summary>
	[NonSerialized]
	public static bool invers;

	public bool isgeneral;

	[NonSerialized]
	public static bool swordSelected;

	[NonSerialized]
	public static bool bowSelected;

	[NonSerialized]
	public static bool enableHorse;

	[NonSerialized]
	public static bool getOn;

	[NonSerialized]
	public static bool playIdleNow;

	public int integ;

	public int forRandomAttack;

	public int forWeapon;

	public Transform archer;

	public Transform sword;

	public Transform bow;

	public Transform quiver;

	public GameObject[] arrows;

	public UnityScript.Lang.Array Firedarrows;

	public int n;

	public Transform horse;

	public Transform rightHand;

	private int currentArrow;

	/// <summary>
	/// Rest pose of each arrow in the quiver, captured in Start and indexed like arrows.
	/// </summary>
	private Vector3[] arrowsQuiverPosition;

	private Vector3[] arrowsQuiverRotation;

	/// <summary>
	/// Quiver pose of the arrow being drawn, saved during the grab so OnGUI can return it if the
	/// shoot clip restarts early.
	/// </summary>
	public Vector3 tempArrowPos;

	public Vector3 tempArrowRot;

	private bool arrowGrabbed;

	private bool arrowGrabbed_Horse;

	[NonSerialized]
	public static bool fireSelected;

	public bool startFireSound;

	public int enemyPower;

	[NonSerialized]
	public static bool jump;

	public stickTo stickToScript;

	private Rect rectJump;

	private bool istexJump;

	private Rect rectWeapon;

	private bool istexWeaponChange;

	public bool weaponChangeAllowed;

	public bool fireAllowed;

	[NonSerialized]
	public static bool fireClicked;

	public ZoomCamera zoomScript;

	public projectile script;

	public GameObject MainCamera;

	public GameObject touchpad;

	public GameObject joystick;

	public bool isEnemyCameraActive;

	public GameObject arrowPrefab;

	public Ray ray1;

	public Ray ray2;

	public Vector3 p1;

	public Vector3 p2;

	public Vector3 player1;

	[NonSerialized]
	public static bool ShootAnim;

	/// <summary>
	/// native_width and native_height form the 1280x800 reference resolution that OnGUI scales the
	/// GUI matrix against.
	/// </summary>
	public FireButton()
	{
		SW = Screen.width;
		SH = Screen.height;
		native_width = 1280f;
		native_height = 800f;
		forRandomAttack = 1;
		forWeapon = 1;
		enemyPower = 10;
		istexJump = true;
		istexWeaponChange = true;
		weaponChangeAllowed = true;
		fireAllowed = true;
	}

	/// <summary>
	/// Static fields keep their values across scene loads, so Start resets all of them for each new
	/// instance before any input is read.
	/// </summary>
	public virtual void Start()
	{
		isZero = false;
		isVelocity = true;
		isSpeedOne = false;
		n = 0;
		isInvoke = true;
		stagExcited = false;
		Stagbool = false;
		setHealthbar = true;
		isHitOne = false;
		staghealth1 = 2;
		staghealth2 = 2;
		staghealth3 = 2;
		staghealth4 = 2;
		staghealth5 = 2;
		Playerhealth = 12;
		controller1 = false;
		control = true;
		ShootAnim = false;
		check = true;
		statespeed = 1;
		currentArrow = 0;
		fireTexChange = true;
		fireClicked = false;
		forWeapon = 3;
		general = false;
		invers = true;
		noWeaponSelected = true;
		swordSelected = false;
		bowSelected = false;
		enableHorse = false;
		jump = false;
		playIdleNow = true;
		startFireSound = true;
		// Every button's height is also taken from the screen width so it stays square; on a
		// 1280-wide screen the fire rect is 192 by 192 pixels.
		rectFire = new Rect(Screen.width * 0.8f, Screen.height * 0.03f, Screen.width * 0.15f, Screen.width * 0.15f);
		rectJump = new Rect(Screen.width * 0.85f, Screen.height * 0.25f, Screen.width * 0.1f, Screen.width * 0.1f);
		rectWeapon = new Rect(Screen.width * 0.8f, Screen.height * 0.65f, Screen.width * 0.1f, Screen.width * 0.1f);
		// pixelInset is a struct, so each field change goes into a copy that has to be written
		// back to the GUITexture.
		Rect pixelInset = base.guiTexture.pixelInset;
		pixelInset.x = Screen.width * 0.8f;
		base.guiTexture.pixelInset = pixelInset;
		pixelInset = base.guiTexture.pixelInset;
		pixelInset.y = Screen.height * 0.1f;
		base.guiTexture.pixelInset = pixelInset;
		pixelInset = base.guiTexture.pixelInset;
		pixelInset.width = Screen.width * 0.1f;
		base.guiTexture.pixelInset = pixelInset;
		pixelInset = base.guiTexture.pixelInset;
		pixelInset.height = Screen.width * 0.1f;
		base.guiTexture.pixelInset = pixelInset;
		// Gives the attack and standing clips high layers; in the legacy Animation system higher
		// layers receive weight before lower ones, so these clips override the base motion.
		GameObject.Find("ArcherPlayer").animation[attackPlayerWithoutWeaponAnim1.name].layer = 27;
		GameObject.Find("ArcherPlayer").animation[attackPlayerWithoutWeaponAnim2.name].layer = 28;
		GameObject.Find("ArcherPlayer").animation[attackPlayerWithSwordAnim1.name].layer = 29;
		GameObject.Find("ArcherPlayer").animation[attackPlayerWithSwordAnim2.name].layer = 30;
		GameObject.Find("ArcherPlayer").animation[attackPlayerWithBowAnim.name].layer = 31;
		GameObject.Find("ArcherPlayer").animation[PlayerAttackWithBowAnim.name].layer = 59;
		GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].layer = 80;
		GameObject.Find("ArcherPlayer").animation[tempHorseAttackAnim.name].layer = 81;
		// Both pose arrays need the same length as arrows, because every later access indexes them
		// with currentArrow or the loop index.
		arrowsQuiverPosition = new Vector3[arrows.Length];
		arrowsQuiverRotation = new Vector3[arrows.Length];
		for (int i = 0; i < arrows.Length; i++)
		{
			arrowsQuiverPosition[i] = arrows[i].transform.localPosition;
			arrowsQuiverRotation[i] = arrows[i].transform.localRotation.eulerAngles;
		}
		// The string-hand follower sits beside the bow under the same parent; AttackWithBowNoHorse
		// turns it on only during the draw window.
		stickToScript = (stickTo)bow.parent.Find("bowStringHand").GetComponent("stickTo");
		// Whatever the defaults above, the bow ends up as the selected weapon.
		noWeaponSelected = false;
		swordSelected = false;
		bowSelected = true;
	}

	public virtual void Update()
	{
		checkHit();
		// In sniper mode the camera is pinned to a fixed local offset every frame, overriding any
		// movement applied elsewhere.
		if (GameController.isSnipper)
		{
			Vector3 localPosition = MainCamera.transform.localPosition;
			localPosition.x = 0.2780986f;
			MainCamera.transform.localPosition = localPosition;
			localPosition = MainCamera.transform.localPosition;
			localPosition.y = 0.42f;
			MainCamera.transform.localPosition = localPosition;
			localPosition = MainCamera.transform.localPosition;
			localPosition.z = -0.01f;
			MainCamera.transform.localPosition = localPosition;
		}
		// Restarts the "shoot" state at normal speed once the standing clip is back at time 0, for
		// example after a reverse from ReverseAnimation.
		if (control && GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime == 0f)
		{
			ShootAnim = false;
			foreach (AnimationState animationState in animcheck)
			{
				if (animationState.name != "shoot")
				{
					continue;
				}
				animationState.speed = 1f;
				SS4Cam = 1;
				control = false;
			}
		}
		// isInvoke makes the completion callback fire once, even though this check repeats every
		// frame.
		if (GameController.arrowHitted == 8)
		{
			if (isInvoke)
			{
				Invoke("levelcomplete", 2f);
				isInvoke = false;
			}
		}
		// Shares the isInvoke guard with the arrow-hit check above, so only the first of the two
		// conditions to be met schedules levelcomplete.
		if ((controller.noOfDeath == 5 || controller.noOfDeath == 11 || controller.noOfDeath == 17 || controller.noOfDeath == 24 || controller.noOfDeath == 30) && isInvoke)
		{
			Invoke("levelcomplete", 4f);
			isInvoke = false;
		}
		// Y starts the reverse path: statespeed becomes -1, and the block below plays the shoot
		// clip backwards and re-arms control and check.
		if (Input.GetKey(KeyCode.Y))
		{
			statespeed = -1;
			controller1 = true;
		}
		if (controller1)
		{
			check = true;
			control = true;
			ReverseAnimation(animcheck);
			controller1 = false;
		}
		// The debug lines use hit1 from the previous raycast, since hit1 is refreshed only after
		// they are drawn; getHitSetting and flyDeactive read the refreshed hit1.
		player1 = GameObject.Find("RayPoint").transform.position;
		ray1 = Camera.main.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f));
		Vector3 incomingVec = hit1.point - player1;
		Vector3 reflectVec = Vector3.Reflect(incomingVec, hit1.normal);
		Debug.DrawLine(player1, hit1.point, Color.green);
		Debug.DrawRay(hit1.point, reflectVec, Color.red);
		Physics.Raycast(ray1, out hit1);
		// Keeps the draw and pause logic running every frame while a shot is in progress.
		if (ShootAnim)
		{
			AttackWithBowNoHorse();
		}
	}

	/// <summary>
	/// Unity can call OnGUI several times per frame, so the input checks and AttackWithBowNoHorse
	/// below may run more than once in a frame.
	/// </summary>
	public virtual void OnGUI()
	{
		print("shooooooot anim is ....." + ShootAnim);
		// The first press starts a shot; a press while ShootAnim is already set marks release
		// through general, and clearing invers ignores further presses until the shot re-arms it.
		if (Input.GetKey(KeyCode.T))
		{
			if (invers)
			{
				fireTexChange = !fireTexChange;
				if (!ShootAnim)
				{
					ShootAnim = true;
				}
				else
				{
					general = true;
				}
			}
			invers = false;
		}
		if (Application.platform == RuntimePlatform.WindowsEditor)
		{
			// In the editor, holding LeftControl or a running shot both drive the draw; with no
			// bow selected it only rolls forRandomAttack and resets the flags.
			if (Input.GetKey(KeyCode.LeftControl) || ShootAnim)
			{
				if (!enableHorse)
				{
					if (bowSelected)
					{
						AttackWithBowNoHorse();
					}
					else
					{
						// The integer Range excludes its maximum, so forRandomAttack is 0 or 1.
						forRandomAttack = UnityEngine.Random.Range(0, 2);
						stickToScript.disabled = false;
						fireClicked = false;
						muzzelFlash.SetActiveRecursively(false);
					}
				}
			}
			// If the shoot clip has restarted (time below 0.15) while the arrow is still parented
			// to the hand, the arrow goes back to its saved quiver pose.
			if (arrows[currentArrow].transform.parent.name == "Bip01 R Hand" && GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") && GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime < 0.15f)
			{
				arrows[currentArrow].transform.parent = quiver;
				arrows[currentArrow].transform.localPosition = tempArrowPos;
				Quaternion localRotation = arrows[currentArrow].transform.localRotation;
				localRotation.eulerAngles = tempArrowRot;
				arrows[currentArrow].transform.localRotation = localRotation;
			}
		}
		else
		{
			// Each touch in rectFire acts like the T key, but only while the draw is paused
			// (isZero) and input is armed (invers).
			for (int i = 0; i < Input.touchCount; i++)
			{
				Vector2 position = Input.GetTouch(i).position;
				if (rectFire.Contains(position) && Input.touchCount > 0 && isZero && invers)
				{
					fireTexChange = !fireTexChange;
					if (!ShootAnim)
					{
						ShootAnim = true;
					}
					else
					{
						general = true;
					}
					invers = false;
				}
			}
			if (!istexFire)
			{
				fireClicked = true;
				fireSelected = true;
				// Starts a cooldown: fireAllowed stays false for 2.4 s with the bow or 0.7 s
				// otherwise, until FireAllowedTrue runs.
				if (fireAllowed)
				{
					fireAllowed = false;
					if (bowSelected)
					{
						Invoke("FireAllowedTrue", 2.4f);
					}
					else
					{
						Invoke("FireAllowedTrue", 0.7f);
					}
				}
			}
			else
			{
				forRandomAttack = UnityEngine.Random.Range(0, 2);
				fireSelected = false;
				fireClicked = false;
				isShooting = false;
				if (arrows[currentArrow].transform.parent.name == "Bip01 R Hand" && GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") && GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime < 0.15f)
				{
					arrows[currentArrow].transform.parent = quiver;
					arrows[currentArrow].transform.localPosition = tempArrowPos;
					Quaternion localRotation2 = arrows[currentArrow].transform.localRotation;
					localRotation2.eulerAngles = tempArrowRot;
					arrows[currentArrow].transform.localRotation = localRotation2;
				}
			}
		}
		// Scales all GUI drawing from the 1280x800 layout; for example a 1920x1200 screen gives a
		// factor of 1.5 on both axes.
		float x = Screen.width / native_width;
		float y = Screen.height / native_height;
		GUI.matrix = Matrix4x4.TRS(new Vector3(0f, 0f, 0f), Quaternion.identity, new Vector3(x, y, 1f));
	}

	public virtual void WeaponChangeAllowedTrue()
	{
		weaponChangeAllowed = true;
	}

	public virtual void FireAllowedTrue()
	{
		fireAllowed = true;
		istexFire = true;
	}

	/// <summary>
	/// Runs only after isHitOne is set, and switches the hit object from patrolling to its wolfAI
	/// and PatrolToplayer behaviours.
	/// </summary>
	public virtual void getHitSetting()
	{
		if (isHitOne)
		{
			((PatrolBehaviornew)hit1.collider.gameObject.GetComponent(typeof(PatrolBehaviornew))).enabled = false;
			((wolfAI)hit1.collider.gameObject.GetComponent(typeof(wolfAI))).enabled = true;
			isHitOne = false;
			((PatrolToplayer)hit1.collider.gameObject.GetComponent(typeof(PatrolToplayer))).enabled = true;
		}
	}

	public virtual void levelcomplete()
	{
		GameController.missionComplete = true;
	}

	/// <summary>
	/// Hides whatever the static hit last struck, except the object named MEP_F_Isle_top.
	/// </summary>
	public virtual void deActive()
	{
		if (hit.collider.gameObject.name == "MEP_F_Isle_top")
		{
			return;
		}
		hit.collider.gameObject.SetActive(false);
	}

	public virtual void StagboolFunc()
	{
		Stagbool = false;
	}

	public virtual void stablefunc()
	{
		stagExcited = false;
	}

	/// <summary>
	/// Restores the GUI and main camera, and keeps stagExcited true for 10 seconds until stablefunc
	/// clears it.
	/// </summary>
	public virtual void maincamera()
	{
		GameController.isGUI = true;
		GameController.iscrossbars = false;
		MainCamera.SetActive(true);
		stagExcited = true;
		Invoke("stablefunc", 10f);
	}

	public virtual void StartSoundAgain()
	{
		startFireSound = true;
	}

	public virtual void jumpFalse()
	{
		jump = false;
	}

	public virtual void getOnFalse()
	{
		getOn = false;
	}

	public virtual void getOffFalse()
	{
		getOff = false;
	}

	/// <summary>
	/// Besides the flag, it snaps ArcherPlayer back to zero local position and rotation.
	/// </summary>
	public virtual void playIdleNowTrue()
	{
		playIdleNow = true;
		GameObject.Find("ArcherPlayer").transform.localPosition = new Vector3(0f, 0f, 0f);
		GameObject.Find("ArcherPlayer").transform.localEulerAngles = new Vector3(0f, 0f, 0f);
	}

	public virtual void ZoomCameraTrue()
	{
		zoomScript.enabled = true;
	}

	/// <summary>
	/// Called every frame during a shot. The arrow's motion is driven entirely by the standing
	/// clip's normalized time, so it recomputes the arrow pose from the quiver and hand poses each
	/// call instead of keeping its own progress.
	/// </summary>
	public virtual void AttackWithBowNoHorse()
	{
		// isSpeedOne, when set elsewhere, forces the standing clip back to normal speed and clears
		// the release state once.
		if (isSpeedOne)
		{
			general = false;
			check = true;
			GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].speed = 1f;
			print("Speed is " + GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].speed);
			print("Time is " + GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime);
			isSpeedOne = false;
		}
		// Starts the standing shoot only when no shoot, death, hit or strafe clip is playing, so
		// those are never cut off.
		if (!GameObject.Find("ArcherPlayer").animation.IsPlaying("shoot") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("die1") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("hit1") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("strafeLBow") && !GameObject.Find("ArcherPlayer").animation.IsPlaying("strafeRBow"))
		{
			GameObject.Find("ArcherPlayer").animation.CrossFade(tempStandingAnim.name, 0.2f, PlayMode.StopAll);
		}
		// isShooting is set just before the test, so the block below runs on every call.
		isShooting = true;
		if (isShooting)
		{
			Vector3 quiverPosition = default(Vector3);
			Vector3 handPosition = default(Vector3);
			Quaternion quiverRotation = default(Quaternion);
			Quaternion handRotation = default(Quaternion);
			// A weight of exactly 1 means the cross-fade has finished; until then, the else branch
			// keeps the arrow in the quiver and the string hand loose.
			if (GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].weight == 1f)
			{
				// Wraps the clip time back to 0 once it passes 1 instead of letting it run past
				// the end.
				if (GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime > 1f)
				{
					GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime = 0f;
				}
				// The string hand follows the bow only while the clip time is between 0.4375 and
				// 0.74.
				if (GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime > 0.4375f && GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime < 0.74f)
				{
					stickToScript.disabled = false;
				}
				else
				{
					stickToScript.disabled = true;
				}
				float grabTime = 0.12f;
				if (GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime > grabTime)
				{
					// Seating the arrow in the quiver and then in the hand, one after the other,
					// yields both world poses for this frame; the arrow is then placed between
					// them.
					arrows[currentArrow].transform.parent = quiver;
					arrows[currentArrow].transform.localPosition = arrowsQuiverPosition[currentArrow];
					Quaternion localRotation2 = arrows[currentArrow].transform.localRotation;
					localRotation2.eulerAngles = arrowsQuiverRotation[currentArrow];
					arrows[currentArrow].transform.localRotation = localRotation2;
					tempArrowPos = arrowsQuiverPosition[currentArrow];
					tempArrowRot = arrowsQuiverRotation[currentArrow];
					quiverPosition = arrows[currentArrow].transform.position;
					quiverRotation = arrows[currentArrow].transform.rotation;
					arrows[currentArrow].transform.parent = rightHand;
					arrows[currentArrow].transform.localPosition = new Vector3(-0.19f, 0.04f, 0.05f);
					localRotation2 = arrows[currentArrow].transform.localRotation;
					localRotation2.eulerAngles = new Vector3(0f, 4.8f, 269.3f);
					arrows[currentArrow].transform.localRotation = localRotation2;
					handPosition = arrows[currentArrow].transform.position;
					handRotation = arrows[currentArrow].transform.rotation;
					// At time 0.17, moveBlend is (0.17 - 0.12) * 10 = 0.5; the position reaches
					// the hand at 0.22. turnBlend is negative before 0.21 and Slerp clamps it to
					// 0, so the arrow turns only from 0.21 and is fully turned by about 0.377.
					float moveBlend = Mathf.Min((GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime - grabTime) * 10f, 1f);
					float turnBlend = Mathf.Min((GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime - grabTime - 0.09f) * 6f, 1f);
					arrows[currentArrow].transform.position = Vector3.Lerp(quiverPosition, handPosition, moveBlend);
					arrows[currentArrow].transform.rotation = Quaternion.Slerp(quiverRotation, handRotation, turnBlend);
					if (GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime < 0.2f)
					{
						arrowGrabbed = true;
					}
					// At time 0.7 the clip freezes once (check goes false); after a release press
					// sets general it resumes once (check goes true).
					if (GameObject.Find("ArcherPlayer").animation[tempStandingAnim.name].normalizedTime > 0.7f)
					{
						if (!general)
						{
							if (check)
							{
								PausePlay();
								check = false;
							}
						}
						else
						{
							if (!check)
							{
								PausePlay();
								check = true;
							}
							// After release, the drawn arrow returns to its quiver pose.
							if (general)
							{
								if (arrowGrabbed)
								{
									arrowGrabbed = false;
								}
								arrows[currentArrow].transform.parent = quiver;
								arrows[currentArrow].transform.localPosition = arrowsQuiverPosition[currentArrow];
								Quaternion localRotation3 = arrows[currentArrow].transform.localRotation;
								localRotation3.eulerAngles = arrowsQuiverRotation[currentArrow];
								arrows[currentArrow].transform.localRotation = localRotation3;
							}
						}
					}
				}
			}
			else
			{
				arrows[currentArrow].transform.parent = quiver;
				arrows[currentArrow].transform.localPosition = arrowsQuiverPosition[currentArrow];
				Quaternion localRotation4 = arrows[currentArrow].transform.localRotation;
				localRotation4.eulerAngles = arrowsQuiverRotation[currentArrow];
				arrows[currentArrow].transform.localRotation = localRotation4;
				stickToScript.disabled = true;
			}
		}
	}

	/// <summary>
	/// The general flag picks the direction: false pauses the shoot clip at full draw, true resumes
	/// it and counts the shot.
	/// </summary>
	public virtual void PausePlay()
	{
		if (!general)
		{
			PausePlayAnimation(animcheck);
		}
		else
		{
			PausePlayAnimatio(animcheck);
		}
	}

	/// <summary>
	/// Freezes only the first "shoot" state found, and sets isZero and invers so the next fire
	/// press is accepted as the release.
	/// </summary>
	public virtual void PausePlayAnimation(Animation animcheck)
	{
		bool firstShoot = true;
		foreach (AnimationState animationState in animcheck)
		{
			if (animationState.name != "shoot")
			{
				continue;
			}
			if (firstShoot)
			{
				animationState.speed = 0f;
				SS4Cam = 0;
				isZero = true;
				playIdleNow = false;
				invers = true;
				firstShoot = false;
			}
		}
	}

	/// <summary>
	/// Resumes the first "shoot" state, removes one from Playerhealth and
	/// GameController.totalArrows, stores "General" in PlayerPrefs, and schedules generalfalse one
	/// second later to end the shot.
	/// </summary>
	public virtual void PausePlayAnimatio(Animation animcheck)
	{
		bool firstShoot = true;
		foreach (AnimationState animationState in animcheck)
		{
			if (animationState.name != "shoot")
			{
				continue;
			}
			if (firstShoot)
			{
				Playerhealth--;
				GameController.totalArrows--;
				animationState.speed = 1f;
				SS4Cam = 1;
				isZero = false;
				general = true;
				Invoke("generalfalse", 1f);
				PlayerPrefs.SetString("General", "true");
				PlayerPrefs.Save();
				firstShoot = false;
			}
			playIdleNow = true;
		}
	}

	/// <summary>
	/// Plays the first "shoot" state backwards with the string hand disabled; it leaves sniper mode
	/// after 1 s through zoomin and clears the shot state after 0.5 s.
	/// </summary>
	public virtual void ReverseAnimation(Animation animcheck)
	{
		bool firstShoot = true;
		stickToScript.disabled = true;
		foreach (AnimationState animationState in animcheck)
		{
			if (animationState.name != "shoot")
			{
				continue;
			}
			if (firstShoot)
			{
				animationState.speed = -1f;
				SS4Cam = -1;
				Invoke("zoomin", 1f);
				Invoke("generalfalse", 0.5f);
				firstShoot = false;
				playIdleNow = true;
			}
		}
	}

	/// <summary>
	/// Ends a shot: clearing ShootAnim and setting invers lets the next fire press start a new
	/// draw.
	/// </summary>
	public virtual void generalfalse()
	{
		general = false;
		playIdleNow = true;
		ShootAnim = false;
		invers = true;
	}

	/// <summary>
	/// Hides CGO; the GUI and crosshair flags are restored unless the last ray hit was tagged
	/// EnemyArcher1.
	/// </summary>
	public virtual void flyDeactive()
	{
		CGO.SetActive(false);
		if (hit1.collider.tag != "EnemyArcher1")
		{
			GameController.isGUI = true;
			GameController.iscrossbars = false;
		}
		setHealthbar = true;
	}

	/// <summary>
	/// Leaves sniper mode only if it was on, and returns to it 2.5 seconds later through zoomout.
	/// </summary>
	public virtual void zoomin()
	{
		if (GameController.isSnipper)
		{
			GameController.isSnipper = false;
			Invoke("zoomout", 2.5f);
		}
	}

	public virtual void zoomout()
	{
		if (!GameController.isSnipper)
		{
			GameController.isSnipper = true;
		}
	}

	/// <summary>
	/// A coroutine, so it has to be started with StartCoroutine. After one second it sends the
	/// projectile back, resets currentArrow to 0 and puts every arrow at its saved quiver pose.
	/// </summary>
	public virtual IEnumerator lastArrow()
	{
		yield return new WaitForSeconds(1f);
		projectileScript.GoBackToQuiver();
		currentArrow = 0;
		for (int i = 0; i < arrows.Length; i++)
		{
			arrows[i].transform.parent = quiver;
			arrows[i].transform.localPosition = arrowsQuiverPosition[i];
			Quaternion localRotation = arrows[i].transform.localRotation;
			localRotation.eulerAngles = arrowsQuiverRotation[i];
			arrows[i].transform.localRotation = localRotation;
		}
	}

	public virtual void Main()
	{
	}
}
