/*
 * Drives the bread and pastry recipes through the example program and checks the object states
 * that show commands print, along with the effect, ads and scene lines. Each test joins Moves
 * helpers with its own show, wait, click and drag commands, so a show placed after a drag or wait
 * records the state at that moment. Game.Shown keeps the states of one name in the order they were
 * shown, so an index into its list follows the order of that name's show commands. Game.Play fails
 * the test on any line starting with error:.
 */
using System.Linq;
using Xunit;

public class BreadTests
{
	[Fact]
	public void BreadIsMixedPouredAndOiled()
	{
		// item1 is shown 2 seconds and again 7 seconds after its drop. item2 is shown before it is
		// dragged, so its entry is its resting place. The tray and oil bottle are each shown just
		// before they are dragged.
		string[] lines = Game.Play(Moves.Join(Game.Select(1), new[] { "drag item1 bowl", "wait 2", "show item1", "wait 5", "show item1", "show bowlitem1", "show item2" },
			Moves.Items(2, 3), new[] { "show item3" }, Moves.Items(4, 6), new[] { "show ladle" }, Moves.Work("ladle", "bowl", "1.5,-1.6"),
			new[] { "show ladle", "show tray", "drag bowl tray", "wait 7", "show bottleoil", "drag bottleoil tray", "wait 7", "show nextarrow" }));
		var item1 = Game.Shown(lines, "item1");
		Assert.Equal("60.00", item1[0]["rotation"]);
		// By 7 seconds after its drop, item1 is expected to have moved to x 7.61, the same x the
		// ladle reaches after its work.
		Assert.Equal("7.61", item1[1]["position"].Split(',')[0]);
		Assert.Equal("1.00,1.00", Game.Shown(lines, "bowlitem1")[0]["scale"]);
		Assert.Equal("3.30,-1.57", Game.Shown(lines, "item2")[0]["position"]);
		// These lines are checked only for presence, not for order or count; watersound must both
		// start and stop.
		foreach (string line in new[] { "particles foodpar1 play", "particles foodpar3 play", "sound saltsound", "particles foodpar6 play",
			"sound watersound", "sound watersound stop", "particles mixpar play", "particles oliveoilpar play", "particles starpar2 play", "sound tasksound" })
			Assert.Contains(line, lines);
		// The ladle is shown once before the work and once after it, so exactly two positions are
		// expected.
		Assert.Equal(new[] { "3.06,-2.42", "7.61,-1.60" }, Game.Shown(lines, "ladle").Select(s => s["position"]));
		Assert.Equal("3.53,-2.20", Game.Shown(lines, "tray")[0]["position"]);
		Assert.Equal("-2.29,-1.86", Game.Shown(lines, "bottleoil")[0]["position"]);
		// The arrow is shown after the oil step's 7-second wait. Arrived allows for the bounce in
		// x, but y must be exactly -0.07.
		Game.Arrived(Game.Shown(lines, "nextarrow")[0]);
	}

	[Fact]
	public void OvenBakesTheTray()
	{
		// finaltray1 is shown 1.1 and then 9 seconds after its click, which pins both ends of its
		// move and its growth from 0.55 to full scale.
		string[] lines = Game.Play(Moves.Join(Moves.Bread, new[] { "click nextarrow", "show stovescene", "show finaltray2", "wait 1", "click finaltray1",
			"wait 1.1", "show finaltray1", "wait 7.9", "show finaltray1", "show finalbake", "show \"mixture in tray\"", "show nextarrow1",
			"click nextarrow1", "show Decoration" }));
		Assert.Equal("true", Game.Shown(lines, "stovescene")[0]["active"]);
		// The stove scene should come up, while finaltray2, the tray the pie test clicks, stays
		// hidden.
		Assert.Equal("false", Game.Shown(lines, "finaltray2")[0]["active"]);
		var tray = Game.Shown(lines, "finaltray1");
		Assert.Equal(new[] { "0.03,0.01", "0.03,-2.07" }, tray.Select(s => s["position"]));
		Assert.Equal(new[] { "0.55,0.55", "1.00,1.00" }, tray.Select(s => s["scale"]));
		// The expected alpha is 1.01 rather than 1.00, so this check relies on Color not being
		// clamped and on the alpha count going one step past 1.
		Assert.Equal("1.01", Game.Shown(lines, "finalbake")[0]["alpha"]);
		Assert.Equal("bakedbread", Game.Shown(lines, "finalbake")[0]["sprite"]);
		// The baked sprite replaces the bread on finalbake, while the mixture in the tray keeps
		// the raw mixture sprite.
		Assert.Equal("breadmixture", Game.Shown(lines, "mixture in tray")[0]["sprite"]);
		Game.Arrived(Game.Shown(lines, "nextarrow1")[0]);
		// Clicking nextarrow1 should open the Decoration step, which the pastry and pie tests go
		// on through.
		Assert.Equal("true", Game.Shown(lines, "Decoration")[0]["active"]);
	}

	[Fact]
	public void LevelCompleteButtonsLeadOn()
	{
		// done is the bread recipe through the oven. It is the shared start of three separate
		// runs, one for each final button.
		string[] done = Moves.Join(Moves.Bread, Moves.Oven(1));
		// The first tap on finalbtn1 comes 0.3 seconds after the panel is shown, and the second
		// comes 3 seconds later.
		string[] lines = Game.Play(Moves.Join(done, new[] { "show \"level complete\"", "wait 0.3", "click finalbtn1", "wait 3", "click finalbtn1", "show Menu", "show play" }));
		Assert.Equal("0.00,0.00", Game.Shown(lines, "level complete")[0]["position"]);
		Assert.Contains("ads OnGameComplete", lines);
		// The first tap comes while the buttons spin in on screen, before they are enabled, and does nothing.
		Assert.DoesNotContain("off screen finalbtn1", lines);
		// The count covers the whole run from the menu on, so it includes any scene 0 lines
		// printed before the recipe. The exit test, which stays in the menu, expects 1.
		Assert.Equal(3, Game.Count(lines, "scene 0"));
		Assert.Equal("true", Game.Shown(lines, "Menu")[0]["active"]);
		// play is shown with no wait after Menu returns, and it is expected at 0,-600, not at the
		// 0,0 it rests at after the intro in the menu test.
		Assert.Equal("0.00,-600.00", Game.Shown(lines, "play")[0]["position"]);

		lines = Game.Play(Moves.Join(done, new[] { "wait 3", "click finalbtn2", "show loading", "show BreakMaking" }));
		// There are two scene 1 lines: one from the recipe's own load and one from finalbtn2.
		Assert.Equal(2, Game.Count(lines, "scene 1"));
		Assert.Equal("false", Game.Shown(lines, "loading")[0]["active"]);
		Assert.Equal("true", Game.Shown(lines, "BreakMaking")[0]["active"]);

		lines = Game.Play(Moves.Join(done, new[] { "wait 3", "click finalbtn3", "show selection" }));
		Assert.Equal("true", Game.Shown(lines, "selection")[0]["active"]);
	}

	[Fact]
	public void PastryTakesAnEggAndFourDecorations()
	{
		// Pastry is recipe 2. It takes item8 after seven items, with only 4 seconds of wait, and
		// has no oil step before the arrow. Level complete is shown after three decoration pieces
		// and again after the fourth.
		string[] lines = Game.Play(Moves.Join(Game.Select(2), Moves.Items(1, 7), new[] { "drag item8 bowl", "wait 4", "show ladle" },
			Moves.Work("ladle", "bowl", "1.5,-1.6"), new[] { "drag bowl tray", "wait 7", "show nextarrow" }, Moves.Oven(1),
			new[] { "wait 1", "show \"sidebar base\"", "drag ditem1 0,0", "drag ditem2 1,0", "drag ditem3 2,0", "wait 1", "show \"level complete\"",
			"drag ditem4 3,0", "wait 1.5", "show \"level complete\"", "show ditem1" }));
		Assert.Contains("sound eggsound", lines);
		Assert.Contains("particles foodpar7 play", lines);
		// The ladle is shown before its work, at the same spot as in the bread run.
		Assert.Equal("3.06,-2.42", Game.Shown(lines, "ladle")[0]["position"]);
		Assert.DoesNotContain("particles oliveoilpar play", lines);
		Game.Arrived(Game.Shown(lines, "nextarrow")[0]);
		Assert.Equal("-5.69,0.87", Game.Shown(lines, "sidebar base")[0]["position"]);
		// With three pieces placed, the level-complete panel still waits at 100,100. Only the
		// fourth piece brings it to 0,0 within 1.5 seconds.
		Assert.Equal(new[] { "100.00,100.00", "0.00,0.00" }, Game.Shown(lines, "level complete").Select(s => s["position"]));
		Assert.Equal("0.00,0.00", Game.Shown(lines, "ditem1")[0]["position"]);
		Assert.Contains("ads OnGameComplete", lines);
	}

	[Fact]
	public void HintArrowsMoveUntilTheirDrop()
	{
		// Both arrows are shown at the start and 0.1 seconds later to catch them moving. Each is
		// then shown once more after its own step: breakArrow1 after the ladle work, and
		// breakArrow2 one second after the bowl reaches the tray.
		string[] lines = Game.Play(Moves.Join(Game.Select(1), new[] { "show breakArrow1", "show breakArrow2", "wait 0.1", "show breakArrow1", "show breakArrow2" },
			Moves.Items(1, 6), Moves.Work("ladle", "bowl", "1.5,-1.6"), new[] { "show breakArrow1", "drag bowl tray", "wait 1", "show breakArrow2" }));
		var arrow = Game.Shown(lines, "breakArrow1");
		// breakArrow1 is compared by scale and breakArrow2 by position between their first two
		// shows.
		Assert.NotEqual(arrow[0]["scale"], arrow[1]["scale"]);
		var down = Game.Shown(lines, "breakArrow2");
		Assert.NotEqual(down[0]["position"], down[1]["position"]);
		// An alpha of 0 on the third show means each arrow is hidden once its step is done.
		Assert.Equal(new[] { "1.00", "1.00", "0.00" }, arrow.Select(s => s["alpha"]));
		Assert.Equal(new[] { "1.00", "1.00", "0.00" }, down.Select(s => s["alpha"]));
	}

	[Fact]
	public void MistakesAreForgiven()
	{
		// item1 is dropped on the bowl while the game is paused, then dropped at 1,2 after
		// continuing, and only then dropped for real. The ladle is stroked four times between 3,1
		// and 3,-2, away from the bowl, before the real work.
		string[] lines = Game.Play(Moves.Join(Game.Select(1), new[] { "click Pausebtn", "drag item1 bowl", "show item1", "click continuegame",
			"drag item1 1,2", "wait 1", "show item1", "drag item1 bowl", "wait 7" }, Moves.Items(2, 6),
			new[] { "drag ladle 3,1", "drag ladle 3,-2", "drag ladle 3,1", "drag ladle 3,-2", "wait 2", "show ladle" }, Moves.Work("ladle", "bowl", "1.5,-1.6"),
			new[] { "show ladle" }));
		var item1 = Game.Shown(lines, "item1");
		// A drop while paused leaves item1 at its start. A drop off the bowl leaves it where it
		// was released, and the later real drop still plays foodpar1.
		Assert.Equal(new[] { "3.30,-1.57", "1.00,2.00" }, item1.Select(s => s["position"]));
		Assert.Contains("particles foodpar1 play", lines);
		var ladle = Game.Shown(lines, "ladle");
		// Strokes away from the bowl leave the ladle where it was last released. The full work
		// afterwards still sends it to x 7.61.
		Assert.Equal("3.00,-2.00", ladle[0]["position"]);
		Assert.Equal("7.61", ladle[1]["position"].Split(',')[0]);
	}
}
