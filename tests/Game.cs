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
