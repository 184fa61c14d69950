/*
 * Builds scripted command lists of waits, shows, clicks and drags. It runs them through Game.Play
 * and checks the printed lines for each pizza step. Sauced is the shared prefix that Dough
 * extends, and the later tests extend Sauced or Dough, so changing an early move shifts every
 * later expectation. Game.Shown gives one property map per show command for a name, in script
 * order, so index 0 is the first show of that object.
 */
using System.Linq;
using Xunit;

public class PizzaTests
{
	/// <summary>
	/// Names containing spaces are wrapped in escaped quotes so each stays a single argument in the
	/// command string.
	/// </summary>
	static readonly string[] Sauced = Moves.Join(Game.Select(5), Moves.Items(1, 6),
		new[] { "show Arrow", "show ladle" }, Moves.Work("ladle", "bowl", "-0.3,-1.4"), new[] { "show \"rolling pin base\"", "drag bowl \"rolling pin base\"", "wait 8",
		"show \"dough 1\"", "show \"rolling pin\"" }, Moves.Work("\"rolling pin\"", "\"rolling pin base\"", "3,-1.8"),
		new[] { "show \"rolling pin\"", "show saucebottle", "drag saucebottle \"rolling pin base\"" });

	/// <summary>
	/// Dough reads Sauced, and static initializers run in textual order, so moving this line above
	/// Sauced would join a null array.
	/// </summary>
	static readonly string[] Dough = Moves.Join(Sauced, new[] { "wait 7", "show pansauce", "show cheese", "click cheese", "wait 2", "show minichese1", "show nextarrow" });

	[Fact]
	public void PizzaIsKneadedRolledSaucedAndCheesed()
	{
		string[] lines = Game.Play(Dough);
		foreach (string line in new[] { "particles foodpar1 play", "particles foodpar4 play", "sound saltsound", "sound watersound", "particles mixpar play",
			"particles saucepar play", "sound tasksound" })
			Assert.Contains(line, lines);
		// The water stops pouring once.
		Assert.Equal(1, Game.Count(lines, "particles foodpar6 stop"));
		Assert.Equal("0.00", Game.Shown(lines, "Arrow")[0]["alpha"]);
		Assert.Equal("3.06,-2.42", Game.Shown(lines, "ladle")[0]["position"]);
		Assert.Equal("4.18,-1.80", Game.Shown(lines, "rolling pin base")[0]["position"]);
		Assert.Equal("1.00,1.00", Game.Shown(lines, "dough 1")[0]["scale"]);
		var pin = Game.Shown(lines, "rolling pin");
		Assert.Equal("1.57,-1.45", pin[0]["position"]);
		// Only the x part of the second rolling pin snapshot is compared.
		Assert.Equal("10.00", pin[1]["position"].Split(',')[0]);
		Assert.Equal("-0.06,-1.36", Game.Shown(lines, "saucebottle")[0]["position"]);
		Assert.Equal("1.00,1.00", Game.Shown(lines, "pansauce")[0]["scale"]);
		Assert.Equal("4.14,-1.04", Game.Shown(lines, "cheese")[0]["position"]);
		var cheese = Game.Shown(lines, "minichese1");
		Assert.Equal(new[] { "3.85,-2.00", "1.00" }, new[] { cheese[0]["position"], cheese[0]["alpha"] });
		// The nextarrow check lives in Game.Arrived, which receives the first snapshot rather than
		// a fixed position.
		Game.Arrived(Game.Shown(lines, "nextarrow")[0]);
	}

	[Fact]
	public void CheeseWaitsUntilItHasArrived()
	{
		// The tap comes while the cheese flies in on screen, before its button is enabled.
		string[] lines = Game.Play(Moves.Join(Sauced, new[] { "wait 6", "click cheese", "show cheese", "show minichese1" }));
		// Compared with Dough, the wait is 6 instead of 7 and the click comes before the shows, so
		// minichese1 is expected at alpha 0 here but at 1.00 there.
		Assert.DoesNotContain("off screen cheese", lines);
		Assert.Equal("1.00", Game.Shown(lines, "cheese")[0]["alpha"]);
		Assert.Equal("0.00", Game.Shown(lines, "minichese1")[0]["alpha"]);
	}

	[Fact]
	public void PizzaBakesAndIsDecorated()
	{
		// This extends Dough, so it can only pass if every kneading, sauce and cheese move before
		// the oven still works.
		string[] lines = Game.Play(Moves.Join(Dough, Moves.Oven(4), new[] { "show pizzacoked" }, Moves.Decorate, new[] { "show \"level complete\"" }));
		Assert.Equal("1.01", Game.Shown(lines, "pizzacoked")[0]["alpha"]);
		Assert.Equal("0.00,0.00", Game.Shown(lines, "level complete")[0]["position"]);
		Assert.Contains("ads OnGameComplete", lines);
	}
}
