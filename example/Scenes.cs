// The start, the console host that does Unity's part: the three scenes the scripts load, built as the scene files
// would hold them. Each builder makes the objects the scripts look up (names, tags, fields, animation clips,
// colliders) and adds the scripts to them; art and sounds are blank placeholders named after their fields.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		// These numbers are the levels Engine.Start and the scripts load.
		Engine.Register(1, Menu);
		Engine.Register(2, Campaign);
		Engine.Register(3, Practice);
	}

	// The clips of the player's archer, by the field of PlayerRelativeControl / FireButton that names them.
	static readonly string[] ArcherClips = {
		"tempStandingAnim=shoot", "idlePlayerAnim=idle", "deathAnim=die1", "playerwalkAnim=walk", "reverseShootAnim=reverseShoot",
		"runPlayerWithoutWeaponForwAnim=run", "runPlayerWithSwordForwAnim=runSword", "runPlayerWithBowForwAnim=runBow",
		"runPlayerWithoutWeaponBackAnim=runBack", "runPlayerWithSwordBackAnim=runBackSword", "runPlayerWithBowBackAnim=runBackBow",
		"attackPlayerWithoutWeaponAnim1=punch1", "attackPlayerWithoutWeaponAnim2=punch2", "attackPlayerWithSwordAnim1=swordAttack1",
		"attackPlayerWithSwordAnim2=swordAttack2", "attackPlayerWithBowAnim=attackBow",
		"runPlayerWithoutWeaponRightAnim=strafeR", "runPlayerWithSwordRightAnim=strafeRSword", "runPlayerWithBowRightAnim=strafeRBow",
		"runPlayerWithoutWeaponLeftAnim=strafeL", "runPlayerWithSwordLeftAnim=strafeLSword", "runPlayerWithBowLeftAnim=strafeLBow",
		"idlePlayerWithoutWeaponAnim=idleNoWeapon", "idlePlayerWithSwordAnim=idleSword", "idlePlayerWithBowAnim=idleBow",
		"jumpPlayerWithoutWeaponAnim=jump", "PlayerGetOnAnim=archerHorseGetOn", "PlayerGetOffAnim=archerHorseGetOff",
		"PlayerIdleAnim=archerHorseIdle", "PlayerRunAnim=archerHorseRun", "PlayerRunSwordAnim=archerHorseRunSword",
		"PlayerRunBowAnim=archerHorseRunBow", "PlayerJumpAnim=archerHorseJump", "PlayerLeftTurnAnim=archerHorseLeft",
		"PlayerRightTurnAnim=archerHorseRight", "PlayerAttackWithBowAnim=archerHorseShoot", "tempHorseAttackAnim=archerHorseShoot",
		"playertwoleghorseAnim=archerHorseTwoLeg", "=hit1", "=crouchStrafeLBow" };

	static readonly string[] HorseClips = {
		"HorseIdleAnim=horseIdle", "HorseRunAnim=horseRun", "HorseJumpAnim=horseJump", "HorseLeftTurnAnim=horseLeft",
		"HorseRightTurnAnim=horseRight", "horsewalkAnim=horseWalk", "Horsetwolegjump=horseTwoLegJump" };

	static readonly string[] EnemyClips = {
		"ARCH_talking", "ARCH_StandingFree", "ARCH_looking_around", "ARCH_parry", "ARCH_aim", "ARCH_Run", "ARCH_Walk_Combat",
		"ARCH_moving_left:", "ARCH_moving_right", "Side_Bow_Load_And_Fire", "ARCH_Dying" };

	// The camera sits this far right of the player and looks along his forward: the aim line.
	public const float Aim = 0.8248644f;
	// Where the archer stands at each checkpoint, and the lanes of its enemies 20 m ahead (lane 0 is on his aim).
	public static Vector3 CP(int n) { return new Vector3(100 * (n - 1), 0, 0); }
	/// <summary>
	/// Lane 0 puts an enemy on the aim line, at the camera's x offset. Spot(2, 3) = (124, 0, 20).
	/// </summary>
	static readonly float[] Lanes = { Aim, 12, -12, 24, -24, 36 };
	static Vector3 Spot(int cp, int lane) { return CP(cp) + new Vector3(Lanes[lane], 0, 20); }

	// The line an archer at this spot strafes and patrols along, pointing to the player's right (world x for lane 0).
	// The archer faces the player at his checkpoint and his Translate steps along his sideways axis, for some
	// (Translate9, Translate23) also toward the player, this many times as far as sideways.
	static Vector3 Across(Vector3 at, float toward = 0)
	{
		// The checkpoint is recovered from x: 124 / 100 rounds to 1, giving CP(2) = (100, 0, 0).
		// Lanes stay within 50 m so that they round to their own checkpoint.
		Vector3 facing = (CP(1 + (int)Math.Round(at.x / 100)) - at).normalized;
		// With toward 0 this is the unit vector at right angles to the facing. With 2.5 the line
		// moves 2.5 m along the facing for each metre sideways before it is normalised.
		return (new Vector3(-facing.z, 0, facing.x) - toward * facing).normalized;
	}

	class Rig
	{
		public GameObject player, camera, archer, arrow, fireButton, joystick, touchpad, roundTex, leftArrow, rightArrow;
		public PlayerRelativeControl control;
		public GameController game;
	}

	// ---- 1, the main menu and its live background
	static void Menu()
	{
		Add<MainMenu>(Speaker(Obj("MainMenu")));
		GameObject music = Speaker(Obj("GameMusic"));
		music.audio.clip = new AudioClip { name = "GameMusic" };
		Add<GameMusic>(music);

		GameObject live = Speaker(Obj("LiveMenu"));
		liveMenuController falls = Add<liveMenuController>(live);
		falls.title = Obj("Title", active: false);
		falls.dirt = Prefab(Obj("Dirt"));
		Add<Translate>(falls.dirt).speed = 0.01f;   // the dust rises
		falls.dirtpos = Obj("DirtPos", live, new Vector3(0, 0, 10));
		Add<liveMenuGUI>(live);

		lookat look = Add<lookat>(Cam(Obj("Main Camera", null, new Vector3(0, 2, -10), "MainCamera")));
		look.FirstPoint = Obj("FirstPoint", null, new Vector3(0, 1, 10));
		look.SecondPoint = Obj("SecondPoint", null, new Vector3(-8, 1, 12));
		look.ThirdPoint = Obj("ThirdPoint", null, new Vector3(8, 1, 12));

		Add<PatrolBehaviornew>(Animal("MenuStag", null, new Vector3(-6, 0, 15), "1"), false).waypoints = Path("MenuStagPath", null, new Vector3(-6, 0, 15));
		Add<PatrolBehaviornew>(Animal("MenuWolf", null, new Vector3(6, 0, 15), "2"), false).waypoints = Path("MenuWolfPath", null, new Vector3(6, 0, 15));
	}

	// ---- 3, the practice range: 50 m, 100 m and the moving target
	static void Practice()
	{
		Rig rig = PlayerRig();
		GameObject range = Obj("practiceControl");
		practiceControl practice = Add<practiceControl>(range);
		practice.ArcherPoint1 = rig.player;
		practice.ArcherPoint2 = Obj("ArcherPoint2", range, new Vector3(30, 0, 0));
		practice.ArcherPoint3 = Obj("ArcherPoint3", range, new Vector3(60, 0, 0));
		practice.Target1 = Target("Target1", range, new Vector3(Aim, 0, 50), true);
		practice.Target2 = Target("Target2", range, new Vector3(30 + Aim, 0, 100), false);
		practice.Target3 = Target("Target3", range, new Vector3(60 + Aim - 1.5f, 0, 30), false);   // Translate5 sways it by 1 m
		Clips(practice.Target3, "ARCH_moving_left:", "ARCH_moving_right");
		Add<Translate5>(practice.Target3);
	}

	static GameObject Target(string name, GameObject parent, Vector3 at, bool active)
	{
		GameObject target = Obj(name, parent, at, "Target", active);
		target.AddComponent<Collider>().radius = 2;
		return target;
	}

	// ---- 2, the campaign: five checkpoints in the forest
	static void Campaign()
	{
		// the controller's object comes before the rig: it switches the archer off for a fly-over before his scripts run
		controller c = Add<controller>(Obj("controller"));
		Rig rig = PlayerRig();
		Add<healthbar>(rig.player).mainCam = rig.camera;
		GameObject flame = Obj("ArrowFire", rig.arrow);
		flame.AddComponent<ParticleSystem>();
		Add<PlayerFireArrow>(flame);
		Add<Sounds>(Speaker(Obj("Sounds")));

		rig.game.control = c;
		c.ArcherPlayer = rig.player;
		c.ArcherDummy = Speaker(Obj("ArcherDummy", null, new Vector3(0, 0, -6)));
		c.CameraDummy2 = Cam(Obj("CameraDummy2", null, new Vector3(0, 3, -12)));
		Add<CustomCamera>(c.CameraDummy2).target = c.ArcherDummy.transform;
		c.envShowCam = Cam(Obj("envShowCam", null, default, "MainCamera", false));
		for (int n = 1; n <= 5; n++)
		{
			// Only the first checkpoint's environment starts switched on.
			Set(c, "EnvrmntCP" + n, Obj("EnvrmntCP" + n, active: n == 1));
			Set(c, "PlayerCP" + n, Obj("PlayerCP" + n, null, CP(n)));
		}
		foreach (string fly in new[] { "Fly1to2", "Fly2to3", "Fly3to4", "Fly4to5" }) Set(c, fly, Cam(Obj(fly, null, default, "MainCamera", false)));
		for (int n = 1; n <= 6; n++)
		{
			Set(c, "bow" + n, Obj("bow" + n, active: false));
			Set(c, "arrow" + n, Obj("arrow" + n, active: false));
		}
		c.sword1 = Obj("sword1");
		c.sword2 = Obj("sword2");
		for (int n = 1; n <= 9; n++)
		{
			// Nine objects 2 m apart, 12 m ahead of checkpoint 5: x runs from -6 (n = 1) to 10 (n
			// = 9).
			GameObject fired = Obj("firedObject" + n, null, CP(5) + new Vector3(-8 + 2 * n, 0, 12), active: false);
			fired.AddComponent<ParticleSystem>();
			Add<FireArrow>(fired);
			Set(c, "firedObject" + n, fired);
		}

		// The enemy archers of each checkpoint: prefabs that controller instantiates ("FirstCP(Clone)"...)
		GameObject blood = Prefab(Obj("Blood"));
		GameObject shot = Arrow("EnemyArrow", typeof(EnemyProjectile), blood);
		// from checkpoint 3 on, the archers loose the arrow that breaks when it reaches the camera, drawn over the view
		GameObject crack = Arrow("EnemyArrowEp", typeof(Ep), blood);
		crack.GetComponent<Ep>().camm = rig.camera;

		GameObject cp1 = Obj("FirstCP");
		Enemy("EnemyArcher1a", cp1, Spot(1, 0), shot, typeof(EnemyNormal1), typeof(Translate1));
		Enemy("EnemyArcher2b", cp1, Spot(1, 1), shot, typeof(EnemyNormal2));
		Enemy("EnemyArcher3c", cp1, Spot(1, 2), shot, typeof(EnemyNormal3), typeof(Translate3));
		Enemy("EnemyArcher4d", cp1, Spot(1, 3), shot, typeof(EnemyNormal4), typeof(Translate4));
		Enemy("EnemyArcher5e", cp1, Spot(1, 4), shot, typeof(EnemyNormal5));
		GameObject cp2 = Obj("SecondCP");
		Enemy("EnemyArcher6f", cp2, Spot(2, 0), shot, typeof(EnemyNormal6));
		Enemy("EnemyArcher7g", cp2, Spot(2, 1), shot, typeof(EnemyNormal7));
		Enemy("EnemyArcher8h", cp2, Spot(2, 2), shot, typeof(EnemyNormal8), typeof(Translate8));
		// This toward value must equal the one given to Trigger9 below, so that his patrol path
		// and his triggers lie on one line.
		Enemy("EnemyArcher9i", cp2, Spot(2, 3), shot, typeof(EnemyNormal9), typeof(Translate9), 2.5f);
		Enemy("EnemyArcher10j", cp2, Spot(2, 4), shot, typeof(EnemyNormal6));   // the fifth of the five kills (6 to 11)
		GameObject cp3 = Obj("ThirdCP");
		// These are EnemyArcher11 to EnemyArcher15, in lanes 0 to 4.
		for (int i = 0; i < 5; i++) Enemy("EnemyArcher" + (11 + i), cp3, Spot(3, i), crack, typeof(EnemyNormal6));
		GameObject cp4 = Obj("FourthCP");
		Enemy("EnemyArcher16", cp4, Spot(4, 0), crack, typeof(EnemyNormal6));
		Enemy("EnemyArcher1q7", cp4, Spot(4, 1), crack, typeof(EnemyNormal6), typeof(Translate17));
		Enemy("EnemyArcher1r8", cp4, Spot(4, 2), crack, typeof(EnemyNormal6), typeof(Translate18));
		Enemy("EnemyArcher1s9", cp4, Spot(4, 3), crack, typeof(EnemyNormal6), typeof(Translate19));
		Enemy("EnemyArcher20", cp4, Spot(4, 4), crack, typeof(EnemyNormal6));
		Enemy("EnemyArcher21", cp4, Spot(4, 5), crack, typeof(EnemyNormal6));
		GameObject cp5 = Obj("FiveCP");
		Enemy("EnemyArcher22", cp5, Spot(5, 0), crack, typeof(EnemyNormal6));
		// The 1.875 here must match Trigger23's Across below.
		Enemy("EnemyArcher23", cp5, Spot(5, 1), crack, typeof(EnemyNormal6), typeof(Translate23), 1.875f);
		// These are EnemyArcher24 to EnemyArcher26, in lanes 2 to 4.
		for (int i = 2; i < 5; i++) Enemy("EnemyArcher" + (22 + i), cp5, Spot(5, i), crack, typeof(EnemyNormal6));
		// Unlike the pairs below, this one is active and lies under FiveCP, so it is part of that
		// group.
		Pair("Trigger23", cp5, Spot(5, 1), Across(Spot(5, 1), 1.875f), typeof(Trigger1Enemy23), typeof(Trigger2Enemy23), true);
		c.EnemiesCP1 = Prefab(cp1);
		c.EnemiesCP2 = Prefab(cp2);
		c.EnemiesCP3 = Prefab(cp3);
		c.EnemiesCP4 = Prefab(cp4);
		c.EnemiesCP5 = Prefab(cp5);

		// The trigger pairs the enemies walk between, switched on by controller (no script names a 7th pair)
		c.Trigger1 = Pair("Trigger1", null, Spot(1, 0), Across(Spot(1, 0)), typeof(Trigger1Enemy1), typeof(Trigger2Enemy1));
		// Both sides use one script type here, as they do for Trigger5.
		c.Trigger2 = Pair("Trigger2", null, Spot(1, 1), Across(Spot(1, 1)), typeof(TriggerEnemy2), typeof(TriggerEnemy2));
		c.Trigger3 = Pair("Trigger3", null, Spot(1, 2), Across(Spot(1, 2)), typeof(Trigger1Enemy3), typeof(Trigger2Enemy3));
		c.Trigger4 = Pair("Trigger4", null, Spot(1, 3), Across(Spot(1, 3)), typeof(Trigger1Enemy4), typeof(Trigger2Enemy4));
		c.Trigger5 = Pair("Trigger5", null, Spot(1, 4), Across(Spot(1, 4)), typeof(TriggerEnemy5), typeof(TriggerEnemy5));
		c.Trigger7 = Obj("Trigger7", active: false);
		c.Trigger8 = Pair("Trigger8", null, Spot(2, 2), Across(Spot(2, 2)), typeof(Trigger1Enemy8), typeof(Trigger2Enemy8));
		c.Trigger9 = Pair("Trigger9", null, Spot(2, 3), Across(Spot(2, 3), 2.5f), typeof(Trigger1Enemy9), typeof(Trigger2Enemy9));
		c.Trigger17 = Pair("Trigger17", null, Spot(4, 1), Across(Spot(4, 1)), typeof(Trigger1Enemy17), typeof(Trigger2Enemy17));
		c.Trigger18 = Pair("Trigger18", null, Spot(4, 2), Across(Spot(4, 2)), typeof(Trigger1Enemy18), typeof(Trigger2Enemy18));
		c.Trigger19 = Pair("Trigger19", null, Spot(4, 3), Across(Spot(4, 3)), typeof(Trigger1Enemy19), typeof(Trigger2Enemy19));

		Forest(c, rig, blood);
	}

	// The checkpoints' environments: animals and a pickup (1), lion and elephant (2), the swordsman (3),
	// the horse wave (4), the dog (5).
	static void Forest(controller c, Rig rig, GameObject blood)
	{
		GameObject cp1 = c.EnvrmntCP1, cp2 = c.EnvrmntCP2, cp3 = c.EnvrmntCP3, cp4 = c.EnvrmntCP4, cp5 = c.EnvrmntCP5;

		newController animals = Add<newController>(Obj("newController", cp1));
		animals.rabbit1 = Prefab(Animal("RABBIT1", null, Vector3.zero, null, "death"));
		animals.rabbit2 = Prefab(Animal("RABBIT2", null, Vector3.zero, null, "death"));
		Transform stagPath = Path("StagPath", cp1, new Vector3(-40, 0, 40));
		Type[] runs = { typeof(hitMoveDestIns1), typeof(hitMoveDestIns2), typeof(hitMoveDestIns3), typeof(hitMoveDestIns4), typeof(hitMoveDestIns5) };
		for (int n = 1; n <= 5; n++)
		{
			GameObject stag = Animal("Stag" + n, null, Vector3.zero, "Stag" + n, "walk", "run", "death");
			PatrolBehaviornew patrol = Add<PatrolBehaviornew>(stag);
			patrol.waypoints = stagPath;
			moveaway scare = Add<moveaway>(stag);
			scare.patrolB = patrol;
			scare.modelAnimation = stag.animation;
			// runs[n - 1] matches stag n with hitMoveDestIns n, whose field is "controller" + n.
			Set(Add(stag, runs[n - 1]), "controller" + n, stag.GetComponent<CharacterController>());
			Set(animals, "stag" + n, Prefab(stag));
			// Target points run from (-40, 0, 40) for stag 1 to (-48, 0, 48) for stag 5.
			Set(animals, "stag" + n + "T", Obj("stag" + n + "T", cp1, new Vector3(-38 - 2 * n, 0, 38 + 2 * n)).transform);
		}
		// the boundary rings the stags' area 14 m round, so that a stag running off meets it whichever way: low walls,
		// their tops flush with the ground, over which the archer aims
		for (int n = 0; n < 12; n++)
		{
			// Twelve walls every 30° around (-42, -10, 43): n = 0 gives (-42, -10, 57), n = 3
			// gives (-28, -10, 43). A radius of 10 at y = -10 reaches up to y = 0.
			GameObject boundary = Obj("Boundary", cp1, new Vector3(-42, -10, 43) + Quaternion.Euler(0, 30 * n, 0) * new Vector3(0, 0, 14));
			boundary.AddComponent<Collider>().radius = 10;
			Add<destroyAnimals>(boundary);
		}

		GameObject quiver = Obj("QuiverPickup", cp1, new Vector3(-8, 0, 2));
		quiver.AddComponent<Collider>().isTrigger = true;
		Add<quiverScript>(quiver).particleEffect = Prefab(Obj("QuiverSparkle"));

		GameObject wolf = Animal("Wolf", cp1, new Vector3(-20, 0, 30), null, "attack");
		Add<PatrolBehaviornew>(wolf).waypoints = Path("WolfPath", cp1, new Vector3(-20, 0, 30));
		Add<PatrolToplayer>(wolf, false);
		// Needs the "attack" clip that Animal added above; without it the indexer gives no state
		// to take the clip from.
		Add<wolfAI>(wolf, false).attackAnim = wolf.animation["attack"].clip;

		LevelControl level = Add<LevelControl>(Obj("LevelControl", cp1));
		foreach (string part in new[] { "FirstArcherPlayer", "SecondArcherPlayer", "FirstLevelStags", "secondLevelStags", "FirstPatrolpoints", "secondPatrolpoits" })
			Set(level, part, Obj(part, level.gameObject));

		// the stops that end a crouch to the left or to the right
		Pair("CrouchStop", cp1, CP(1), Vector3.right, typeof(forTrigger), typeof(forTrigger), true);
		GameObject stop2 = Pair("CrouchStop2", cp1, CP(1) + new Vector3(0, 0, 2), Vector3.right, typeof(forTrigger), typeof(forTrigger), true);
		// Runs after both pairs exist, so all four stops get the second pair. Its right trigger is
		// "CrouchStop2 Right", as set by Pair.
		foreach (forTrigger stop in cp1.GetComponentsInChildren(typeof(forTrigger)))
		{
			stop.leftTrigger2 = stop2;
			stop.rightTrigger2 = stop2.GetComponent<forTrigger>().rightTrigger;
			stop.playerRControl = rig.control;
		}

		Add<lioni>(Speaker(Animal("Lion", cp2, CP(2) + new Vector3(-15, 0, 30), null, "idle", "roar")));
		Add<Elephanti>(Speaker(Animal("Elephant", cp2, CP(2) + new Vector3(15, 0, 35), null, "idleLookAround", "TuskComboAttack")));

		GameObject swordsman = Enemy("Swordsman", cp3, CP(3) + new Vector3(8, 0, 32), null, typeof(EnemyNormal10));   // 30 m off: he comes after the fly-over
		Clips(swordsman, "ARCH_swing_left", "ARCH_swing_right", "ARCH_thrust");
		Add<PatrolBehaviornewlivemenu>(swordsman).waypoints = Path("SwordsmanPath", cp3, CP(3) + new Vector3(4, 0, 1));
		EnemyNormal10 sword = swordsman.GetComponent<EnemyNormal10>();
		sword.player = rig.player.transform;
		sword.myCam = Cam(Obj("SwordmanCam", cp3, CP(3) + new Vector3(4, 2, 6)));

		// the horse wave: groups of riders one after the other, then the archer gets off his horse
		GameObject wave = Speaker(Obj("HorseWave", cp4));
		EnemyWaypointsActivation waves = Add<EnemyWaypointsActivation>(wave);
		// ToArray builds the six groups once; a deferred Select would make new riders on every
		// enumeration.
		waves.EnemyCollection = Enumerable.Range(1, 6).Select(n => Rider(n, wave)).ToArray();
		GameObject horse = Obj("Horse", cp4, CP(4) + new Vector3(-3, 0, 0));
		Clips(horse, "horseWalk");
		GameObject saddle = Obj("horseSaddle", horse);
		saddle.AddComponent<Renderer>();
		Obj("horseSaddle", saddle);
		Obj("Bip01 Spine1", Obj("Bip01 Spine", Obj("Bip01 Pelvis", Obj("Bip01", horse))));
		// The horse clips go on the saddle's Animation, and the matching fields on the archer's
		// control get them.
		SetClips(Clips(saddle), HorseClips, rig.control);
		waves.nextScript = Add<PatrolBehaviorNext>(horse, false);
		waves.nextScript.waypoints = Path("HorsePath", cp4, CP(4) + new Vector3(-3, 0, 10));
		waves.thisScript = waves;
		waves.horse = horse;
		waves.playerRelativeControlScript = rig.control;
		waves.player = rig.archer.transform;
		waves.cameraPivotParent = rig.control.cameraPivotParent;
		rig.control.horse = horse.transform;
		// the rider looks around with the touchpad: the horse turns, its camera pivot tilts
		HorizontalMovementScript look = Add<HorizontalMovementScript>(horse);
		look.moveJoystick = rig.control.moveJoystick;
		look.rotateJoystick = rig.control.rotateJoystick;
		look.cameraPivot = Obj("HorseCameraPivot", horse, new Vector3(0, 2, 0)).transform;

		// beside the archer, off the lines of the enemies' arrows, which would set its bite (DogAttack) off
		GameObject dog = Speaker(Animal("Dog", cp5, CP(5) + new Vector3(20, 0, 0), null, "Run", "Jump High", "Attack", "Fight Idle", "Death01"));
		dog.collider.isTrigger = true;
		Add<PatrolBehaviornew>(dog).waypoints = Path("DogPath", cp5, CP(5) + new Vector3(20, 0, 0));
		DogControl control = Add<DogControl>(dog);
		control.player = rig.player.transform;
		control.myCam = Cam(Obj("DogCam", cp5, CP(5) + new Vector3(16, 2, -7)));
		Add<DogAttack>(dog).bloodPrefab = blood;
		Add<dogArrow>(dog).arrow = Obj("DogArrow", dog, new Vector3(0, 0.5f, 0), active: false);
		Add<dogFindScript>(dog);
	}

	// An enemy arrow prefab flying by its script, its collider switched on by that script after half a second.
	static GameObject Arrow(string name, Type flight, GameObject blood)
	{
		GameObject shot = Speaker(Obj(name));
		shot.AddComponent<Rigidbody>().useGravity = false;
		shot.AddComponent<Renderer>();
		Collider tip = shot.AddComponent<Collider>();
		tip.radius = 0.2f;
		tip.enabled = false;
		Set(Add(shot, flight), "bloodPrefab", blood);
		return Prefab(shot);
	}

	static GameObject Rider(int n, GameObject wave)
	{
		// Groups stand 30 m ahead at x from 11 (n = 1) to 26 (n = 6), all switched off at first.
		GameObject group = Obj("EnemyGroup" + n, wave, CP(4) + new Vector3(8 + 3 * n, 0, 30), active: false);
		GameObject rider = Speaker(Obj("HorseRider" + n, group, Vector3.zero, "EnemyArcher1"));
		rider.audio.enabled = false;
		rider.AddComponent<CapsuleCollider>().radius = 1;
		Animation anim = Clips(rider, EnemyClips);
		// ClampForever holds the last frame of the death clip instead of looping it.
		anim["ARCH_Dying"].clip.wrapMode = WrapMode.ClampForever;
		anim["ARCH_Run"].clip.wrapMode = WrapMode.Loop;
		anim.Play("ARCH_Run");   // the rider gallops: his default clip, which Unity plays automatically
		Add<HorseRun>(rider);
		return group;
	}

	// ---- the archer with his camera, bow and quiver, and the on-screen controls (campaign and practice range)
	static Rig PlayerRig()
	{
		Rig r = new Rig();
		r.player = Obj("Player", null, Vector3.zero, "Player");
		r.player.AddComponent<CharacterController>();
		GameObject pivot = Obj("CameraPivot", r.player);
		// The x offset equals Aim, the same value as lane 0 and the range targets.
		r.camera = Cam(Obj("Main Camera", pivot, new Vector3(Aim, 0.703126f, -2.907867f), "MainCamera"));
		r.archer = Obj("ArcherPlayer", r.player);
		r.archer.AddComponent<Collider>().isTrigger = true;   // what DogAttack bites; enemy arrows hit the Player's collider
		Obj("RayPoint", r.archer, new Vector3(0.3f, 1.5f, 0.5f));
		GameObject rightHand = Obj("Bip01 R Hand", r.archer, new Vector3(0.3f, 1.4f, 0.3f));
		GameObject leftHand = Obj("Bip01 L Hand", r.archer, new Vector3(-0.3f, 1.4f, 0.6f));
		GameObject bow = Obj("Bow", leftHand);
		Add<stickTo>(Obj("bowStringHand", leftHand)).target = rightHand.transform;
		GameObject quiver = Obj("Quiver", r.archer, new Vector3(0, 1.4f, -0.2f));
		// The three arrows sit 0.05, 0.10 and 0.15 m across the quiver. The first also carries the
		// projectile script.
		GameObject[] arrows = Enumerable.Range(1, 3).Select(i => Obj("QuiverArrow" + i, quiver, new Vector3(0.05f * i, 0, 0))).ToArray();
		r.arrow = arrows[0];

		float w = Screen.width, h = Screen.height;
		// Both sides come from the width, so the pad stays square on any screen shape.
		r.joystick = Pad("Joystick", new Rect(w * 0.05f, h * 0.05f, w * 0.2f, w * 0.2f));
		r.roundTex = Pad("RoundTex", new Rect(w * 0.05f, h * 0.05f, w * 0.2f, w * 0.2f));
		r.touchpad = Pad("Touchpad", new Rect());   // joy lays it out
		Add<joy>(r.touchpad);
		r.leftArrow = Pad("LeftArrow", new Rect(w * 0.02f, h * 0.45f, w * 0.08f, w * 0.08f));
		r.rightArrow = Pad("RightArrow", new Rect(w * 0.25f, h * 0.45f, w * 0.08f, w * 0.08f));

		r.control = Add<PlayerRelativeControl>(r.player);
		r.control.moveJoystick = Add<Joystick>(r.joystick);
		r.control.rotateJoystick = Add<Joystick>(r.touchpad);
		r.control.cameraPivot = pivot.transform;
		r.control.cameraPivotParent = r.player.transform;
		r.control.archer = r.archer.transform;
		r.control.mainCamera = r.camera;
		r.control.LeftArrow = r.leftArrow;
		r.control.RightArrow = r.rightArrow;
		r.control.Touchpad = r.touchpad;
		r.control.sword = Obj("Sword", r.archer);
		r.control.bow = bow;
		r.control.quiver = quiver;
		foreach (GameObject crouch in new[] { r.leftArrow, r.rightArrow })
		{
			CrouchArrow button = Add<CrouchArrow>(crouch);
			button.playerRControl = r.control;
			button.isLeft = crouch == r.leftArrow;
		}

		r.fireButton = Speaker(Pad("_FireButton", new Rect()));   // FireButton lays it out
		FireButton fire = Add<FireButton>(r.fireButton);
		// Called with no names, this only makes sure the archer has an Animation; SetClips fills
		// it below.
		fire.animcheck = Clips(r.archer);
		fire.arrows = arrows;
		fire.quiver = quiver.transform;
		fire.rightHand = rightHand.transform;
		fire.bow = bow.transform;
		fire.MainCamera = r.camera;
		fire.muzzelFlash = Obj("MuzzleFlash", bow, active: false);
		fire.projectileScript = Add<projectile>(arrows[0]);
		// Both scripts are passed, so a clip field on either one is set.
		SetClips(fire.animcheck, ArcherClips, r.control, fire);
		// This relies on SetClips having set tempStandingAnim and deathAnim, so it must come after
		// it. Length 2 replaces the one-second default.
		fire.tempStandingAnim.length = 2;
		fire.tempStandingAnim.wrapMode = WrapMode.Once;
		r.control.deathAnim.wrapMode = WrapMode.ClampForever;

		r.game = Add<GameController>(Speaker(Obj("GameController")));
		r.game.joystick = r.joystick;
		r.game.touchpad = r.touchpad;
		r.game.roundTex = r.roundTex;
		r.game.fireButton = r.fireButton;
		return r;
	}

	// ---- the small factories

	// An object with a name, a parent, a position (relative to the parent), a tag; active unless told otherwise.
	public static GameObject Obj(string name, GameObject parent = null, Vector3 position = default, string tag = null, bool active = true)
	{
		GameObject go = new GameObject(name);
		if (tag != null) go.tag = tag;
		// The parent is set before localPosition, so the position is relative to the parent.
		if (parent != null) go.transform.parent = parent.transform;
		go.transform.localPosition = position;
		if (!active) go.SetActive(false);
		return go;
	}

	// A script, with its empty art, sound and skin fields filled with blank placeholders named after the fields.
	public static MonoBehaviour Add(GameObject go, Type type, bool enabled = true)
	{
		// Only null fields are filled, so values the type sets itself are kept. Values assigned
		// after Add replace the placeholders.
		MonoBehaviour script = (MonoBehaviour)go.AddComponent(type);
		script.enabled = enabled;
		foreach (FieldInfo f in type.GetFields(BindingFlags.Public | BindingFlags.Instance))
			if (f.GetValue(script) == null)
			{
				// Any Texture subtype is covered; AudioClip and GUISkin must match exactly.
				if (typeof(Texture).IsAssignableFrom(f.FieldType)) f.SetValue(script, new Texture2D(1, 1) { name = f.Name });
				else if (f.FieldType == typeof(AudioClip)) f.SetValue(script, new AudioClip { name = f.Name });
				else if (f.FieldType == typeof(GUISkin)) f.SetValue(script, Skin());
			}
		return script;
	}

	public static T Add<T>(GameObject go, bool enabled = true) where T : MonoBehaviour { return (T)Add(go, typeof(T), enabled); }

	// The GUISkin whose 24 custom styles the menus pick by index, named "0".."23".
	public static GUISkin Skin()
	{
		return new GUISkin { customStyles = Enumerable.Range(0, 24).Select(i => new GUIStyle { name = i.ToString() }).ToArray() };
	}

	static void Set(object target, string field, object value)
	{
		// An unknown field name is skipped without error, so a misspelt name leaves the field
		// unset.
		FieldInfo f = target.GetType().GetField(field);
		if (f != null) f.SetValue(target, value);
	}

	// The object's Animation, with a one-second clip of each of these names.
	public static Animation Clips(GameObject go, params string[] names)
	{
		// An existing Animation is reused, and names it already holds are skipped, so repeated
		// calls only add clips.
		Animation anim = go.animation ?? go.AddComponent<Animation>();
		foreach (string name in names)
			if (anim[name] == null) anim.AddClip(new AnimationClip(name, 1), name);
		return anim;
	}

	// "field=clip" pairs: adds each clip to the Animation and hands it to the scripts' fields of that name.
	static void SetClips(Animation anim, string[] pairs, params MonoBehaviour[] scripts)
	{
		// Every entry needs an "=", or pair[1] is out of range. An empty field name, as in
		// "=hit1", matches no field, so that clip is only added to the Animation.
		foreach (string[] pair in pairs.Select(p => p.Split('=')))
		{
			AnimationClip clip = Clips(anim.gameObject, pair[1])[pair[1]].clip;
			foreach (MonoBehaviour script in scripts) Set(script, pair[0], clip);
		}
	}

	static GameObject Speaker(GameObject go) { go.AddComponent<AudioSource>(); return go; }
	static GameObject Cam(GameObject go) { go.AddComponent<Camera>(); return go; }
	static GameObject Prefab(GameObject go) { Engine.MakePrefab(go); return go; }

	static GameObject Pad(string name, Rect inset)
	{
		GameObject pad = Obj(name);
		pad.AddComponent<GUITexture>().pixelInset = inset;
		return pad;
	}

	// A patrol route: two waypoints 4 m to each side, along x or across.
	static Transform Path(string name, GameObject parent, Vector3 at, Vector3? across = null)
	{
		GameObject path = Obj(name, parent, at);
		// Across gives a unit vector, so the two waypoints are 8 m apart; without one they lie
		// along world x.
		Obj(name + "A", path, -4 * (across ?? Vector3.right));
		Obj(name + "B", path, 4 * (across ?? Vector3.right));
		return path.transform;
	}

	// An animal: a character collider and the clips its scripts play.
	static GameObject Animal(string name, GameObject parent, Vector3 at, string tag, params string[] clips)
	{
		GameObject animal = Obj(name, parent, at, tag);
		animal.AddComponent<CharacterController>().radius = 1;
		Clips(animal, clips);
		return animal;
	}

	// An enemy archer facing the player: its idle script on; bow shots, patrol, AI and sideways steps off until
	// controller or a trigger switches them. Its bow and arrow (for the idle script), the hand arrow, the shooting spot.
	static GameObject Enemy(string name, GameObject parent, Vector3 at, GameObject shot, Type idle, Type translate = null, float toward = 0)
	{
		GameObject enemy = Speaker(Obj(name, parent, at, "EnemyArcher1"));
		// Turned 180° to face -z, toward the player at the checkpoint.
		enemy.transform.eulerAngles = new Vector3(0, 180, 0);
		enemy.AddComponent<CapsuleCollider>().radius = 1;
		Animation anim = Clips(enemy, EnemyClips);
		anim["ARCH_Dying"].clip.wrapMode = WrapMode.ClampForever;
		anim["Side_Bow_Load_And_Fire"].clip.wrapMode = WrapMode.Loop;
		MonoBehaviour shown = Add(enemy, idle);
		// A part is made only if the idle type declares that field. ToLower names both "Sword" and
		// "sword" objects "sword".
		foreach (string part in new[] { "bow", "arrow", "Sword", "sword" })
			if (idle.GetField(part) != null) Set(shown, part, Obj(part.ToLower(), enemy));
		// Without an arrow prefab the enemy gets no bow, patrol, AI or sideways steps.
		if (shot == null) return enemy;

		GameObject hand = Obj("arrowEnemyhand", enemy, new Vector3(0.3f, 1.4f, 0.3f));
		hand.AddComponent<Renderer>();
		GameObject spot = Obj("arrowEnemy", enemy, new Vector3(0, 0.3f, 0.8f));
		spot.transform.localEulerAngles = new Vector3(0, 90, 0);   // EnemyProjectile flies along its -right
		BowArrow bow = Add<BowArrow>(enemy, false);
		bow.arrowPrefab = shot;
		bow.spawnPoint = spot.transform;
		// The path hangs from the enemy's parent, not from him, so its waypoints do not move when
		// he walks.
		Add<PatrolBehaviornew>(enemy, false).waypoints = Path(name + "Path", parent, at, Across(at, toward));
		ArcherEnemyAI ai = Add<ArcherEnemyAI>(enemy, false);
		ai.model = enemy.transform;
		ai.moveAnim = anim["ARCH_Walk_Combat"].clip;
		ai.attackAnim1 = anim["Side_Bow_Load_And_Fire"].clip;
		ai.attackAnim2 = ai.attackAnim3 = anim["ARCH_aim"].clip;
		ai.idleAnim = anim["ARCH_StandingFree"].clip;
		ai.arrows = new Transform[0];
		ai.arrowEnemyhand = hand;
		ai.arrowEnemy = spot;
		ai.arrowEnemyPrefab = shot;
		// Added switched off, like the bow, patrol and AI.
		if (translate != null) Add(enemy, translate, false);
		return enemy;
	}

	// A trigger pair 3 m to each side of an enemy, along the line he strafes: "NAME" (the left one, which sends it right) and "NAME Right".
	// Returns the left one; each script of the pair gets both in rightTrigger / leftTrigger.
	static GameObject Pair(string name, GameObject parent, Vector3 at, Vector3 across, Type leftScript, Type rightScript, bool active = false)
	{
		// The triggers at ±3 m lie inside the patrol waypoints at ±4 m along the same line.
		GameObject left = Obj(name, parent, at - 3 * across, null, active);
		GameObject right = Obj(name + " Right", parent, at + 3 * across, null, active);
		foreach (GameObject side in new[] { left, right })
		{
			side.AddComponent<Collider>().isTrigger = true;
			MonoBehaviour script = Add(side, side == left ? leftScript : rightScript);
			Set(script, "leftTrigger", left);
			Set(script, "rightTrigger", right);
		}
		return left;
	}
}
