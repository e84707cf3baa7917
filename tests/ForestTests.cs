/*
 * Checks the forest's animals, pickups, cameras, fire and practice target through the Play
 * helpers, mostly by placing objects by hand instead of walking to them. Campaign wraps
 * Play.Campaign: above level one it unlocks that level's preference, and at level one it presses
 * "7". ShootAt fires one arrow and, at full draw, moves the target and the archer so that the
 * arrow meets the target away from the enemy archers. The asserts read animations, FireButton's
 * arrow count and hit, controller.MAX_HEALTH, and the engine's objects and events.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class ForestTests
{
	// Far from every checkpoint's archers, whose hits would break the archer's draw.
	static readonly Vector3 Far = new Vector3(-150, 0, 150);

	/// <summary>
	/// Looked up on every read, so it finds whichever Player object the current scene holds.
	/// </summary>
	static GameObject Player { get { return Play.Find("Player"); } }

	static void Campaign(int level)
	{
		Play.Campaign(level, level > 1 ? new[] { "LEVEL" + level + "=true" } : new string[0]);
		if (level == 1) Play.Press("7");
	}

	// At full draw the target (if any) is brought to the spot and the archer 10 m behind it: it stands on his aim line.
	static void ShootAt(GameObject target, Vector3 spot)
	{
		Play.Shoot(() =>
		{
			if (target != null) target.transform.position = spot;
			// The archer is offset by Scenes.Aim in x as well as 10 in z, so his aim line, not his
			// centre, passes through the spot.
			Player.transform.position = spot - new Vector3(Scenes.Aim, 0, 10);
		});
	}

	[Fact]
	public void RabbitsAndFiveStagsSpawnAndAStagFleesFromTheArcherNearby()
	{
		Campaign(1);
		foreach (string name in new[] { "RABBIT1", "RABBIT2", "Stag1", "Stag2", "Stag3", "Stag4", "Stag5" }) Assert.NotNull(GameObject.Find(name + "(Clone)"));
		GameObject stag = GameObject.Find("Stag2(Clone)");
		Vector3 was = stag.transform.position;
		Play.Frames(10);
		Assert.True(stag.animation.IsPlaying("walk") && stag.transform.position != was);
		// Puts the archer 3 units south of the stag; within 15 frames it runs, its patrol is off
		// and it has opened the gap past 3.5.
		Player.transform.position = stag.transform.position - new Vector3(0, 0, 3);
		Play.Frames(15);
		Assert.True(stag.animation.IsPlaying("run"));
		Assert.False(stag.GetComponent<PatrolBehaviornew>().enabled);
		Assert.True(Vector3.Distance(stag.transform.position, Player.transform.position) > 3.5f);
	}

	[Fact]
	public void AStagShotFromEitherSideOfTheForestRunsOffUntilTheBoundaryRemovesItAndANewOneSpawns()
	{
		Campaign(1);
		// from the start, facing north-west, and from the south of the stags' area, facing north
		foreach (Vector3 spot in new[] { Vector3.zero, new Vector3(-46, 0, 10) })
		{
			Player.transform.position = spot;
			Play.Shoot(() => Play.Aim(GameObject.Find("Stag1(Clone)")));
			// Play.Aim turns toward Stag1's clone, but the stag actually hit is read from
			// FireButton.hit, since the later asserts need that one.
			GameObject stag = FireButton.hit.collider.gameObject;
			Assert.True(FireButton.Stagbool && stag.name.StartsWith("Stag"));
			Play.Wait(30, () => !Engine.objects.Contains(stag));
			Assert.DoesNotContain(stag, Engine.objects);
			Play.Frames(1);
			// Single fails unless exactly one object carries the removed stag's tag. That new stag
			// must be within half a unit of the marker named by the tag in lower case with T
			// appended.
			GameObject next = Engine.objects.Single(o => o.tag == stag.tag);
			Assert.True(Vector3.Distance(Play.Find(stag.tag.ToLower() + "T").transform.position, next.transform.position) < 0.5f);
		}
	}

	[Fact]
	public void ShotWolfChasesTheArcherAndBites()
	{
		Campaign(1);
		GameObject wolf = Play.Find("Wolf");
		ShootAt(wolf, Far);
		// The hit turns off the wolf's patrol. 95 frames later the wolf is within 2 units and
		// attacking, and one bite has taken 50 of 1000 health.
		Assert.False(wolf.GetComponent<PatrolBehaviornew>().enabled);
		Play.Frames(95);
		Assert.True(Vector3.Distance(wolf.transform.position, Player.transform.position) < 2);
		Assert.True(wolf.animation.IsPlaying("attack"));
		Assert.Equal(950, controller.MAX_HEALTH);
	}

	[Fact]
	public void QuiverPickupRefillsTheArrows()
	{
		Campaign(1);
		ShootAt(null, Far);
		// One arrow into empty ground drops the count by one, to 11; touching the pickup restores
		// it to 12, removes the pickup and spawns its sparkle.
		Assert.Equal(11, FireButton.Playerhealth);
		Player.transform.position = Play.Find("QuiverPickup").transform.position;
		Play.Frames(2);
		Assert.Equal(12, FireButton.Playerhealth);
		Assert.DoesNotContain(Engine.objects, o => o.name == "QuiverPickup");
		Assert.Contains(Engine.objects, o => o.name == "QuiverSparkle(Clone)");
	}

	[Fact]
	public void LionAndElephantIdleAndRoar()
	{
		Campaign(2);
		GameObject lion = Play.Find("Lion"), elephant = Play.Find("Elephant");
		Play.Frames(2);
		Assert.True(lion.animation.IsPlaying("idle") && elephant.animation.IsPlaying("idleLookAround"));
		Assert.True(Play.Heard("sound Elesound"));
		// After 125 more frames the lion roars with its sound, and 30 frames later the elephant
		// attacks.
		Play.Frames(125);
		Assert.True(lion.animation.IsPlaying("roar") && Play.Heard("sound roarsound"));
		Play.Frames(30);
		Assert.True(elephant.animation.IsPlaying("TuskComboAttack"));
	}

	[Fact]
	public void ArrowsOnAnimalsAreResolvedByWhatTheyHit()
	{
		Campaign(1);
		GameObject stag = GameObject.Find("Stag2(Clone)"), rabbit = GameObject.Find("RABBIT1(Clone)");
		ShootAt(stag, Far);
		// The first arrow into a stag sets Stagbool without killing it; the second starts its
		// death, and 62 frames later the stag is inactive.
		Assert.True(FireButton.Stagbool);
		Assert.False(stag.animation.IsPlaying("death"));
		ShootAt(stag, Far);
		Assert.True(stag.animation.IsPlaying("death"));
		Play.Frames(62);
		Assert.False(stag.activeSelf);
		for (int i = 0; i < 2; i++) ShootAt(null, Far);
		ShootAt(rabbit, Far);   // the fifth arrow: 7 left, 4 come back
		Play.Frames(1);
		Assert.Equal(11, FireButton.Playerhealth);
		Assert.Equal(2, Engine.objects.Count(o => o.name == "RABBIT1(Clone)"));
	}

	[Fact]
	public void DogGetsASlowMotionLookFallsSilentWhenShotAndReachingItCompletesTheMission()
	{
		Campaign(5);
		GameObject dog = Play.Find("Dog"), cam = Play.Find("DogCam");
		Play.Frames(70);
		// 70 frames in, the dog's camera is on at time scale 0.2; arriving at the checkpoint
		// restores normal time, turns that camera off and leaves the dog's audio on.
		Assert.True(Time.timeScale == 0.2f && cam.activeSelf);
		Play.Arrive(5);
		Assert.True(Time.timeScale == 1 && !cam.activeSelf && dog.audio.enabled);
		// Far is added to checkpoint five's position, so the shot takes place in that checkpoint's
		// area.
		ShootAt(dog, Scenes.CP(5) + Far);
		Assert.True(Play.Find("DogArrow").activeSelf);
		Assert.False(dog.audio.enabled);
		Vector3 fell = dog.transform.position;
		Play.Frames(30);
		// The dog must stay where it fell for 30 frames; after that, reaching it completes the
		// last mission with health left.
		Assert.Equal(fell, dog.transform.position);
		Player.transform.position = dog.transform.position;
		Play.Frames(50);
		Assert.True(Play.Drawn("missionComLast"));
		Assert.True(controller.MAX_HEALTH > 0);
	}

	[Fact]
	public void DogBitesTheArcherWhenClose()
	{
		Campaign(5);
		GameObject dog = Play.Find("Dog");
		Play.Arrive(5);
		Player.transform.position = dog.transform.position;
		Play.Frames(3);
		// Standing on the dog makes it jump within three frames, with the hit sound, and empties
		// the archer's health.
		Assert.True(dog.animation.IsPlaying("Jump High"));
		Assert.True(Play.Heard("sound arrowHitPlayer"));
		Assert.True(controller.MAX_HEALTH <= 0);
	}

	[Fact]
	public void HorseWaveSendsGroupsOneAfterAnotherThenTheArcherDismounts()
	{
		Campaign(4);
		GameObject[] groups = Enumerable.Range(1, 6).Select(n => Play.Find("EnemyGroup" + n)).ToArray();
		// Error output is captured from here so the last assert can check that no message names
		// EnemyWaypointsActivation; it is restored before the final asserts.
		TextWriter console = Console.Error;
		StringWriter errors = new StringWriter();
		Console.SetError(errors);
		Play.Wait(25, () => groups[0].activeSelf);
		Play.Frames(1);
		AudioSource voice = Play.Find("HorseRider1").audio;
		Assert.True(voice.enabled && voice.clip.name == "horsVoice");
		Play.Arrive(4);
		// Shooting rider n activates group n+1, whose index in groups is n: rider 1 brings
		// EnemyGroup2.
		for (int n = 1; n < 6; n++)
		{
			Assert.False(groups[n].activeSelf);
			ShootAt(Play.Find("HorseRider" + n), Scenes.CP(4) + Far);
			Play.Frames(1);
			Assert.True(groups[n].activeSelf);
		}
		// The sixth rider ends the wave: the archer dismounts and the horse's PatrolBehaviorNext
		// takes over.
		ShootAt(Play.Find("HorseRider6"), Scenes.CP(4) + Far);
		Play.Frames(3);
		Assert.True(Play.Find("ArcherPlayer").animation.IsPlaying("archerHorseGetOff"));
		Play.Frames(30);
		Console.SetError(console);
		Assert.True(Play.Find("Horse").GetComponent<PatrolBehaviorNext>().enabled);
		Assert.Equal(1, Engine.events.Count(e => e == "sound playerJump"));   // the last group cleared once, not each frame
		Assert.DoesNotContain("EnemyWaypointsActivation", errors.ToString());
	}

	[Fact]
	public void FollowCameraTrailsTheIntroArcherAndZooms()
	{
		Play.Start(1);
		Play.Press("5");
		Play.Frames(1);
		Play.Press("19");
		Transform cam = Play.Find("CameraDummy2").transform, target = Play.Find("ArcherDummy").transform;
		cam.GetComponent<CustomCamera>().ZoomIn = true;   // an inspector setting: no script sets it
		Play.Frames(30);
		// After 30 frames the camera sits 10 units from the target on the ground plane and 4.5 to
		// 5 units up, looks straight at it, and has narrowed its field of view below 55.
		Assert.Equal(10, Vector3.Distance(new Vector3(cam.position.x, 0, cam.position.z), target.position), 2);
		Assert.True(cam.position.y > 4.5f && cam.position.y < 5);
		Assert.True(Vector3.Dot(cam.forward, (target.position - cam.position).normalized) > 0.99f);
		Assert.True(cam.camera.fieldOfView < 55);
		target.eulerAngles = new Vector3(0, 350, 0);   // a heading across north: the camera turns the short way
		Play.Frames(30);
		Assert.InRange(cam.eulerAngles.y, 350f, 360f);
	}

	[Fact]
	public void ArrowsBurnOnlyAtCheckpointFive()
	{
		Campaign(1);
		// At checkpoint one the arrow fire's particle size is 0; at checkpoint five it is 0.3, and
		// firedObject1's size grows by 0.1 over 10 frames.
		Assert.Equal(0, Play.Find("ArrowFire").particleSystem.startSize);
		Assert.False(Play.Find("firedObject1").activeSelf);
		Campaign(5);
		Play.Arrive(5);
		Play.Frames(1);
		Assert.Equal(0.3f, Play.Find("ArrowFire").particleSystem.startSize);
		ParticleSystem fire = Play.Find("firedObject1").particleSystem;
		float size = fire.startSize;
		Play.Frames(10);
		Assert.Equal(size + 0.1f, fire.startSize, 3);
	}

	[Fact]
	public void HudDrawsTheHealthBarAndTheTouchpadCoversTheRightOfTheScreen()
	{
		Campaign(1);
		Assert.True(Play.Drawn("healthBar") && Play.Drawn("healthBarOutline"));
		// A touch at 30% of the width must not turn the player, while one at 90% of the width
		// does.
		Input.Touch(0.3f * Screen.width, 0.2f * Screen.height);
		Play.Frames(5);
		Assert.Equal(0, Player.transform.eulerAngles.y);
		Input.Touch(0.9f * Screen.width, 0.5f * Screen.height);
		Play.Frames(5);
		Input.Untouch();
		Assert.NotEqual(0, Player.transform.eulerAngles.y);
	}

	[Fact]
	public void MovingTargetStepsRightAndBackEveryTwoSeconds()
	{
		Play.Start(1, "move=true");
		Play.Press("0");
		Play.Frames(1);
		Play.Press("15");
		Play.Frames(2);
		GameObject target = Play.Find("Target3");
		// Base x of Target3's track: the target starts one unit right of it, is two units right
		// after 65 frames and back at one after 60 more, with the walking animation matching each
		// leg.
		float x = 60 + Scenes.Aim - 1.5f;
		Assert.Equal(x + 1, target.transform.position.x, 3);
		Play.Frames(65);
		Assert.Equal(x + 2, target.transform.position.x, 3);
		Assert.True(target.animation.IsPlaying("ARCH_moving_left:"));
		Play.Frames(60);
		Assert.Equal(x + 1, target.transform.position.x, 3);
		Assert.True(target.animation.IsPlaying("ARCH_moving_right"));
	}

	[Fact]
	public void LevelControlShowsTheFirstStagSetOrTheSecond()
	{
		Campaign(1);
		// Ten stags with the first set; once LevelSecond is set, fifteen stags with the second set
		// after two frames.
		Assert.Equal(10, LevelControl.numOfStags);
		Assert.True(Play.Find("FirstLevelStags").activeSelf && !Play.Find("secondLevelStags").activeSelf);
		LevelControl.LevelSecond = true;   // no script of the game sets it
		Play.Frames(2);
		Assert.Equal(15, LevelControl.numOfStags);
		Assert.True(!Play.Find("FirstLevelStags").activeSelf && Play.Find("secondLevelStags").activeSelf);
	}
}
