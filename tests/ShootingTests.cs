/*
 * Checks the archery scene, reached through a practice mode or the campaign. Practice starts a
 * fresh menu run with all three modes unlocked and picks one. The tests then shoot with
 * Play.Shoot, turn the archer with touches, and read the HUD texts, prefs, animation state and
 * camera. The HUD shows arrows left out of ten and hits out of shots fired. Some tests set the
 * GameController statics directly to skip shots, and rely on the next Play.Start to reset them.
 */
using UnityEngine;
using Xunit;

public class ShootingTests
{
	/// <summary>
	/// Looked up on each use, because every new run builds fresh scene objects.
	/// </summary>
	static Animation Archer { get { return Play.Find("ArcherPlayer").animation; } }
	/// <summary>
	/// Full draw means the shoot animation is held, playing at speed zero.
	/// </summary>
	static bool AtFullDraw() { return Archer.IsPlaying("shoot") && Archer["shoot"].speed == 0; }

	// As a player with the three modes unlocked: Practice, then 50 m ("13"), 100 m ("14") or the moving target ("15").
	static void Practice(string choice)
	{
		Play.Start(1, "50m=true", "100m=true", "move=true");
		Play.Press("0");
		Play.Frames(1);
		Play.Press(choice);
		Play.Frames(1);
	}

	// A touch on the touchpad (mid height, above the fire button) turns the archer: x 0.9 right, 0.5 as much left.
	static void Turn(float x)
	{
		Input.Touch(x * Screen.width, 0.45f * Screen.height);
		Play.Frames(20);
		Input.Untouch();
	}

	static void Hud(string arrows, string hits)
	{
		// The message names which value failed.
		Assert.True(Play.Said(arrows), "arrows " + arrows);
		Assert.True(Play.Said(hits), "hits " + hits);
	}

	[Fact]
	public void FiftyMetrePracticeCountsHitsAndEightCompleteItUnlockingLevel2()
	{
		Practice("13");
		Assert.True(Play.Find("Target1").activeSelf);
		Assert.False(Play.Find("Target2").activeSelf || Play.Find("Target3").activeSelf);
		Hud("10/10", "0/0");
		Play.Shoot();
		Hud("9/10", "1/1");
		// Seven more hits make eight, which completes the mode with two arrows left.
		for (int i = 0; i < 7; i++) Play.Shoot();
		Hud("2/10", "8/8");
		Assert.Equal("true", Play.Pref("LEVEL2"));   // the mode played, not every mode unlocked
		Assert.Equal("false", Play.Pref("LEVEL3"));
		Assert.Equal("false", Play.Pref("LEVEL4"));
		// The completion screen appears within 62 frames, about 2 s.
		Play.Frames(62);
		Assert.True(Play.Drawn("practiceCompleteText"));
		Play.Press("4");   // Restart
		Play.Frames(1);
		Hud("10/10", "0/0");
		Play.Shoot();
		Hud("9/10", "1/1");
	}

	[Fact]
	public void ArcherDrawsAndHoldsTheDrawTLoosesOneArrowAndHoldingYLetsTheDrawDown()
	{
		Practice("13");
		// The keyboard controls are exercised with the platform set to the editor.
		Application.platform = RuntimePlatform.WindowsEditor;
		Play.Until(AtFullDraw);
		float full = Archer["shoot"].normalizedTime;
		Play.Frames(30);
		// Holding the draw keeps the animation time fixed.
		Assert.Equal(full, Archer["shoot"].normalizedTime);
		Hud("10/10", "0/0");
		Play.Key(KeyCode.T);
		Hud("9/10", "1/1");
		Play.Until(AtFullDraw);
		Input.SetKey(KeyCode.Y, true);
		Play.Frames(20);
		Input.SetKey(KeyCode.Y, false);
		// Holding Y plays the draw backwards without loosing an arrow.
		Assert.True(Archer["shoot"].speed < 0 && Archer["shoot"].normalizedTime < full);
		Hud("9/10", "1/1");
	}

	[Fact]
	public void SniperButtonZoomsInAndOutAndCheckpointFiveIsAlwaysZoomed()
	{
		Practice("13");
		Play.Until(AtFullDraw);
		Camera view = Camera.main;
		// The sniper button is found by its texture, not by its style.
		Play.Press(Engine.gui.Find(c => c.texture == "texSnipper"));
		Play.Frames(30);
		Assert.True(view.fieldOfView < 25 && view.transform.localPosition.y < 0.5f);
		Play.Press(Engine.gui.Find(c => c.texture == "texSnipper"));
		Play.Frames(30);
		Assert.True(view.fieldOfView > 30 && view.transform.localPosition.y > 0.7f);

		// Level 5 is style 23 (18 plus the level number).
		Play.Start(1, "LEVEL5=true");
		Play.Press("5");
		Play.Frames(1);
		Play.Press("23");
		Play.Frames(10);
		Assert.Equal(2, Application.loadedLevel);
		Assert.DoesNotContain(Engine.gui, c => c.texture == "texSnipper");
		Assert.True(Play.Find("Main Camera").transform.localPosition.y < 0.5f);
	}

	[Fact]
	public void PracticeFailsWhenTheArrowsRunOutBelowSevenHitsNotAtSeven()
	{
		Practice("13");
		Turn(0.9f);   // the aim off the target: the last arrows miss
		// the last arrow with 7 hits, then with 6 (nine shots of play each)
		GameController.arrowHitted = 7;
		GameController.totalArrows = 1;
		Play.Shoot();
		// With seven hits at the last arrow, no end screen appears.
		Play.Frames(70);
		Hud("0/10", "7/10");
		Assert.False(Play.Drawn("gameOver") || Play.Drawn("practiceCompleteText"));
		GameController.arrowHitted = 6;
		GameController.totalArrows = 1;
		Play.Shoot();
		// The fail screen appears between 50 and 65 frames after the last arrow.
		Play.Frames(50);
		Assert.False(Play.Drawn("gameOver"));
		Play.Frames(15);
		Assert.True(Play.Drawn("gameOver") && Play.Drawn("practiceFailText"));
		Play.Press("2");   // Menu
		Play.Frames(1);
		Assert.Equal(1, Application.loadedLevel);
		// Leaving a failed practice returns to the menu with the level window open.
		Assert.True(Play.Drawn("levelwindow"));
	}

	[Fact]
	public void AnArrowCountsAHitOnlyWhenTheAimIsOnTheTarget()
	{
		Practice("13");
		Turn(0.9f);
		Play.Shoot();
		Hud("9/10", "0/1");
		// Turning back with 0.5 brings the aim onto the target, so the second arrow counts as a
		// hit.
		Turn(0.5f);
		Play.Shoot();
		Hud("8/10", "1/2");
	}

	[Fact]
	public void HundredMetreAndMovingPracticesStandAtTheirPointAndUnlockLevels3And4()
	{
		Practice("14");
		Assert.Equal(Play.Find("ArcherPoint2").transform.position, Play.Find("Player").transform.position);
		Assert.True(Play.Find("Target2").activeSelf);
		Assert.False(Play.Find("Target3").activeSelf);
		GameController.arrowHitted = 7;   // seven hits of play
		Play.Shoot();
		// The shot's hit brings the count to eight, which completes the 100 m mode.
		Assert.Equal("true", Play.Pref("LEVEL3"));
		Assert.Equal("false", Play.Pref("LEVEL2"));

		// Practice starts a new run, resetting the prefs, so the LEVEL3 unlocked above reads
		// "false" again.
		Practice("15");
		Assert.Equal(Play.Find("ArcherPoint3").transform.position, Play.Find("Player").transform.position);
		Transform target = Play.Find("Target3").transform;
		float x = target.position.x;
		GameController.arrowHitted = 7;
		Play.Shoot();
		// The target has moved during the frames of the shot.
		Assert.NotEqual(x, target.position.x);
		Assert.Equal("true", Play.Pref("LEVEL4"));
		Assert.Equal("false", Play.Pref("LEVEL3"));
		Assert.Equal("false", Play.Pref("LEVEL2"));
	}
}
