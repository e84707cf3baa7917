/*
 * Checks the main menu scene (level 1) through the Play driver. Each test starts a fresh run with
 * Play.Start, which resets the scripts' statics and the in-memory prefs. It then presses buttons
 * found by GUI style, sends keys and runs frames. Finally it reads back prefs, drawn textures,
 * recorded engine events, the loaded level and scene objects. Only the persistence test moves the
 * prefs to a temporary file, and it puts them back in memory afterwards so later tests start
 * empty.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void FirstRunOpensTheMenuWithLevelsAndPracticeLockedAndSoundOn()
	{
		Play.Start(1);
		// A first run writes the locks as lowercase "false" but the sound flags as "True", so the
		// two groups are compared with different casing.
		foreach (string locked in new[] { "LEVEL2", "LEVEL3", "LEVEL4", "LEVEL5", "50m", "100m", "move" }) Assert.Equal("false", Play.Pref(locked));
		Assert.Equal("True", Play.Pref("MusicOn"));
		Assert.Equal("True", Play.Pref("SoundOn"));
		// Practice, Play, Share, More games, Sound (on)
		foreach (string style in new[] { "0", "5", "10", "2", "3" }) Assert.NotNull(Play.Button(style));
	}

	[Fact]
	public void SoundButtonTurnsMusicAndSoundOffAndOnAndTheSourcesFollow()
	{
		Play.Start(1);
		// The sources are captured once, so the same objects are checked after each toggle.
		AudioSource[] sources = new[] { "GameMusic", "MainMenu", "LiveMenu" }.Select(n => Play.Find(n).audio).ToArray();
		Tap("3");
		Assert.Equal("False", Play.Pref("MusicOn"));
		Assert.Equal("False", Play.Pref("SoundOn"));
		Assert.All(sources, s => Assert.False(s.enabled));
		// Once sound is off, the button is drawn with style 4 instead of 3, so the second tap uses
		// 4; the final check confirms style 3 is back.
		Tap("4");
		Assert.Equal("True", Play.Pref("MusicOn"));
		Assert.Equal("True", Play.Pref("SoundOn"));
		Assert.All(sources, s => Assert.True(s.enabled));
		Assert.NotNull(Play.Button("3"));
	}

	[Fact]
	public void EscapeOpensTheQuitDialogWhereNoClosesItAndYesQuits()
	{
		Play.Start(1);
		Play.Key(KeyCode.Escape);
		Assert.True(Play.Drawn("texQuit") && Play.Drawn("DoyouText"));
		// While the quit dialog is open, the Play button is not drawn.
		Assert.Null(Play.Button("5"));
		Tap("9");
		Assert.False(Play.Drawn("texQuit"));
		Assert.NotNull(Play.Button("5"));
		Assert.False(Play.Heard("quit"));
		Play.Key(KeyCode.Escape);
		// A plain press is enough here, because quitting shows up as an engine event rather than
		// as a drawn window.
		Play.Press("8");
		Assert.True(Play.Heard("quit"));
	}

	[Fact]
	public void ShareHandsTitleAndLinkToTheShareSheetAndMoreGamesOpensTheStoreExceptInTheEditor()
	{
		Play.Start(1);
		Play.Press("10");
		Assert.True(Play.Heard("share Archer Camp Strike https://play.google.com/store/apps/details?id=com.example.archercamp"));
		Play.Press("2");
		Assert.True(Play.Heard("url https://play.google.com/store/search?q=examplestudio&c=apps"));
		// Clearing the events means the last check sees only the press made under the editor
		// platform.
		Engine.events.Clear();
		// Play.Start set the platform to Android; switching to the editor shows that the store
		// link is not opened there.
		Application.platform = RuntimePlatform.WindowsEditor;
		Play.Press("2");
		Assert.DoesNotContain(Engine.events, e => e.StartsWith("url"));
	}

	[Fact]
	public void PracticeOffersThreeModesWhereLockedOnesDoNothingAndAFreeOneLoadsTheRange()
	{
		Play.Start(1, "50m=true");
		Tap("0");
		foreach (string mode in new[] { "13", "14", "15" }) Assert.NotNull(Play.Button(mode));
		// Only 50m is unlocked, so two style-18 elements remain, one each for the locked 100m and
		// move modes.
		Assert.Equal(2, Engine.gui.Count(c => c.style == "18"));
		Play.Press("14");
		Play.Press("15");
		// Pressing the locked modes leaves the menu scene loaded.
		Assert.Equal(1, Application.loadedLevel);
		Assert.NotNull(Play.Button("13"));
		Tap("12");
		Assert.Null(Play.Button("13"));
		Assert.NotNull(Play.Button("5"));
		Tap("0");
		Play.Press("13");
		Assert.Equal(3, Application.loadedLevel);
		// The chosen mode is stored as "yes" and the other two as "no".
		Assert.Equal(new[] { "yes", "no", "no" }, new[] { "fifty", "hundred", "mov" }.Select(Play.Pref));
	}

	[Fact]
	public void PlayOpensTheLevelMapThatBackAndEscapeCloseAndLevelOneStartsTheCampaignAtCheckpointOne()
	{
		Play.Start(1);
		Tap("5");
		Assert.True(Play.Drawn("levelwindow"));
		foreach (string level in new[] { "19", "20", "21", "22", "23" }) Assert.NotNull(Play.Button(level));
		// With no level prefs set, levels 2 to 5 all show as locked.
		Assert.Equal(4, Engine.gui.Count(c => c.style == "18"));
		Tap("12");
		Assert.False(Play.Drawn("levelwindow"));
		Tap("5");
		Play.Key(KeyCode.Escape);
		Assert.False(Play.Drawn("levelwindow"));
		Assert.NotNull(Play.Button("5"));
		Tap("5");
		Play.Press("19");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(1, controller.checkPoint);
	}

	[Fact]
	public void MenuBackgroundShowsTitleAndDustAfterTheIntroStartsTheAnimalsAndLoopsItsAmbientSound()
	{
		Play.Start(1);
		GameObject title = Play.Find("Title"), stag = Play.Find("MenuStag"), wolf = Play.Find("MenuWolf");
		Vector3 stagAt = stag.transform.position, wolfAt = wolf.transform.position;
		Assert.True(LooksAt("FirstPoint"));
		// At the default step of 1/30 s, 98 frames is about 3.3 s: the camera has reached the
		// second point but the title is still hidden.
		Play.Frames(98);
		Assert.True(LooksAt("SecondPoint"));
		Assert.False(title.activeSelf);
		Play.Frames(10);
		Assert.True(title.activeSelf);
		// The dust has not spawned yet and the stag has not moved.
		Assert.DoesNotContain(Engine.objects, o => o.name == "Dirt(Clone)");
		Assert.Equal(stagAt, stag.transform.position);
		Play.Frames(30);
		Vector3 dust = Play.Find("Dirt(Clone)").transform.position - Play.Find("DirtPos").transform.position;
		Assert.True(dust.y > 0 && dust.x == 0 && dust.z == 0);   // it rises
		Assert.True(Play.Heard("sound fallsound"));
		Assert.NotEqual(stagAt, stag.transform.position);
		Assert.NotEqual(wolfAt, wolf.transform.position);
		Play.Frames(15);
		Assert.True(LooksAt("ThirdPoint"));
		AudioSource music = Play.Find("GameMusic").audio;
		Assert.True(music.isPlaying);
		Assert.Equal(0.2f, music.volume);   // the menu is level 1; only a level 0 would get 1
		// 1050 frames is 35 s, within which the wolf sound plays exactly twice.
		Play.Frames(1050);
		Assert.Equal(2, Engine.events.Count(e => e == "sound WolfAudio"));
		Assert.True(Play.Heard("sound birdsaudio") && Play.Heard("sound lionAudio"));
	}

	[Fact]
	public void OnlyTrueUnlocksALevelAnyOtherValueIsRewrittenToFalseAndStaysLocked()
	{
		Play.Start(1, "LEVEL2=True", "LEVEL3=yes", "LEVEL4=true", "LEVEL5=1", "100m=TRUE");
		// Only the exact string "true" unlocks; "True", "yes", "1" and "TRUE" are all rewritten to
		// "false", while LEVEL4 keeps "true".
		foreach (string key in new[] { "LEVEL2", "LEVEL3", "LEVEL5", "100m" }) Assert.Equal("false", Play.Pref(key));
		Tap("5");
		Assert.Equal(3, Engine.gui.Count(c => c.style == "18"));
		foreach (string locked in new[] { "20", "21", "23" }) Play.Press(locked);
		Assert.Equal(1, Application.loadedLevel);
		// Level buttons follow style 18 plus the level number, so style 22 is level 4, which
		// starts at checkpoint 4 as a replay.
		Play.Press("22");
		Assert.Equal(2, Application.loadedLevel);
		Assert.Equal(4, controller.checkPoint);
		Assert.True(controller.isReplay);
	}

	[Fact]
	public void SoundOffAndUnlocksAreKeptForTheNextRun()
	{
		// The temporary file holds the prefs across the two simulated runs.
		string path = Path.GetTempFileName();
		try
		{
			NewRun(path);
			Tap("3");
			PlayerPrefs.SetString("50m", "true");   // as winning checkpoint 1 leaves it, minutes of play
			// Saving writes the pref to the file before the next run reloads it.
			PlayerPrefs.Save();
			NewRun(path);
			Assert.Equal("False", Play.Pref("MusicOn"));
			Assert.Equal("False", Play.Pref("SoundOn"));
			Assert.NotNull(Play.Button("4"));
			Assert.False(Play.Find("GameMusic").audio.enabled);
			Tap("0");
			Assert.Equal(2, Engine.gui.Count(c => c.style == "18"));
		}
		finally
		{
			// Loading null returns the prefs to memory, so later tests do not touch the deleted
			// file.
			PlayerPrefs.Load(null);
			File.Delete(path);
		}
	}

	// A new run of the program with its prefs kept in this file.
	static void NewRun(string path)
	{
		Play.Start(1);
		// Play.Start already loaded the scene with empty prefs; loading the file and starting the
		// scene again makes the scripts read the saved values, and two frames let them act.
		PlayerPrefs.Load(path);
		Engine.Start(1);
		Play.Frames(2);
	}

	// A press, then the frame that shows what it opened.
	static void Tap(string style)
	{
		Play.Press(style);
		Play.Frames(1);
	}

	/// <summary>
	/// The camera counts as looking at a point when the angle to it is under about 2.6 degrees,
	/// since the cosine of that angle is 0.999.
	/// </summary>
	static bool LooksAt(string point)
	{
		Transform cam = Play.Find("Main Camera").transform;
		return Vector3.Dot(cam.forward, (Play.Find(point).transform.position - cam.position).normalized) > 0.999f;
	}
}
