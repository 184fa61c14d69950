/*
 * Checks the menu scene through the example program: the intro fly-in, each menu button, the exit
 * popup and the loading of every recipe. It reads the states that show commands print and the ads,
 * url, scene and quit lines.
 */
using System.Linq;
using Xunit;

public class MenuTests
{
	[Fact]
	public void IntroFliesInThenPlayOpensTheSelection()
	{
		// play is shown right after an early click, again once the 1.6-second intro is over, and a
		// third time 0.2 seconds later to catch a change of scale at rest.
		string[] lines = Game.Play("click play", "show play", "wait 1.6", "show play", "show rateus", "wait 0.2", "show play", "show rateus", "show more",
			"click play", "show selection", "show Menu", "wait 2", "show selection");
		var play = Game.Shown(lines, "play");
		Assert.NotEqual("0.00,0.00", play[0]["position"]);
		Assert.Equal("0.00,0.00", play[1]["position"]);
		Assert.NotEqual(play[1]["scale"], play[2]["scale"]);
		var rateus = Game.Shown(lines, "rateus");
		// After the intro, rateus and more sit at opposite lower corners, and rateus is still
		// turning 0.2 seconds later.
		Assert.Equal("-200.00,-200.00", rateus[0]["position"]);
		Assert.NotEqual(rateus[0]["rotation"], rateus[1]["rotation"]);
		Assert.Equal("200.00,-200.00", Game.Shown(lines, "more")[0]["position"]);
		Assert.Equal(2, Game.Count(lines, "scene 0"));
		Assert.Equal("true", Game.Shown(lines, "selection")[0]["active"]);
		// The selection opens while Menu is hidden, and it is still active 2 seconds later.
		Assert.Equal("false", Game.Shown(lines, "Menu")[0]["active"]);
		Assert.Equal("true", Game.Shown(lines, "selection")[1]["active"]);
	}

	[Fact]
	public void RateUsOpensTheStorePage()
	{
		string[] lines = Game.Play("wait 1.6", "click rateus");
		// The store id in the url comes from Application.identifier.
		Assert.Contains("url https://play.google.com/store/apps/details?id=com.example.cookinggame", lines);
	}

	[Fact]
	public void MoreGamesOpensAndCloses()
	{
		string[] lines = Game.Play("wait 1.6", "click more", "show moreGamesCanvas", "click Prev_morebtn", "show moreGamesCanvas");
		Assert.Equal(new[] { "true", "false" }, Game.Shown(lines, "moreGamesCanvas").Select(s => s["active"]));
	}

	[Fact]
	public void ExitAsksFirstAndQuits()
	{
		// While the exit popup is up, clicks on play and more are expected to do nothing. After
		// notexit, the same click on more opens its canvas. The show after exitnow prints nothing,
		// so quit is the last line.
		string[] lines = Game.Play("wait 1.6", "click exitbtn", "show exitPopUp", "click play", "click more", "show moreGamesCanvas",
			"click notexit", "show exitPopUp", "click more", "show moreGamesCanvas", "click exitbtn", "click exitnow", "show play");
		Assert.Contains("ads OnExit", lines);
		Assert.Equal(new[] { "true", "false" }, Game.Shown(lines, "exitPopUp").Select(s => s["active"]));
		Assert.Equal(new[] { "false", "true" }, Game.Shown(lines, "moreGamesCanvas").Select(s => s["active"]));
		Assert.Equal(1, Game.Count(lines, "scene 0"));
		Assert.Equal("quit", lines.Last());
	}

	[Fact]
	public void EachRecipeLoadsBehindTheLoadingScreen()
	{
		// Recipes 1 and 2 share the BreakMaking root, and root recipe - 1 belongs to selbtn number
		// recipe.
		string[] roots = { "BreakMaking", "BreakMaking", "pie", "donut", "PizzaMaking" };
		for (int recipe = 1; recipe <= 5; recipe++)
		{
			// Each recipe runs in a fresh process. The root and item8 are shown during loading and
			// again 4.1 seconds after the click.
			string[] lines = Game.Play("wait 1.6", "click play", "click selbtn" + recipe, "show loading", "show L1", "wait 0.5", "show L1",
				"show " + roots[recipe - 1], "wait 3.6", "show loading", "show " + roots[recipe - 1], "show item8");
			Assert.Contains("ads OnLoadingGameplay", lines);
			Assert.Contains("scene 1", lines);
			var loading = Game.Shown(lines, "loading");
			Assert.Equal(new[] { "true", "false" }, loading.Select(s => s["active"]));
			var bars = Game.Shown(lines, "L1");
			Assert.NotEqual(bars[0]["position"], bars[1]["position"]);
			// The recipe root stays hidden behind the loading screen and is active once loading
			// ends.
			Assert.Equal(new[] { "false", "true" }, Game.Shown(lines, roots[recipe - 1]).Select(s => s["active"]));
			// Pastry is the bread root with eight items.
			Assert.Equal(recipe == 2 ? "true" : "false", Game.Shown(lines, "item8").Select(s => s["active"]).DefaultIfEmpty("false").First());
		}
	}

	[Fact]
	public void EffectsTurnAndBlink()
	{
		// star is sampled every 0.25 seconds, eight times. Only its set of distinct alphas is
		// checked, so it must read exactly 0 or 1 at each sample, and it must show both values.
		string[] lines = Game.Play("show rays", "wait 5", "show rays", "show star", "wait 0.25", "show star", "wait 0.25", "show star",
			"wait 0.25", "show star", "wait 0.25", "show star", "wait 0.25", "show star", "wait 0.25", "show star", "wait 0.25", "show star");
		var rays = Game.Shown(lines, "rays");
		Assert.NotEqual(rays[0]["rotation"], rays[1]["rotation"]);
		Assert.Equal(new[] { "0.00", "1.00" }, Game.Shown(lines, "star").Select(s => s["alpha"]).Distinct().OrderBy(a => a));
	}
}
