// The start: does the host's part on the engine stand-in. It loads a level's layout, runs frames
// of 1/60 s and takes commands from standard input, one a line:
// tap NAME, wait SECONDS, send NAME MESSAGE [OTHER] (OTHER's Collider goes with the message), prefs.
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	static Vector3 pointer;

	public static void Main (string[] args)
	{
		Start(args.Length > 0 ? args[0] : "MenuPage");
		string line;
		while ((line = Console.ReadLine()) != null)
			Run(line);
	}

	// Clears the scene and PlayerPrefs, then loads the level.
	public static void Start (string level)
	{
		Host.Reset();
		Host.levelLoaded = name => {
			Console.WriteLine("Level " + name);
			Layouts.Build(name);
		};
		Application.LoadLevel(level);
		Frame(false);
	}

	public static void Run (string line)
	{
		string[] w = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
		float seconds;
		if (w.Length == 0)
			return;
		if (w[0] == "tap" && w.Length == 2)
			Tap(w[1]);
		else if (w[0] == "wait" && w.Length == 2 && float.TryParse(w[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds))
			Wait(seconds);
		else if (w[0] == "send" && (w.Length == 3 || w.Length == 4))
			Send(w[1], w[2], w.Length == 4 ? w[3] : null);
		else if (w[0] == "prefs" && w.Length == 1)
			foreach (var pref in Host.prefs)
				Console.WriteLine(pref.Key + " = " + pref.Value);
		else
			Console.WriteLine("Unknown command: " + line);
	}

	static void Frame (bool pressed)
	{
		Host.Step(pointer, pressed);
	}

	public static void Wait (float seconds)
	{
		for (int i = 0; i < Math.Round(seconds * 60); i++)
			Frame(false);
	}

	// A touch at the centre of NAME's screen rect: a frame pressed, a frame released.
	public static void Tap (string name)
	{
		GameObject g = Find(name);
		if (!g)
			return;
		if (!g.guiTexture) {
			Console.WriteLine(name + " has no GUITexture");
			return;
		}
		Rect r = g.guiTexture.GetScreenRect();
		pointer = new Vector3(r.x + r.width / 2, r.y + r.height / 2, 0);
		Frame(true);
		Frame(false);
	}

	public static void Send (string name, string message, string other = null)
	{
		GameObject g = Find(name);
		GameObject o = other == null ? null : Find(other);
		if (g && (other == null || o))
			g.SendMessage(message, o ? o.GetComponent<Collider>() : null);
	}

	static GameObject Find (string name)
	{
		GameObject g = GameObject.Find(name);
		if (!g)
			Console.WriteLine("No object named " + name);
		return g;
	}
}
