// Stand-in for the Unity engine: animation states, the camera, lights, renderers, and audio. In
// place of the sound device, each sound that would be heard prints "[audio] CLIP".
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AnimationClip : Object { }

	public class AnimationState
	{
		public string name;
		public WrapMode wrapMode;
		public float length = 1f;
		internal bool playing;
		internal float started;
	}

	/// <summary>Named states that the host adds; a state that is not looped ends after its length.</summary>
	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState> ();

		internal override void Cloned ()
		{
			states = states.ToDictionary (p => p.Key, p => new AnimationState { name = p.Value.name, wrapMode = p.Value.wrapMode, length = p.Value.length });
		}

		public AnimationState this[string name]
		{
			get { AnimationState s; return states.TryGetValue (name, out s) ? s : null; }
		}

		public void AddClip (AnimationClip clip, string newName) { states[newName] = new AnimationState { name = newName }; }

		public bool Play (string animation) { return Play (animation, PlayMode.StopSameLayer); }

		/// <summary>Stops the others; a state already playing goes on without rewinding, as in Unity.</summary>
		public bool Play (string animation, PlayMode mode)
		{
			AnimationState s = this[animation];
			if (s == null) {
				Debug.Log ("The animation state " + animation + " could not be played because it couldn't be found!");
				return false;
			}
			bool going = IsPlaying (animation);
			Stop ();
			s.playing = true;
			if (!going)
				s.started = Time.time;
			return true;
		}

		public void CrossFade (string animation) { Play (animation); }
		public void Stop () { foreach (var s in states.Values) s.playing = false; }
		public void Stop (string name) { AnimationState s = this[name]; if (s != null) s.playing = false; }

		public bool IsPlaying (string name)
		{
			AnimationState s = this[name];
			if (s == null || !s.playing)
				return false;
			return s.wrapMode == WrapMode.Loop || Time.time - s.started < s.length;
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60f;

		/// <summary>The first enabled camera tagged MainCamera.</summary>
		public static Camera main
		{
			get { return Host.objects.Where (g => g.tag == "MainCamera").SelectMany (g => g.components.OfType<Camera> ()).FirstOrDefault (c => c.Live); }
		}

		public Ray ViewportPointToRay (Vector3 position)
		{
			float t = (float)Math.Tan (fieldOfView * Mathf.Deg2Rad / 2f), aspect = Screen.width / (float)Screen.height;
			return new Ray (transform.position, transform.rotation * new Vector3 ((position.x * 2f - 1f) * t * aspect, (position.y * 2f - 1f) * t, 1f));
		}
	}

	public class Light : Behaviour { }

	public class Renderer : Component
	{
		public bool enabled = true;
	}

	public class AudioClip : Object
	{
		public float length;
	}

	public static class AudioListener
	{
		public static float volume = 1f;
	}

	/// <summary>A playOnAwake source prints its clip when it starts and "CLIP stops" when it is turned off.</summary>
	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1f, minDistance = 1f;
		public bool loop, playOnAwake = true;
		[NonSerialized] internal bool awake, playing;

		bool Heard { get { return Live && AudioListener.volume > 0; } }

		static void Sound (AudioClip clip, string what)
		{
			if (clip != null && AudioListener.volume > 0)
				Console.WriteLine ("[audio] " + clip.name + what);
		}

		public void Play () { if (Heard) Sound (clip, ""); }
		public void PlayOneShot (AudioClip clip, float volumeScale) { if (Heard) Sound (clip, ""); }
		public static void PlayClipAtPoint (AudioClip clip, Vector3 position) { Sound (clip, ""); }

		internal override void OnEnabledChanged () { Refresh (); }

		internal void Refresh ()
		{
			bool on = awake && playOnAwake && clip != null && Live;
			if (on == playing)
				return;
			playing = on;
			Sound (clip, on ? "" : " stops");
		}
	}
}
