using System;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The start: does the host's part. Builds the scenes, runs the frames and feeds typed input.
/// </summary>
public static class Program
{
	static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

	public static void Main()
	{
		Host.SetScreen(1280, 720);
		Scenes.Register();
		Host.Load(0);
		string line;
		while (!Host.Quit && (line = Console.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int n;
			float x, y;
			KeyCode key;
			if (w.Length == 0)
				continue;
			if (w.Length == 1 && w[0] == "quit")
				break;
			if (w.Length == 2 && w[0] == "frames" && int.TryParse(w[1], NumberStyles.Integer, Invariant, out n))
				for (; n > 0 && !Host.Quit; n--)
					Host.Frame();
			else if (w.Length == 3 && w[0] == "click" && float.TryParse(w[1], NumberStyles.Float, Invariant, out x)
				&& float.TryParse(w[2], NumberStyles.Float, Invariant, out y))
				Host.Click(x, y);
			else if (w.Length == 2 && w[0] == "key" && Key(w[1], out key))
				Host.Press(key);
			else if (w.Length == 3 && w[0] == "hold" && Key(w[1], out key) && int.TryParse(w[2], NumberStyles.Integer, Invariant, out n))
				Host.Hold(key, n);
			else if (w.Length == 1 && w[0] == "screen")
				Show();
			else
				Console.WriteLine("usage: frames N | click X Y | key K | hold K N | screen | quit");
		}
		// Unity saves the prefs when the player quits.
		PlayerPrefs.Save();
	}

	static bool Key(string name, out KeyCode key)
	{
		return Enum.TryParse(name, true, out key) && Enum.IsDefined(typeof(KeyCode), key);
	}

	/// <summary>The main camera (position, facing, field of view, what the centre aims at), then the drawn list.</summary>
	static void Show()
	{
		Camera camera = Camera.main;
		RaycastHit hit = new RaycastHit();
		if (camera == null)
			Console.WriteLine("camera none");
		else
		{
			Physics.Raycast(camera.ViewportPointToRay(new Vector3(.5f, .5f, 0)), out hit);
			Console.WriteLine("camera " + V(camera.transform.position) + " facing " + V(camera.transform.forward) + " fov " + F(camera.fieldOfView)
				+ " aims " + (hit.collider != null ? hit.collider.name : "nothing"));
		}
		foreach (string drawn in Host.Drawn)
			Console.WriteLine(drawn);
	}

	static string V(Vector3 v)
	{
		return F(v.x) + " " + F(v.y) + " " + F(v.z);
	}

	/// <summary>One decimal; a value that rounds to zero prints 0.0, not -0.0.</summary>
	static string F(float f)
	{
		double rounded = Math.Round(f, 1);
		return (rounded == 0 ? 0 : rounded).ToString("0.0", Invariant);
	}
}
