using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The game's statics (the engine's scene, Input, the score) are shared, as in one Unity player: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Session
{
	/// <summary>
	/// Each script extends the one before. Takeoff ends with a half-second pull-up after five
	/// seconds at full throttle.
	/// </summary>
	public const string MainPage = "wait 4\n";
	public const string Gameplay = MainPage + "click btnPlay\nwait 1\nclick btnToGameplay\nwait 4\n";
	public const string Takeoff = Gameplay + "click btnBrakes\nslide sldThrottle 1\nwait 5\naxis Vertical -1\nwait 0.5\naxis Vertical 0\n";

	// Starts the player with args and plays the lines; returns what each look showed.
	public static string[] Play(string lines, params string[] args)
	{
		// Input is static and survives the previous test, so it is reset before each start.
		Input.axes.Clear();
		Input.acceleration = Vector3.zero;
		Player.Start(args);
		List<string> seen = new List<string>();
		foreach (string line in lines.Split('\n'))
		{
			string shown = Player.Do(line);
			// Only look returns text, so index i is the i-th look.
			if (shown != "") seen.Add(shown);
		}
		return seen.ToArray();
	}

	// The line of a look that shows the GameObject (or "playing:"), or null when it is not seen.
	public static string Line(string look, string name)
	{
		// Only the first word must match exactly, so "point1" never matches "point10".
		return look.Split('\n').Select(l => l.Trim()).FirstOrDefault(l => l.Split(' ')[0] == name);
	}

	public static T Get<T>(string name) where T : Component
	{
		return Player.Find(name).GetComponent<T>();
	}
}
