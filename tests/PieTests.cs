/*
 * Drives the pie and donut recipes through the example program, along with a pie run with stray
 * drops. It checks the printed object states, the effect lines and the level-complete panel.
 */
using System.Linq;
using Xunit;

public class PieTests
{
	[Fact]
	public void PieGetsCheeseEggAndOil()
	{
		// cheese sprite 4 is shown before item1's drop and 3.5 seconds into it. The last 2.5
		// seconds complete the 6-second wait Moves.Pie gives item1.
		string[] lines = Game.Play(Moves.Join(Game.Select(3), new[] { "show \"cheese sprite 4\"", "drag item1 bowl", "wait 3.5", "show \"cheese sprite 4\"", "wait 2.5" },
			Moves.Items(2, 2, 4), Moves.Items(3, 3), new[] { "show ladle" }, Moves.Work("ladle", "bowl", "-0.2,-1.6"),
			new[] { "show ladle", "drag bowl tray", "wait 7", "drag bottleoil tray", "wait 7", "show nextarrow" }, Moves.Oven(2),
			new[] { "show \"baked pie\"" }, Moves.Decorate, new[] { "show \"level complete\"" }));
		var cheese = Game.Shown(lines, "cheese sprite 4");
		Assert.Equal("2.61,-2.10", cheese[0]["position"]);
		Assert.Equal("-1.86,-0.10", cheese[1]["position"]);
		foreach (string line in new[] { "sound eggsound", "sound eggsound stop", "particles foodpar3 play", "particles mixpar play", "particles oliveoilpar play", "sound tasksound" })
			Assert.Contains(line, lines);
		var ladle = Game.Shown(lines, "ladle");
		// The ladle is shown before and after the work, and it ends at the same x 7.61 as in
		// bread.
		Assert.Equal("3.06,-2.42", ladle[0]["position"]);
		Assert.Equal("7.61", ladle[1]["position"].Split(',')[0]);
		Game.Arrived(Game.Shown(lines, "nextarrow")[0]);
		// The expected alpha of 1.01 matches bread's finalbake, one count past 1.
		Assert.Equal("1.01", Game.Shown(lines, "baked pie")[0]["alpha"]);
		Assert.Equal("0.00,0.00", Game.Shown(lines, "level complete")[0]["position"]);
		Assert.Contains("ads OnGameComplete", lines);
	}

	[Fact]
	public void DonutsBakeTogether()
	{
		// Donuts take items 3 to 6. item6 is shown before its drag to catch its resting place.
		string[] lines = Game.Play(Moves.Join(Game.Select(4), Moves.Items(1, 1, 6), Moves.Items(2, 2, 4), Moves.Items(3, 5),
			new[] { "show item6", "drag item6 bowl", "wait 7", "show ladle" }, Moves.Work("ladle", "bowl", "-0.2,-1.6"),
			new[] { "drag bowl tray", "wait 7", "drag bottleoil tray", "wait 7", "show nextarrow" }, Moves.Oven(3),
			new[] { "show \"bakeddonut raw 1\"", "show \"bakeddonut raw 4\"" }, Moves.Decorate, new[] { "show \"level complete\"" }));
		Assert.Equal("1.79,-1.40", Game.Shown(lines, "item6")[0]["position"]);
		foreach (string line in new[] { "particles foodpar4 play", "particles foodpar5 play", "particles foodpar6 play", "particles oliveoilpar play" })
			Assert.Contains(line, lines);
		Assert.Equal("3.06,-2.42", Game.Shown(lines, "ladle")[0]["position"]);
		Game.Arrived(Game.Shown(lines, "nextarrow")[0]);
		// Both the first and the fourth donut reach 1.01, so all the donuts are checked to bake as
		// one set.
		Assert.Equal("1.01", Game.Shown(lines, "bakeddonut raw 1")[0]["alpha"]);
		Assert.Equal("1.01", Game.Shown(lines, "bakeddonut raw 4")[0]["alpha"]);
		Assert.Equal("0.00,0.00", Game.Shown(lines, "level complete")[0]["position"]);
	}

	[Fact]
	public void BowlKeepsWhatDropsInAndTrayTakesBowlAndOil()
	{
		// item1 is shown right after its drop and again after an attempted drag to 5,3. The bowl
		// is shown after a drop at 1,2 and after its drop on the tray.
		string[] lines = Game.Play(Moves.Join(Game.Select(3), new[] { "drag item1 bowl", "show item1", "drag item1 5,3", "show item1", "show piearrow1", "wait 6" },
			Moves.Items(2, 3), Moves.Work("ladle", "bowl", "-0.2,-1.6"), new[] { "drag bowl 1,2", "show bowl", "drag bowl tray", "show bowl", "show breakArrow2" }));
		// Dropped in, the item sits where PieCol puts it and can no longer be dragged.
		Assert.Equal(new[] { "0.36,-0.08", "0.36,-0.08" }, Game.Shown(lines, "item1").Select(s => s["position"]));
		Assert.Equal("0.00", Game.Shown(lines, "piearrow1")[0]["alpha"]);
		var bowl = Game.Shown(lines, "bowl");
		Assert.Equal("1.00,2.00", bowl[0]["position"]);
		// On the tray the bowl should sit at 1.08,-0.21 with sorting order 14.
		Assert.Equal(new[] { "1.08,-0.21", "14" }, new[] { bowl[1]["position"], bowl[1]["order"] });
		Assert.Equal("0.00", Game.Shown(lines, "breakArrow2")[0]["alpha"]);
	}
}
