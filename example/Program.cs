// The host: plays the part that Unity played for the game. It loads scene 0, then reads one command
// a line from standard input and turns it into frames, taps and drags (see README.md).
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	const int DragFrames = 30;
	/// <summary>Half the width and height of what the game's camera shows: orthographic size 5, 16:9.</summary>
	const float ScreenX = 8.89f, ScreenY = 5f;

	public static void Main()
	{
		Host.Reset();
		Host.Scenes.Add(Scenes.Menu);
		Host.Scenes.Add(Scenes.Game);
		Host.LoadScene(0);
		string line;
		while (!Host.HasQuit && (line = Console.ReadLine()) != null)
		{
			List<string> words = Words(line);
			if (words.Count == 0) continue;
			if (words[0] == "click" && words.Count == 2) Click(words[1]);
			else if (words[0] == "drag" && words.Count == 3) Drag(words[1], words[2]);
			else if (words[0] == "wait" && words.Count == 2) Wait(float.Parse(words[1], CultureInfo.InvariantCulture));
			else if (words[0] == "show" && words.Count == 2) Show(words[1]);
			else Console.WriteLine("commands: click NAME, drag NAME TARGET, wait SECONDS, show NAME");
		}
	}

	/// <summary>Splits a line into words; a name with spaces goes in double quotes.</summary>
	static List<string> Words(string line)
	{
		List<string> words = new List<string>();
		for (int i = 0; i < line.Length; i++)
		{
			if (char.IsWhiteSpace(line[i])) continue;
			char end = line[i] == '"' ? '"' : ' ';
			int start = end == '"' ? i + 1 : i;
			int stop = line.IndexOf(end, start);
			if (stop < 0) stop = line.Length;
			words.Add(line.Substring(start, stop - start));
			i = stop;
		}
		return words;
	}

	static GameObject Active(string name)
	{
		GameObject found = GameObject.Find(name);
		if (found == null) Console.WriteLine("no active object " + name);
		return found;
	}

	/// <summary>A tap reaches a world object only where it is on screen; UI elements under the Canvas are not checked.</summary>
	static bool OnScreen(GameObject target, string name)
	{
		Vector3 at = target.transform.position;
		if (target.transform is RectTransform || (Math.Abs(at.x) <= ScreenX && Math.Abs(at.y) <= ScreenY)) return true;
		Console.WriteLine("off screen " + name);
		return false;
	}

	/// <summary>Mouse messages go only to objects with a collider.</summary>
	static void Mouse(GameObject target, string message)
	{
		if (target && target.GetComponent<Collider>() != null) Host.Send(target, message);
	}

	static void Click(string name)
	{
		Host.Frame(() =>
		{
			GameObject target = Active(name);
			if (target == null) return;
			Button button = target.GetComponent<Button>();
			if (button != null)
			{
				if (button.enabled) button.onClick.Invoke();
				return;
			}
			if (!OnScreen(target, name)) return;
			Host.Pointer = target.transform.position;
			Mouse(target, "OnMouseDown");
			Mouse(target, "OnMouseUpAsButton");
			Mouse(target, "OnMouseUp");
		});
	}

	/// <summary>Presses on the object, moves the pointer to the target over 30 frames and releases.</summary>
	static void Drag(string name, string to)
	{
		GameObject target = null, place = null;
		Vector3 from = Vector3.zero, end = Vector3.zero;
		Host.Frame(() =>
		{
			target = Active(name);
			if (target != null && !OnScreen(target, name)) target = null;
			if (target == null) return;
			string[] xy = to.Split(',');
			float x, y;
			if (xy.Length == 2 && float.TryParse(xy[0], NumberStyles.Float, CultureInfo.InvariantCulture, out x) && float.TryParse(xy[1], NumberStyles.Float, CultureInfo.InvariantCulture, out y))
				end = new Vector3(x, y);
			else if ((place = Active(to)) != null)
				end = place.transform.position;
			else
				target = null;
			if (target == null) return;
			from = Host.Pointer = target.transform.position;
			Mouse(target, "OnMouseDown");
		});
		if (target == null) return;
		for (int i = 1; i <= DragFrames; i++)
		{
			float part = (float)i / DragFrames;
			Host.Frame(() =>
			{
				Host.Pointer = from + (end - from) * part;
				Mouse(target, "OnMouseDrag");
			});
		}
		Host.Frame(() => Mouse(target, "OnMouseUp"));
	}

	static void Wait(float seconds)
	{
		for (int i = (int)Math.Round(seconds / Host.FrameTime); i > 0 && !Host.HasQuit; i--) Host.Frame();
	}

	/// <summary>Prints an object's state; an active object of that name comes first.</summary>
	static void Show(string name)
	{
		GameObject target = GameObject.Find(name);
		foreach (GameObject g in Host.Objects)
			if (target == null && g.name == name) target = g;
		if (target == null)
		{
			Console.WriteLine("no active object " + name);
			return;
		}
		Transform t = target.transform;
		string line = string.Format(CultureInfo.InvariantCulture, "{0}: active={1} position={2:0.00},{3:0.00} scale={4:0.00},{5:0.00} rotation={6:0.00}",
			name, target.activeInHierarchy ? "true" : "false", t.position.x, t.position.y, t.localScale.x, t.localScale.y, t.eulerAngles.z);
		SpriteRenderer sprite = target.GetComponent<SpriteRenderer>();
		tk2dSprite tk2d = target.GetComponent<tk2dSprite>();
		AudioSource audio = target.GetComponent<AudioSource>();
		if (sprite != null)
			line += string.Format(CultureInfo.InvariantCulture, " alpha={0:0.00} sprite={1} order={2}", sprite.color.a, sprite.sprite ? sprite.sprite.name : "none", sprite.sortingOrder);
		if (tk2d != null)
			line += string.Format(CultureInfo.InvariantCulture, " alpha={0:0.00}", tk2d.color.a);
		if (audio != null)
			line += " audio=" + (audio.enabled ? "on" : "off");
		Console.WriteLine(line);
	}
}
