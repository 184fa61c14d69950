using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Xunit;

/// <summary>Plays the example the way a player would: typed commands in, printed lines out.</summary>
static class Game
{
	public static string[] Play(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", "exec \"" + Path.Combine(AppContext.BaseDirectory, "example.dll") + "\"")
		{
			RedirectStandardInput = true,
			RedirectStandardOutput = true,
			UseShellExecute = false,
		};
		using (Process example = Process.Start(start))
		{
			example.StandardInput.Write(string.Join("\n", commands) + "\n");
			example.StandardInput.Close();
			string output = example.StandardOutput.ReadToEnd();
			example.WaitForExit();
			string[] lines = output.Split('\n').Select(l => l.TrimEnd('\r')).Where(l => l != "").ToArray();
			Assert.DoesNotContain(lines, l => l.StartsWith("error:"));
			return lines;
		}
	}

	/// <summary>The shown states of NAME, in the order they were shown, each as key=value.</summary>
	public static List<Dictionary<string, string>> Shown(string[] lines, string name)
	{
		return lines.Where(l => l.StartsWith(name + ": ")).Select(l => l.Substring(name.Length + 2).Split(' ')
			.Select(w => w.Split('=')).ToDictionary(kv => kv[0], kv => kv[1])).ToList();
	}

	/// <summary>The arrows bounce 0.2 to the right of where they arrive, at 0.06,-0.07.</summary>
	public static void Arrived(Dictionary<string, string> arrow)
	{
		string[] xy = arrow["position"].Split(',');
		Assert.InRange(double.Parse(xy[0], System.Globalization.CultureInfo.InvariantCulture), 0.06, 0.26);
		Assert.Equal("-0.07", xy[1]);
	}

	public static int Count(string[] lines, string line)
	{
		return lines.Count(l => l == line);
	}

	/// <summary>From the menu to the recipe on screen: the intro, the selection and the loading screen.</summary>
	public static string[] Select(int recipe)
	{
		return new[] { "wait 1.6", "click play", "click selbtn" + recipe, "wait 5" };
	}
}

/// <summary>The players' moves through each recipe, from the menu on.</summary>
static class Moves
{
	public static string[] Join(params string[][] parts)
	{
		return parts.SelectMany(p => p).ToArray();
	}

	/// <summary>Drops items first..last into the bowl, each as it comes.</summary>
	public static string[] Items(int first, int last, double wait = 7)
	{
		return Enumerable.Range(first, last - first + 1).SelectMany(i => new[] { "drag item" + i + " bowl", "wait " + wait }).ToArray();
	}

	/// <summary>Works a tool to and fro between its worktop and a spot beside it.</summary>
	public static string[] Work(string tool, string worktop, string beside)
	{
		return new[] { "drag " + tool + " " + worktop, "drag " + tool + " " + beside, "drag " + tool + " " + worktop,
			"drag " + tool + " " + beside, "drag " + tool + " " + worktop, "wait 3" };
	}

	public static readonly string[] Bread = Join(Game.Select(1), Items(1, 6), Work("ladle", "bowl", "1.5,-1.6"),
		new[] { "drag bowl tray", "wait 7", "drag bottleoil tray", "wait 7" });

	/// <summary>Pie (3) or donut (4) up to the next arrow: cheese, egg, pours, ladle, bowl and oil.</summary>
	public static string[] Pie(int recipe)
	{
		return Join(Game.Select(recipe), Items(1, 1, 6), Items(2, 2, 4), Items(3, recipe == 4 ? 6 : 3), Work("ladle", "bowl", "-0.2,-1.6"),
			new[] { "drag bowl tray", "wait 7", "drag bottleoil tray", "wait 7" });
	}

	public static string[] Oven(int tray)
	{
		return new[] { "click nextarrow", "wait 1", "click finaltray" + tray, "wait 9", "click nextarrow1", "wait 0.5" };
	}

	/// <summary>Places the four decoration pieces.</summary>
	public static readonly string[] Decorate = { "wait 1", "drag ditem1 0,0", "drag ditem2 1,0", "drag ditem3 2,0", "drag ditem4 3,0", "wait 2.5" };
}
