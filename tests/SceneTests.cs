/*
 * Plays whole sessions from the menu through settings, pause, continue, reply and home, and checks
 * the printed audio, scene and layout lines. Each script starts with a 1.6 wait, clicks play and
 * then picks a level button. Several assertions compare repeated show commands of one object, so
 * the order of those shows in the script fixes the order of the expected arrays.
 */
using System.Linq;
using Xunit;

public class SceneTests
{
	[Fact]
	public void SettingsMuteSoundsAndMusic()
	{
		string[] lines = Game.Play("wait 1.6", "click play", "click selbtn1", "click Pausebtn", "click settingsbtn", "show settings", "show Pause",
			"click \"button sound on\"", "show \"button sound on\"", "click buttoncross", "show settings", "wait 6", "show item1",
			"click settingsbtn", "click \"button sound on\"", "click \"button music on\"", "show bgsound", "click \"button music on\"", "show bgsound",
			"drag item1 bowl", "wait 6");
		Assert.Contains("ads OnSettings", lines);
		var settings = Game.Shown(lines, "settings");
		// The first settings snapshot is taken while the panel is open and the second after
		// buttoncross, when it is expected at 100,100.
		Assert.Equal(new[] { "0.00,0.00", "100.00,100.00" }, settings.Select(s => s["position"]));
		Assert.Equal("100.00,100.00", Game.Shown(lines, "Pause")[0]["position"]);
		Assert.Equal("soundOff", Game.Shown(lines, "button sound on")[0]["sprite"]);
		// item1 arrived while muted and its sound printed nothing; once unmuted, the drop's sound prints.
		Assert.Equal("3.30,-1.57", Game.Shown(lines, "item1")[0]["position"]);
		// The first bgsound line marks the unmute, and randomsound must appear only after it. If
		// no bgsound line prints, FindIndex returns -1, so Take yields nothing and Skip yields
		// every line.
		int unmuted = System.Array.FindIndex(lines, l => l.StartsWith("bgsound:"));
		Assert.DoesNotContain(lines.Take(unmuted), l => l.StartsWith("sound randomsound"));
		Assert.Contains(lines.Skip(unmuted), l => l.StartsWith("sound randomsound"));
		// bgsound is shown after each of the two music clicks, so the first toggle is expected to
		// turn audio off and the second back on.
		Assert.Equal(new[] { "off", "on" }, Game.Shown(lines, "bgsound").Select(s => s["audio"]));
	}

	[Fact]
	public void PauseStopsTimeAndLeadsBackOrHome()
	{
		string[] lines = Game.Play("wait 1.6", "click play", "click selbtn1", "wait 1", "click Pausebtn", "show Pause", "show L1", "show bg1", "show bg2", "show bg3", "show bg4", "show bg5", "wait 10",
			"show L1", "show loading", "click continuegame", "show Pause", "wait 4", "show loading",
			"click Pausebtn", "click reply", "show loading", "show BreakMaking", "click Pausebtn", "click home", "show play", "show Menu");
		Assert.Equal(new[] { "0.00,0.00", "100.00,100.00" }, Game.Shown(lines, "Pause").Select(s => s["position"]));
		var bars = Game.Shown(lines, "L1");
		// One L1 snapshot is taken while paused and one after a 10 second wait; equal positions
		// mean the bar did not advance during the pause.
		Assert.Equal(bars[0]["position"], bars[1]["position"]);
		// The loading screen shows one of its five backgrounds.
		Assert.Single(Enumerable.Range(1, 5).Where(i => Game.Shown(lines, "bg" + i)[0]["active"] == "true"));
		// Of the three loading snapshots, only the first, taken while paused, is expected active.
		Assert.Equal(new[] { "true", "false", "false" }, Game.Shown(lines, "loading").Select(s => s["active"]));
		Assert.Equal("true", Game.Shown(lines, "BreakMaking")[0]["active"]);
		// These counts cover the whole session, so any added click that loads a scene changes
		// them.
		Assert.Equal(2, Game.Count(lines, "scene 1"));
		Assert.Equal(3, Game.Count(lines, "scene 0"));
		Assert.Equal("0.00,-600.00", Game.Shown(lines, "play")[0]["position"]);
		Assert.Equal("true", Game.Shown(lines, "Menu")[0]["active"]);
	}

	[Fact]
	public void OneMusicPlayerLastsAcrossScenes()
	{
		// Both bgsound snapshots follow the single music click, one in the menu after home and one
		// in the second level.
		string[] lines = Game.Play("wait 1.6", "click play", "click selbtn1", "click settingsbtn", "click \"button music on\"", "click buttoncross",
			"click Pausebtn", "click home", "show bgsound", "wait 1.6", "click play", "click selbtn2", "show bgsound");
		// The music was turned off in the game; the player found after each load is still that one.
		Assert.Equal(new[] { "off", "off" }, Game.Shown(lines, "bgsound").Select(s => s["audio"]));
	}
}
