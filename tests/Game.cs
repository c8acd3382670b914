using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Plays the game's scenes as the example builds them: prefs start empty, and what the stand-ins
/// print is kept for the test to read.
/// </summary>
static class Game
{
	static StringWriter output = new StringWriter ();

	static Game ()
	{
		string folder = Path.Combine (Path.GetTempPath (), "sniper-tests");
		Directory.CreateDirectory (folder);
		Directory.SetCurrentDirectory (folder);
		Host.SetScreen (1280, 720);
		Scenes.Register ();
	}

	/// <summary>What the stand-ins printed since the last Load.</summary>
	public static string Output { get { return output.ToString (); } }

	public static void Load (int scene)
	{
		PlayerPrefs.DeleteAll ();
		output = new StringWriter ();
		Console.SetOut (output);
		Host.Load (scene);
	}

	public static void Frames (int n)
	{
		for (int i = 0; i < n; i++)
			Host.Frame ();
	}

	/// <summary>The rect of the first drawn line that starts with what, as x, y, w, h.</summary>
	public static float[] Find (string what)
	{
		string line = Host.Drawn.FirstOrDefault (l => l.StartsWith (what + " "));
		return line == null ? null : line.Substring (what.Length + 1).Split (' ').Select (float.Parse).ToArray ();
	}

	/// <summary>Clicks the centre of the first drawn button of that name and runs a frame.</summary>
	public static void Click (string button)
	{
		float[] r = Find ("button " + button);
		if (r == null)
			throw new InvalidOperationException ("no button " + button + " in " + string.Join (" | ", Host.Drawn));
		Host.Click (r[0] + r[2] / 2, r[1] + r[3] / 2);
		Host.Frame ();
	}
}
