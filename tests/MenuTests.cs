using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void FirstRunOpensTheMenuWithLevelsAndPracticeLockedAndSoundOn()
	{
		Play.Start(1);
		foreach (string locked in new[] { "LEVEL2", "LEVEL3", "LEVEL4", "LEVEL5", "50m", "100m", "move" }) Assert.Equal("false", Play.Pref(locked));
		Assert.Equal("True", Play.Pref("MusicOn"));
		Assert.Equal("True", Play.Pref("SoundOn"));
		// Practice, Play, Share, More games, Sound (on)
		foreach (string style in new[] { "0", "5", "10", "2", "3" }) Assert.NotNull(Play.Button(style));
	}
}
