// The start, the console host that does Unity's part: it registers the game's scenes (Scenes.cs), opens the main
// menu and plays the commands typed on standard input, one a line, until the input ends (see the README).
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Loads the prefs file, registers the scenes and starts level 1, which Scenes.Register binds
	/// to Menu. It then handles each input line as one command until end of input.
	/// </summary>
	static void Main(string[] args)
	{
		int at = Array.IndexOf(args, "--prefs");
		// If "--prefs" is the last argument, at + 1 is out of range, so the default file is used
		// instead.
		PlayerPrefs.Load(at >= 0 && at + 1 < args.Length ? args[at + 1] : "questofarchery.prefs");
		Scenes.Register();
		Engine.Start(1);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// A null separator array splits on any whitespace, and dropping empty entries lets
			// runs of spaces pass, while a blank line yields no words and is skipped.
			string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			try
			{
				// For "show  Main Camera", trimming and cutting the four letters of "show" leaves
				// "Main Camera".
				if (w[0] == "show" && w.Length > 1) ShowObject(line.Trim().Substring(4).Trim());   // a name may hold spaces
				else if (!Run(w)) Console.Error.WriteLine("unknown command: " + line.Trim());
			}
			catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException || e is OverflowException)
			{
				// A bad key name fails in Enum.Parse, a bad number in int.Parse or float.Parse;
				// the line is reported and the loop carries on.
				Console.Error.WriteLine("bad command: " + line.Trim());
			}
		}
	}

	/// <summary>
	/// Invariant culture makes "0.5" parse with a dot whatever the machine's locale.
	/// </summary>
	static float Number(string s) { return float.Parse(s, CultureInfo.InvariantCulture); }
	/// <summary>
	/// Two decimals, so 0.5 prints as "0.50".
	/// </summary>
	static string F(float f) { return f.ToString("0.00", CultureInfo.InvariantCulture); }

	static bool Run(string[] w)
	{
		// The key joins the word and its argument count, so "click 0.5 0.5" becomes "click 2" and
		// the right word with the wrong count matches nothing.
		switch (w[0] + " " + (w.Length - 1))
		{
			case "frames 1": Engine.Run(int.Parse(w[1])); return true;
			// Coordinates are screen fractions: with an 800-pixel-wide screen, 0.5 gives x 400.
			case "click 2": Input.Click(Number(w[1]) * Screen.width, Number(w[2]) * Screen.height); return true;
			case "touch 2": Input.Touch(Number(w[1]) * Screen.width, Number(w[2]) * Screen.height); return true;
			case "untouch 0": Input.Untouch(); return true;
			case "key 1": Input.SetKey(Enum.Parse<KeyCode>(w[1], true), true); return true;
			case "unkey 1": Input.SetKey(Enum.Parse<KeyCode>(w[1], true), false); return true;
			case "axis 2": Input.SetAxis(w[1], Number(w[2])); return true;
			case "show 0": Show(); return true;
			case "prefs 0": foreach (var p in PlayerPrefs.all) Console.WriteLine(p.Key + "=" + p.Value); return true;
			case "platform 1":
				// Any other platform name is refused as an unknown command.
				if (w[1] != "editor" && w[1] != "android") return false;
				Application.platform = w[1] == "editor" ? RuntimePlatform.WindowsEditor : RuntimePlatform.Android;
				return true;
		}
		return false;
	}

	// The last frame's screen, the level, the time scale, and what was heard or sent since the last show.
	static void Show()
	{
		// Button rects are divided back into screen fractions, the same units click takes.
		foreach (GUICall c in Engine.gui)
		{
			if (c.kind == "texture") Console.WriteLine("texture " + c.texture);
			else if (c.kind == "label") Console.WriteLine("label \"" + c.text + "\"");
			else
				Console.WriteLine("button style " + c.style + (c.texture != null ? " " + c.texture : "") + " at " + F(c.rect.x / Screen.width) + " " +
					F(c.rect.y / Screen.height) + " size " + F(c.rect.width / Screen.width) + " " + F(c.rect.height / Screen.height));
		}
		Console.WriteLine("level " + Application.loadedLevel + ", timeScale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
		// Equal neighbouring events collapse: A, A, B prints "> A (x2)" then "> B", as i jumps by
		// the run length n.
		for (int i = 0; i < Engine.events.Count; )
		{
			int n = 1;
			while (i + n < Engine.events.Count && Engine.events[i + n] == Engine.events[i]) n++;
			Console.WriteLine("> " + Engine.events[i] + (n > 1 ? " (x" + n + ")" : ""));
			i += n;
		}
		// Clearing means the next show reports only newer events.
		Engine.events.Clear();
	}

	static void ShowObject(string name)
	{
		// Among objects sharing the name, an active one comes first; OrderBy is stable, so ties
		// keep their order in Engine.objects.
		GameObject o = Engine.objects.Where(x => x.name == name).OrderBy(x => x.activeInHierarchy ? 0 : 1).FirstOrDefault();
		if (o == null)
		{
			Console.Error.WriteLine("no object " + name);
			return;
		}
		// Self-active but not active in hierarchy means an ancestor is switched off.
		string state = o.activeInHierarchy ? "active" : o.activeSelf ? "inactive (a parent is off)" : "inactive";
		Console.WriteLine(name + ": " + state + ", at " + o.transform.position);
		Animation anim = o.animation;
		if (anim != null)
			Console.WriteLine("  playing: " + string.Join(", ", anim.Cast<AnimationState>().Where(s => anim.IsPlaying(s.name)).Select(s => s.name).DefaultIfEmpty("nothing")));
		// the stand-in has no GameObject.GetComponents: an active object's own scripts are among its children's
		var scripts = o.GetComponentsInChildren(typeof(MonoBehaviour)).Cast<MonoBehaviour>().Where(s => s.gameObject == o && s.enabled);
		// An inactive object lists no scripts, even enabled ones.
		Console.WriteLine("  scripts: " + (o.activeInHierarchy ? string.Join(", ", scripts.Select(s => s.GetType().Name).DefaultIfEmpty("none")) : "none running"));
	}
}
