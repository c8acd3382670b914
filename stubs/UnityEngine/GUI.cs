// Stand-in for the Unity engine: the immediate-mode GUI (it keeps the list of what each frame drew
// in place of rendering it) and the input that the host feeds each frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;
		public static int depth;
		static bool clickUsed;

		internal static void BeginFrame () { clickUsed = false; }

		/// <summary>The frame's click goes to the first control, in call order, whose rect holds it.</summary>
		static bool Take (Rect position)
		{
			if (clickUsed || !Input.click.HasValue || !position.Contains (Input.click.Value))
				return false;
			clickUsed = true;
			return true;
		}

		public static void DrawTexture (Rect position, Texture image)
		{
			Host.Draw ("texture " + (image == null ? "none" : image.name) + " " + position);
		}

		public static bool Button (Rect position, string text, GUIStyle style)
		{
			Host.Draw ("button " + (string.IsNullOrEmpty (text) ? style.name : text) + " " + position);
			return Take (position);
		}

		public static bool Button (Rect position, Texture image, GUIStyle style)
		{
			Host.Draw ("button " + (image == null ? style.name : image.name) + " " + position);
			return Take (position);
		}

		public static void Label (Rect position, string text, GUIStyle style)
		{
			Host.Draw ("label " + text + " " + position);
		}

		/// <summary>A click in its rect sets the value that its height maps to, top to bottom.</summary>
		public static float VerticalSlider (Rect position, float value, float topValue, float bottomValue)
		{
			if (Take (position))
				value = topValue + (Input.click.Value.y - position.y) / position.height * (bottomValue - topValue);
			Host.Draw ("slider " + value.ToString ("0.##", CultureInfo.InvariantCulture) + " " + position);
			return value;
		}
	}

	public class GUIStyle
	{
		public string name = "";
		public int fontSize;
		public float fixedWidth, fixedHeight;
	}

	public class GUISkin : Object
	{
		public GUIStyle[] customStyles = new GUIStyle[0];
		public GUIStyle horizontalSlider = new GUIStyle ();
		public GUIStyle horizontalSliderThumb = new GUIStyle ();
	}

	public class Texture : Object
	{
		public int width = 64, height = 64;
	}

	public class GUIText : Behaviour { }

	public enum KeyCode
	{
		None = 0, Escape = 27, A = 97, D = 100, S = 115, W = 119, Z = 122,
		UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
		LeftControl = 306, LeftAlt = 308, Mouse0 = 323, Mouse1 = 324
	}

	/// <summary>Keys held and pressed in this frame, and a click, as the host gives them.</summary>
	public static class Input
	{
		static readonly Dictionary<KeyCode, int> holds = new Dictionary<KeyCode, int> ();
		static HashSet<KeyCode> queued = new HashSet<KeyCode> (), held = new HashSet<KeyCode> (), down = new HashSet<KeyCode> ();
		static Vector2? queuedClick;
		internal static Vector2? click;

		internal static void Hold (KeyCode key, int frames)
		{
			holds[key] = frames;
			queued.Add (key);
		}

		/// <summary>A GUI button fires as the mouse is let go, so no button is held in that frame.</summary>
		internal static void Click (Vector2 point)
		{
			queuedClick = point;
		}

		internal static void BeginFrame ()
		{
			held = new HashSet<KeyCode> (holds.Keys);
			down = queued;
			queued = new HashSet<KeyCode> ();
			click = queuedClick;
			queuedClick = null;
		}

		internal static void EndFrame ()
		{
			foreach (var k in holds.Keys.ToList ())
				if (--holds[k] <= 0)
					holds.Remove (k);
			click = null;
		}

		static readonly Dictionary<string, KeyCode[]> buttons = new Dictionary<string, KeyCode[]> {
			{ "Fire1", new[] { KeyCode.Mouse0, KeyCode.LeftControl } },
			{ "Fire2", new[] { KeyCode.Mouse1, KeyCode.LeftAlt } },
		};

		static KeyCode[] Button (string name)
		{
			KeyCode[] keys;
			if (!buttons.TryGetValue (name, out keys))
				throw new ArgumentException ("Input Button " + name + " is not setup.");
			return keys;
		}

		public static bool GetKey (KeyCode key) { return held.Contains (key); }
		public static bool GetKeyDown (KeyCode key) { return down.Contains (key); }
		public static bool anyKey { get { return held.Count > 0; } }
		public static bool GetButton (string buttonName) { return Button (buttonName).Any (held.Contains); }
		public static bool GetButtonDown (string buttonName) { return Button (buttonName).Any (down.Contains); }

		/// <summary>Horizontal: A/D or the arrows; Vertical: W/S or the arrows.</summary>
		public static float GetAxis (string axisName)
		{
			if (axisName == "Horizontal")
				return (held.Contains (KeyCode.D) || held.Contains (KeyCode.RightArrow) ? 1f : 0f) - (held.Contains (KeyCode.A) || held.Contains (KeyCode.LeftArrow) ? 1f : 0f);
			if (axisName == "Vertical")
				return (held.Contains (KeyCode.W) || held.Contains (KeyCode.UpArrow) ? 1f : 0f) - (held.Contains (KeyCode.S) || held.Contains (KeyCode.DownArrow) ? 1f : 0f);
			throw new ArgumentException ("Input Axis " + axisName + " is not setup.");
		}
	}
}
