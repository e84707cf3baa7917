/*
 * Drives the campaign through the Play helpers frame by frame, then asserts on scene objects,
 * drawn GUI textures, animations and the static state held by controller and FireButton. Each test
 * starts with Play.Campaign, given a checkpoint number and optional preference strings. At
 * checkpoint one, button "7" must also be pressed before play, which these tests show hides the
 * intro dummies. Time only moves through Play.Frames, Play.Wait or Engine.Frame, so each assert
 * follows the step counts that let its behaviour happen. Pause and end screens are driven by
 * pressing buttons by style, and the results show which style resumes, restarts, goes on or
 * returns to the menu.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class CampaignTests
{
	/// <summary>
	/// True when any live engine object has exactly this name, so spawned copies must be asked for
	/// with their "(Clone)" suffix.
	/// </summary>
	static bool Exists(string name) { return Engine.objects.Any(o => o.name == name); }
	/// <summary>
	/// Width of the first GUI entry drawn with the clockFG texture, read as the health bar; at 950
	/// of 1000 health it should be 0.95 of its full width.
	/// </summary>
	static float HealthBar() { return Engine.gui.First(c => c.texture == "clockFG").rect.width; }

	[Fact]
	public void LevelOneOpensCheckpointOneWithItsIntroAndTheFirstArrowTurnsTheEnemiesHostile()
	{
		Play.Campaign(1);
		Assert.Equal(2, Application.loadedLevel);
		Assert.True(Play.Find("EnvrmntCP1").activeSelf && !Play.Find("EnvrmntCP2").activeSelf);
		Assert.True(Exists("FirstCP(Clone)") && Play.Find("Trigger1").activeSelf && Play.Find("Trigger5 Right").activeSelf);
		Assert.True(Play.Find("ArcherDummy").activeSelf && Play.Find("CameraDummy2").activeSelf);
		// This press must come before checkpoint one plays; the asserts after it show that the
		// button removes itself and hides both intro dummies.
		Play.Press("7");
		Play.Frames(1);
		Assert.Null(Play.Button("7"));
		Assert.False(Play.Find("ArcherDummy").activeSelf || Play.Find("CameraDummy2").activeSelf);
		GameObject second = Play.Find("EnemyArcher2b");
		// Before the first arrow, the second enemy's BowArrow script and its bow are off; after
		// the shot both are on, which is what the test calls hostile, while EnemyNormal2 stays
		// off.
		Assert.False(second.GetComponent<BowArrow>().enabled || Play.Find("bow2").activeSelf);
		Play.Shoot();
		Assert.True(Play.Find("EnemyArcher1a").animation.IsPlaying("ARCH_Dying"));
		Assert.True(second.GetComponent<BowArrow>().enabled && Play.Find("bow2").activeSelf);
		Assert.False(second.GetComponent<EnemyNormal2>().enabled);
	}

	[Fact]
	public void AFirstArrowIntoEmptyAirStillLetsTheNextTurnTheEnemiesHostile()
	{
		Play.Campaign(1);
		Play.Press("7");
		// Play.Shoot's callback runs at full draw, so the touch and the frames inside it set the
		// aim before the arrow is loosed.
		Play.Shoot(() =>
		{
			Input.Touch(Screen.width, 0.45f * Screen.height);   // a quarter turn right, where nothing stands
			Play.Frames(63);
		});
		// No collider was hit, so the first arrow missed; the second, aimed at EnemyArcher1a, must
		// still turn the other archer hostile and leave controller.check false.
		Assert.Null(FireButton.hit.collider);
		Play.Shoot(() => Play.Aim(Play.Find("EnemyArcher1a")));
		Assert.True(Play.Find("EnemyArcher2b").GetComponent<BowArrow>().enabled && Play.Find("bow2").activeSelf);
		Assert.False(controller.check);
	}

	[Fact]
	public void CampaignHudShowsCoinsXpHealthFireSniperAndPauseWhichOffersResumeRestartMenu()
	{
		Play.Campaign(1);
		Play.Press("7");
		foreach (string texture in new[] { "CoinsTexture", "XpTexture", "clockFG", "clockBG", "FireTextureHover", "texSnipper" }) Assert.True(Play.Drawn(texture), texture);
		// Exactly two GUI entries read "0" at the start of play.
		Assert.Equal(2, Engine.gui.Count(c => c.text == "0"));
		// The pause button is found by its texture, texPause, rather than by a style.
		Play.Press(Engine.gui.First(c => c.kind == "button" && c.texture == "texPause"));
		Play.Frames(1);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Play.Drawn("pausetex") && !Play.Drawn("CoinsTexture"));
		// The pause screen offers styles "3", "1" and "2". Pressing "3" resumes at time scale 1,
		// and later tests show that "1" restarts the checkpoint and "2" loads level 1.
		foreach (string style in new[] { "3", "1", "2" }) Assert.NotNull(Play.Button(style));
		Play.Press("3");
		Play.Frames(1);
		Assert.Equal(1f, Time.timeScale);
		Assert.True(Play.Drawn("CoinsTexture") && !Play.Drawn("pausetex"));
	}

	[Fact]
	public void JoystickWalksRunsAfterThreeSecondsBacksAndSidestepsAndTheTouchpadTurnsTheArcher()
	{
		Play.Campaign(1);
		Play.Press("7");
		Transform player = Play.Find("Player").transform;
		Animation archer = Play.Find("ArcherPlayer").animation;
		// A touch stays held across the following frames until another Touch or Untouch replaces
		// it.
		Input.Touch(192, 510);   // the joystick pushed forwards
		Play.Frames(75);
		Assert.True(archer.IsPlaying("walk") && player.position.z > 0);
		Play.Frames(30);
		// Sampled after 105 frames of walking, so the next 15 frames measure the run: more than
		// 0.7 gained in z.
		Vector3 at = player.position;
		Play.Frames(15);
		Assert.True(archer.IsPlaying("runBow") && player.position.z - at.z > 0.7f);
		Input.Touch(192, 750);
		Play.Frames(15);
		// Pulling back must leave z less than 0.7 above the sample, so the archer moves slower
		// than the run or goes backwards.
		Assert.True(archer.IsPlaying("runBackBow") && player.position.z < at.z + 0.7f);
		Input.Touch(310, 632);
		at = player.position;
		Play.Frames(15);
		Assert.True(archer.IsPlaying("strafeLBow") && player.position.x > at.x);
		Assert.Equal(0f, player.position.y);
		Input.Touch(1200, 100);   // the touchpad, up and right
		Play.Frames(30);
		Input.Untouch();
		// The touchpad drag has turned the player right by 10 to 90 degrees and pitched the camera
		// pivot to a negative angle, which reads as 300 to 359 because Euler angles wrap into 0 to
		// 360.
		Assert.InRange(player.eulerAngles.y, 10f, 90f);
		Assert.InRange(Play.Find("CameraPivot").transform.localEulerAngles.x, 300f, 359f);
	}

	[Fact]
	public void RidingTheTouchpadTurnsTheHorseAndTiltsItsView()
	{
		Play.Campaign(4, "LEVEL4=true");
		Transform horse = Play.Find("Horse").transform, pivot = Play.Find("HorseCameraPivot").transform;
		float heading = horse.eulerAngles.y;
		// A touch at 90% of the width and 30% of the height, held for 10 frames, must raise the
		// horse's heading and give its camera pivot a non-zero pitch.
		Input.Touch(0.9f * Screen.width, 0.3f * Screen.height);
		Play.Frames(10);
		Input.Untouch();
		Assert.True(horse.eulerAngles.y > heading);
		Assert.NotEqual(0f, pivot.localEulerAngles.x);
	}

	[Fact]
	public void InTheEditorTheAxesSidestepAndWalkTheArcher()
	{
		Play.Campaign(1);
		Play.Press("7");
		// With the editor platform set, the Horizontal and Vertical axes move the archer instead
		// of touches.
		Application.platform = RuntimePlatform.WindowsEditor;
		Transform player = Play.Find("Player").transform;
		Animation archer = Play.Find("ArcherPlayer").animation;
		Input.SetAxis("Horizontal", -1);
		Play.Frames(30);
		// An axis of -1 pairs with negative x and strafeRBow, and +1 with positive x and
		// strafeLBow, the same as the joystick's side touch in the earlier test.
		Assert.True(player.position.x < -0.5f && archer.IsPlaying("strafeRBow") && !archer.IsPlaying("strafeLBow"));
		Input.SetAxis("Horizontal", 1);   // as the joystick pushed right
		float x = player.position.x;
		Play.Frames(15);
		Assert.True(player.position.x > x && archer.IsPlaying("strafeLBow") && !archer.IsPlaying("strafeRBow"));
		Input.SetAxis("Horizontal", 0);
		Input.SetAxis("Vertical", 1);
		Play.Frames(30);
		// 30 frames of full forward axis must carry the archer between 0.5 and 2 units in z.
		Assert.InRange(player.position.z, 0.5f, 2f);
	}

	[Fact]
	public void EnemyArchersTalkThenPatrolAimShootAndStrafeAndEachArrowThatHitsCostsFiftyHealth()
	{
		Play.Campaign(1);
		Play.Press("7");
		GameObject third = Play.Find("EnemyArcher3c");
		Assert.True(Play.Find("EnemyArcher1a").animation.IsPlaying("ARCH_talking"));
		Assert.False(third.transform.Find("bow").gameObject.activeSelf);
		// Full bar width, read before any hit, serves below as the reference for 1000 health.
		float full = HealthBar();
		Play.Shoot();
		float x = third.transform.position.x;
		Play.Frames(20);
		Assert.NotEqual(x, third.transform.position.x);
		Play.Frames(30);
		Assert.True(third.animation.IsPlaying("Side_Bow_Load_And_Fire"));
		// A dot product of at least 0.97 means the archer faces within about 14 degrees of the
		// player when he fires.
		Assert.InRange(Vector3.Dot(third.transform.forward, (Play.Find("Player").transform.position - third.transform.position).normalized), 0.97f, 1f);
		Assert.True(Exists("EnemyArrow(Clone)"));
		Play.Frames(60);
		Assert.True(third.animation.IsPlaying("ARCH_moving_right"));
		Assert.True(Play.Find("ArcherPlayer").animation.IsPlaying("hit1"));
		// Health falls in steps of fifty, at least one hit has landed, and the bar scales
		// linearly: 900 health gives 0.9 of the full width.
		Assert.InRange(controller.MAX_HEALTH, 0f, 950f);
		Assert.Equal(0f, controller.MAX_HEALTH % 50);
		Assert.Equal(full * controller.MAX_HEALTH / 1000, HealthBar(), 2);
		// Allows up to 300 frames for the patrol to reach its far end, matching the turn animation
		// by its name with the trailing colon.
		for (int i = 0; i < 300 && !third.animation.IsPlaying("ARCH_moving_left:"); i++) Engine.Frame();
		Assert.True(third.animation.IsPlaying("ARCH_moving_left:"));   // he turns at his other trigger
		Assert.InRange(Vector3.Distance(third.transform.position, new Vector3(-12, 0, 20)), 0f, 2f);
	}

	[Fact]
	public void FromCheckpointThreeTheArchersArrowsAreDrawnOverTheViewAndCostOneHealth()
	{
		Play.Campaign(4, "LEVEL4=true");
		// Waits up to 25 for an arrow from this checkpoint's archers to exist.
		Play.Wait(25, () => Exists("EnemyArrowEp(Clone)"));
		Play.Frames(1);
		Assert.False(Play.Drawn("isDrawTex"));   // the view is clear while it flies
		Play.Until(() => Play.Drawn("isDrawTex"));   // it breaks at the camera
		// One hit here costs between 1 and 10 health, far less than the fifty per arrow at
		// checkpoint one.
		Play.Until(() => controller.MAX_HEALTH < 1000);
		Assert.InRange(controller.MAX_HEALTH, 990f, 999f);
	}

	[Fact]
	public void TheSwordsmanOfCheckpointThreeClosesInAfterTheArcherArrivesAndKillsHimIfHeStays()
	{
		Play.Campaign(3, "LEVEL3=true");
		Assert.Equal(0.2f, Time.timeScale);   // the slow-motion look at him
		Assert.False(Play.Drawn("CoinsTexture"));
		GameObject swordsman = Play.Find("Swordsman"), archer = Play.Find("ArcherPlayer");
		Play.Arrive(3);
		// away starts at float.MaxValue, so the first sampled distance always passes the
		// never-farther check.
		float arrived = Time.time, away = float.MaxValue;
		// Distance is sampled every quarter second until the swing starts or 15 seconds pass.
		while (!swordsman.animation.IsPlaying("ARCH_swing_left") && Time.time < arrived + 15)
		{
			float now = Vector3.Distance(swordsman.transform.position, Play.Find("Player").transform.position);
			Assert.True(now <= away, "he only comes nearer");
			away = now;
			Play.Wait(0.25f);
		}
		// The swing starts 3 to 15 seconds after the archer arrives, and he is still alive at that
		// moment.
		Assert.InRange(Time.time, arrived + 3, arrived + 15);
		Assert.False(archer.animation.IsPlaying("die1"));
		Play.Wait(6);
		Assert.InRange(Vector3.Distance(swordsman.transform.position, Play.Find("Player").transform.position), 0f, 2f);
		Assert.True(archer.animation.IsPlaying("die1") && Play.Drawn("textlevelfailed"));
	}

	[Fact]
	public void LevelButtonsTwoToFiveStartTheirCheckpointAndBringTheArcherThereAfterTheFlyOver()
	{
		// For checkpoints two to five in order, each row holds the spawned prefab, its fly-over,
		// an object that must be live in the hierarchy, and an archer whose EnemyNormal6 must be
		// off after arrival; row n-2 belongs to checkpoint n.
		string[][] checkpoints = {
			new[] { "SecondCP", "Fly1to2", "Trigger8", "EnemyArcher6f" }, new[] { "ThirdCP", "Fly2to3", "Swordsman", "EnemyArcher11" },
			new[] { "FourthCP", "Fly3to4", "Trigger17", "EnemyArcher16" }, new[] { "FiveCP", "Fly4to5", "firedObject1", "EnemyArcher22" } };
		for (int n = 2; n <= 5; n++)
		{
			string[] cp = checkpoints[n - 2];
			Play.Campaign(n, "LEVEL" + n + "=true");
			Assert.True(Play.Find("EnvrmntCP" + n).activeSelf && Exists(cp[0] + "(Clone)"), cp[0]);
			Assert.True(Play.Find(cp[1]).activeSelf && Play.Find(cp[2]).activeInHierarchy, cp[1]);
			// 16.5 seconds covers the fly-over. Afterwards the text n-1 must have been said (for
			// example "3" at checkpoint four), and the player must stand exactly at the
			// checkpoint's spot.
			Play.Wait(16.5f);
			Assert.True(Play.Said((n - 1).ToString()), "XP " + n);
			Assert.Equal(Scenes.CP(n), Play.Find("Player").transform.position);
			Assert.False(Play.Find(cp[1]).activeSelf);
			Assert.False(Play.Find(cp[3]).GetComponent<EnemyNormal6>().enabled, cp[3]);
		}
	}

	[Fact]
	public void AfterTheFlyOverEachTouchLoosesAnArrowAndShootingEveryArcherCompletesCheckpointsTwoAndFive()
	{
		foreach (int n in new[] { 2, 5 })
		{
			Play.Campaign(n, "LEVEL" + n + "=true");
			Play.Arrive(n);
			// The checkpoint's five archers are those tagged EnemyArcher1 whose parent is this
			// checkpoint's spawned prefab.
			GameObject[] archers = Engine.objects.Where(o => o.tag == "EnemyArcher1" && o.transform.parent.name == (n == 2 ? "SecondCP(Clone)" : "FiveCP(Clone)")).ToArray();
			Assert.Equal(5, archers.Length);
			foreach (GameObject archer in archers)
				for (int shots = 0; !archer.animation.IsPlaying("ARCH_Dying"); shots++)   // an enemy arrow in the way takes one
				{
					// More than three shots at one archer fails the test, and each shot must spend
					// exactly one arrow from FireButton.Playerhealth.
					Assert.True(shots < 3, archer.name);
					int left = FireButton.Playerhealth;
					Play.Shoot(() => Play.Aim(archer));
					Assert.Equal(left - 1, FireButton.Playerhealth);
				}
			// 4.5 seconds after the last kill, the completion screen shows; checkpoint five uses
			// its own texture.
			Play.Wait(4.5f);
			Assert.True(Play.Drawn(n == 2 ? "missionCom" : "missionComLast"), "checkpoint " + n);
		}
	}

	[Fact]
	public void OnlyFiveElevenSeventeenTwentyFourAndThirtyDeathsCompleteTheMission()
	{
		Play.Campaign(1);
		Play.Press("7");
		// Setting the death count stands for that many kills (minutes of play)
		foreach (float other in new[] { 4f, 6, 10, 12, 16, 18, 23, 25, 29, 31 })
		{
			// Each near-miss count is held for one frame, and none of them may bring up mission
			// complete, even after the 4.5-second wait.
			controller.noOfDeath = other;
			Play.Frames(1);
		}
		Play.Wait(4.5f);
		Assert.False(Play.Drawn("missionCom"));
		foreach (float done in new[] { 5f, 11, 17, 24, 30 })
		{
			controller.noOfDeath = done;
			Play.Wait(4.5f);
			Assert.True(Play.Drawn("missionCom"), done + " deaths");
			Play.Press("4");
			Play.Frames(2);
		}
	}

	[Fact]
	public void HealthGoneFailsTheLevelAfterTwoSecondsWithRestartAndMenu()
	{
		Play.Campaign(1);
		Play.Press("7");
		controller.MAX_HEALTH = 0;   // twenty arrow hits
		Play.Frames(2);
		Assert.True(Play.Find("ArcherPlayer").animation.IsPlaying("die1"));
		Assert.DoesNotContain(Engine.gui, c => c.texture == "texPause");
		// Not drawn after 57 frames but drawn after 65, which pins the failure delay between those
		// two counts.
		Play.Frames(55);
		Assert.False(Play.Drawn("textlevelfailed"));
		Play.Frames(8);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Play.Drawn("gameOver") && Play.Drawn("textlevelfailed") && !Play.Drawn("CoinsTexture"));
		// Style "6" restarts: level 2 reloads and health is back at 1000. A second death followed
		// by "2" loads level 1.
		Play.Press("6");
		Play.Frames(2);
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1000f, controller.MAX_HEALTH);
		controller.MAX_HEALTH = 0;
		Play.Wait(2.5f);
		Play.Press("2");
		Play.Frames(1);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ShotDeadByTheArchersHeDrawsAndLoosesAgainAfterRestart()
	{
		Play.Campaign(1);
		Play.Press("7");
		Play.Shoot();
		// Runs at most 900 frames, until the archers' hits bring health to zero.
		for (int i = 0; i < 900 && controller.MAX_HEALTH > 0; i++) Engine.Frame();
		// Arrows already flying at the death are recorded, so only arrows loosed afterwards count
		// against the assert below.
		GameObject[] flying = Engine.objects.Where(o => o.name == "EnemyArrow(Clone)").ToArray();
		for (int i = 0; i < 90 && Time.timeScale > 0; i++) Engine.Frame();
		Assert.True(Play.Drawn("textlevelfailed"));
		// none shoots at a dead archer: a hit in the last second would leave him hit (EnemyProjectile.playerHit) after the reload
		Assert.Empty(Engine.objects.Where(o => o.name == "EnemyArrow(Clone)").Except(flying));
		Play.Press("6");   // Restart
		Play.Frames(2);
		Play.Shoot();
		Assert.True(Play.Find("EnemyArcher1a").animation.IsPlaying("ARCH_Dying"));
	}

	[Fact]
	public void EscapePausesAndResumesAndRestartAfterOneArrowBringsBackTheCheckpointEnemies()
	{
		Play.Campaign(1);
		Play.Press("7");
		Play.Shoot();
		Assert.True(Play.Find("EnemyArcher1a").animation.IsPlaying("ARCH_Dying"));
		// Escape toggles the pause: the first press stops time and the second resumes it.
		Play.Key(KeyCode.Escape);
		Assert.Equal(0f, Time.timeScale);
		Assert.True(Play.Drawn("pausetex"));
		Play.Key(KeyCode.Escape);
		Assert.Equal(1f, Time.timeScale);
		Assert.False(Play.Drawn("pausetex"));
		Play.Key(KeyCode.Escape);
		// Restarting from pause after one kill must rebuild the checkpoint: the first archer talks
		// again, the second is not hostile, the intro dummy stays hidden and exactly one FirstCP
		// copy exists.
		Play.Press("1");
		Play.Frames(2);
		Assert.True(Play.Find("EnemyArcher1a").animation.IsPlaying("ARCH_talking"));
		Assert.False(Play.Find("EnemyArcher2b").GetComponent<BowArrow>().enabled);
		Assert.False(Play.Find("ArcherDummy").activeSelf);
		Assert.Equal(1, Engine.objects.Count(o => o.name == "FirstCP(Clone)"));
		Play.Key(KeyCode.Escape);
		Play.Press("2");
		Play.Frames(1);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void NextLeadsToTheNextCheckpointAndFromTheFourthUnlocksLevelFive()
	{
		// LEVEL2 is unlocked, so completing checkpoint one offers "5", which leads to the second
		// checkpoint's fly-over.
		Play.Campaign(1, "LEVEL2=true");
		Play.Press("7");
		controller.noOfDeath = 5;   // five kills
		Play.Wait(4.5f);
		Play.Press("5");
		Play.Frames(2);
		Assert.True(Exists("SecondCP(Clone)") && !Exists("FirstCP(Clone)") && Play.Find("Fly1to2").activeSelf);
		Play.Campaign(4, "LEVEL4=true");
		Play.Arrive(4);
		controller.noOfDeath = 24;
		Play.Wait(4.5f);
		// From checkpoint four, both next and menu are offered; next unlocks LEVEL5 and replaces
		// FourthCP with FiveCP.
		Assert.NotNull(Play.Button("2"));
		Play.Press("5");
		Play.Frames(2);
		Assert.Equal("true", Play.Pref("LEVEL5"));
		Assert.True(Exists("FiveCP(Clone)") && !Exists("FourthCP(Clone)"));
		Play.Arrive(5);
		controller.noOfDeath = 30;
		Play.Wait(4.5f);
		// After the last checkpoint no next button is offered.
		Assert.True(Play.Drawn("missionComLast") && Play.Button("5") == null);
		Play.Press("2");
		Play.Frames(1);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void WithTheNextLevelLockedMissionCompleteOffersOnlyMenuWhichUnlocksThePractice()
	{
		string[] practice = { "50m", "100m", "move" };
		for (int n = 1; n <= 3; n++)
		{
			// Only LEVELn is set, so the next level stays locked. The kill counts 6n-1 give 5, 11
			// and 17, the first three completing counts.
			Play.Campaign(n, "LEVEL" + n + "=true");
			Play.Arrive(n);
			controller.noOfDeath = 6 * n - 1;   // the checkpoint's kills
			Play.Wait(4.5f);
			Assert.Null(Play.Button("5"));
			Play.Press("2");
			Play.Frames(1);
			Assert.Equal("true", Play.Pref(practice[n - 1]));
			Assert.Equal(1, Application.loadedLevel);
		}
	}

	[Fact]
	public void CrouchArrowsStrafeLeftAndRightForThreeAndAHalfSeconds()
	{
		Play.Campaign(1);
		Play.Press("7");
		Animation archer = Play.Find("ArcherPlayer").animation;
		// A click at 2% of the width and 55% of the height starts a left strafe; during it
		// LeftArrow and Touchpad are hidden, and by 110 frames the strafe has ended.
		Input.Click(0.02f * Screen.width + 10, 0.55f * Screen.height - 10);
		Play.Frames(70);
		Assert.False(Play.Find("LeftArrow").activeSelf || Play.Find("Touchpad").activeSelf);
		Assert.True(archer.IsPlaying("strafeLBow"));
		Play.Frames(40);
		Assert.False(archer.IsPlaying("strafeLBow"));
		// A click at 25% of the width starts the right strafe, and both arrows are shown again.
		Input.Click(0.25f * Screen.width + 10, 0.55f * Screen.height - 10);
		Play.Frames(70);
		Assert.True(Play.Find("LeftArrow").activeSelf && Play.Find("RightArrow").activeSelf);
		Assert.True(archer.IsPlaying("strafeRBow"));
	}

	[Fact]
	public void ACrouchEndsAtItsStopWhichThenGuardsTheOtherSide()
	{
		Play.Campaign(1);
		Play.Press("7");
		Input.Click(0.02f * Screen.width + 10, 0.55f * Screen.height - 10);
		Play.Frames(2);
		// the strafe's motion is its animation's, which the stand-in doesn't play: the archer is put at the stop
		Play.Find("Player").transform.position = Play.Find("CrouchStop").transform.position;
		Play.Frames(2);
		// Reaching CrouchStop ends the crouch and swaps the active stops: the Right pair turns on
		// and the plain pair turns off.
		Assert.False(PlayerRelativeControl.isCrouch);
		Assert.True(Play.Find("CrouchStop Right").activeSelf && Play.Find("CrouchStop2 Right").activeSelf);
		Assert.False(Play.Find("CrouchStop").activeSelf || Play.Find("CrouchStop2").activeSelf);
	}
}
