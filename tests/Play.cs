using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Drives the game as a player would: a new run of the program at a scene, then frames, clicks, touches and keys.
static class Play
{
	// The scripts' statics as their initializers left them (TypeInitializer.Invoke doesn't run an initializer again).
	static Dictionary<FieldInfo, object> initial;

	// A new run: the scripts' statics as at the program's start, the prefs in memory (or in a file), the scene loaded.
	public static void Start(int level, params string[] prefs)
	{
		// Taken once, on the first Start, before any test has changed a static. Const and readonly
		// fields are left out.
		if (initial == null)
			initial = typeof(MainMenu).Assembly.GetTypes().Where(t => !t.IsGenericTypeDefinition)
				.SelectMany(t => t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic).Where(f => !f.IsLiteral && !f.IsInitOnly))
				.ToDictionary(f => f, f => f.GetValue(null));   // the first read runs the type's initializer
		// Every later run restores them, so no test sees another's statics.
		foreach (KeyValuePair<FieldInfo, object> field in initial) field.Key.SetValue(null, field.Value);
		PlayerPrefs.Load(null);
		// Each pref is "key=value". Only the part before a second '=' is kept, and a pref without
		// '=' throws.
		foreach (string pref in prefs) PlayerPrefs.SetString(pref.Split('=')[0], pref.Split('=')[1]);
		// Android unless a test switches it, as the editor checks do.
		Application.platform = RuntimePlatform.Android;
		Scenes.Register();
		Engine.Start(level);
		// Two frames so the scene's start-up has run before the test acts.
		Engine.Run(2);
	}

	public static void Frames(int n) { Engine.Run(n); }

	// From the menu: Play, then the level's button (levels 2-5 need their LEVELn pref).
	public static void Campaign(int level, params string[] prefs)
	{
		Start(1, prefs);
		Press("5");
		Frames(1);
		// The level buttons are styles 19 to 23, so level 3 is "21".
		Press((18 + level).ToString());
		Frames(2);
	}

	// Waits through the fly-over until the archer stands at the checkpoint, drawing.
	public static void Arrive(int checkpoint)
	{
		// Within 25 s of quarter-second frames, at most 100 frames.
		Wait(25, () => Find("ArcherPlayer").activeInHierarchy && Find("Player").transform.position == Scenes.CP(checkpoint));
	}

	// Waits for the full draw, lets aim act, then touches the fire button for a frame; the frames after resolve the shot.
	public static void Shoot(Action aim = null)
	{
		// FireButton.isZero marks the full draw. Until fails the test if it doesn't come within
		// 200 frames.
		Until(() => FireButton.isZero);
		if (aim != null) aim();
		Input.Touch(0.87f * Screen.width, 0.96f * Screen.height);
		// One frame of touch looses exactly one arrow.
		Engine.Frame();
		Input.Untouch();
		Engine.Run(2);
	}

	// Turns the archer with the touchpad (at mid height, which leaves the view level) until his aim passes through the target.
	public static void Aim(GameObject target)
	{
		Transform view = Camera.main.transform;
		for (int i = 0; i < 300; i++)
		{
			// The target's sideways offset in the view: 0 when dead ahead, negative to the left.
			float off = Vector3.Dot((target.transform.position - view.position).normalized, view.right);
			// Within 0.005 counts as aimed. After 300 frames it gives up without failing.
			if (Mathf.Abs(off) < 0.005f) break;
			// The touch lands right of 0.7 of the width for a target to the right, e.g. off 0.02
			// gives 0.82. It is clamped to 0.4–1.0 of the width.
			Input.Touch((0.7f + Mathf.Clamp(6 * off, -0.3f, 0.3f)) * Screen.width, 0.45f * Screen.height);
			Engine.Frame();
		}
		Input.Untouch();
	}

	public static void Until(Func<bool> done)
	{
		// 200 frames is about 6.7 s at the usual 1/30 s step.
		for (int i = 0; i < 200 && !done(); i++) Engine.Frame();
		Assert.True(done());
	}

	// Coarse frames (1/4 s) for long stretches where only timers and walkers run: fly-overs, slow motion, delays.
	public static void Wait(float seconds, Func<bool> until = null)
	{
		Engine.step = 0.25f;
		try
		{
			// Stops when time is stopped, since Time.time would never reach the end.
			for (float end = Time.time + seconds; Time.time < end && Time.timeScale > 0 && (until == null || !until());) Engine.Frame();
		}
		finally
		{
			// Back to 1/30 s even if until throws.
			Engine.step = 1f / 30;
		}
	}

	public static GUICall Button(string style, int nth = 0)
	{
		// nth counts buttons of that style in draw order. Null when there are fewer.
		return Engine.gui.Where(c => c.kind == "button" && c.style == style).ElementAtOrDefault(nth);
	}

	public static void Press(GUICall button)
	{
		Assert.NotNull(button);
		// A click at the centre of the button's rect.
		Input.Click(button.rect.x + button.rect.width / 2, button.rect.y + button.rect.height / 2);
		Engine.Frame();
	}

	public static void Press(string style, int nth = 0) { Press(Button(style, nth)); }

	public static void Key(KeyCode key)
	{
		// Held for one frame, then a frame with it released.
		Input.SetKey(key, true);
		Engine.Frame();
		Input.SetKey(key, false);
		Engine.Frame();
	}

	public static bool Drawn(string texture) { return Engine.gui.Any(c => c.texture == texture); }
	public static bool Said(string text) { return Engine.gui.Any(c => c.text == text); }
	public static bool Heard(string what) { return Engine.events.Contains(what); }
	/// <summary>
	/// Throws when no object has the name.
	/// </summary>
	public static GameObject Find(string name) { return Engine.objects.First(o => o.name == name); }
	public static string Pref(string key) { return PlayerPrefs.GetString(key); }
}
