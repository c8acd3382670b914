// Stand-in for the Unity engine: objects, game objects, components and behaviours, with Unity's
// null for destroyed objects, Instantiate as a deep copy and Destroy at the end of the frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		[NonSerialized] internal bool destroyed;
		[NonSerialized] string objectName;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		static bool Alive (Object o) { return !ReferenceEquals (o, null) && !o.destroyed; }

		public static implicit operator bool (Object o) { return Alive (o); }

		public static bool operator == (Object a, Object b)
		{
			if (ReferenceEquals (a, null) || ReferenceEquals (b, null))
				return !Alive (a) && !Alive (b);
			return ReferenceEquals (a, b);
		}

		public static bool operator != (Object a, Object b) { return !(a == b); }
		public override bool Equals (object o) { return o is Object ? this == (Object)o : o == null && !Alive (this); }
		public override int GetHashCode () { return base.GetHashCode (); }
		public override string ToString () { return Alive (this) ? name + " (" + GetType ().Name + ")" : "null"; }

		/// <summary>A deep copy of the object's GameObject with its children and components; references
		/// inside the copy point at the copy's own parts. Given a component, returns the copy's one.</summary>
		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			if (!Alive (original))
				throw new ArgumentException ("The Object you want to instantiate is null.");
			GameObject source = original is Component ? ((Component)original).gameObject : (GameObject)original;
			var map = new Dictionary<Object, Object> ();
			GameObject copy = CopyTree (source, null, map);
			copy.name = source.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			foreach (var pair in map)
				if (pair.Key is Component)
					CopyFields ((Component)pair.Key, (Component)pair.Value, map);
			foreach (var c in map.Values.OfType<Component> ())
				Host.Awaken (c);
			return map[original];
		}

		static GameObject CopyTree (GameObject source, Transform parent, Dictionary<Object, Object> map)
		{
			var copy = new GameObject (source.name);
			copy.tag = source.tag;
			copy.activeSelf_ = source.activeSelf_;
			map[source] = copy;
			map[source.transform] = copy.transform;
			if (parent != null)
				copy.transform.SetParentLocal (parent);
			copy.transform.localPosition = source.transform.localPosition;
			copy.transform.localRotation = source.transform.localRotation;
			foreach (var c in source.components.Skip (1))
				map[c] = copy.Attach ((Component)Activator.CreateInstance (c.GetType ()));
			foreach (var child in source.transform.children)
				CopyTree (child.gameObject, copy.transform, map);
			return copy;
		}

		/// <summary>Copies what Unity serializes: public or [SerializeField] fields of scripts, and the
		/// engine components' own state; object references are pointed at the copy's parts.</summary>
		static void CopyFields (Component from, Component to, Dictionary<Object, Object> map)
		{
			if (from is Transform)
				return;
			for (Type t = from.GetType (); t != typeof(Component); t = t.BaseType) {
				bool engine = t.Assembly == typeof(Object).Assembly;
				foreach (var f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (f.IsNotSerialized || !(engine || f.IsPublic || f.IsDefined (typeof(SerializeField), false)))
						continue;
					f.SetValue (to, Remap (f.GetValue (from), map));
				}
			}
			to.Cloned ();
		}

		static object Remap (object value, Dictionary<Object, Object> map)
		{
			var o = value as Object;
			if (!ReferenceEquals (o, null))
				return map.ContainsKey (o) ? map[o] : o;
			var array = value as Array;
			if (array != null && typeof(Object).IsAssignableFrom (array.GetType ().GetElementType ())) {
				var copy = (Array)array.Clone ();
				for (int i = 0; i < copy.Length; i++)
					copy.SetValue (Remap (copy.GetValue (i), map), i);
				return copy;
			}
			return value;
		}

		public static void Destroy (Object obj) { Destroy (obj, 0f); }

		/// <summary>At the end of this frame, or after t seconds; null or a destroyed object is left be.</summary>
		public static void Destroy (Object obj, float t)
		{
			if (Alive (obj))
				Host.ScheduleDestroy (obj, t);
		}
	}

	public sealed class GameObject : Object
	{
		[NonSerialized] internal readonly List<Component> components = new List<Component> ();
		[NonSerialized] internal bool activeSelf_ = true;
		[NonSerialized] internal bool prefab;
		public string tag = "Untagged";

		public GameObject (string name)
		{
			this.name = name;
			Attach (new Transform ());
			Host.objects.Add (this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return activeSelf_; } }
		public bool activeInHierarchy
		{
			get { return !destroyed && activeSelf_ && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}
		/// <summary>In the scene: not destroyed and not part of a prefab.</summary>
		internal bool InScene { get { return !destroyed && !transform.root.gameObject.prefab; } }

		public void SetActive (bool value)
		{
			bool was = activeInHierarchy;
			activeSelf_ = value;
			if (was != activeInHierarchy)
				foreach (var s in GetComponentsInChildren<AudioSource> ())
					s.Refresh ();
		}

		internal Component Attach (Component c)
		{
			c.owner = this;
			components.Add (c);
			return c;
		}

		public T AddComponent<T> () where T : Component { return (T)AddComponent (typeof(T)); }

		public Component AddComponent (Type type)
		{
			var c = Attach ((Component)Activator.CreateInstance (type));
			foreach (RequireComponent r in type.GetCustomAttributes (typeof(RequireComponent), true))
				if (GetComponent (r.m_Type0) == null)
					AddComponent (r.m_Type0);
			Host.Awaken (c);
			return c;
		}

		public Component GetComponent (Type type)
		{
			return components.FirstOrDefault (c => !c.destroyed && type.IsInstanceOfType (c));
		}

		public T GetComponent<T> () where T : Component { return (T)GetComponent (typeof(T)); }

		internal IEnumerable<T> GetComponentsInChildren<T> () where T : Component
		{
			return components.OfType<T> ().Where (c => !c.destroyed).Concat (transform.children.SelectMany (t => t.gameObject.GetComponentsInChildren<T> ()));
		}

		public Rigidbody rigidbody { get { return GetComponent<Rigidbody> (); } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }

		static IEnumerable<GameObject> Active { get { return Host.objects.Where (g => g.InScene && g.activeInHierarchy).ToList (); } }

		/// <summary>By name, among the scene's active objects.</summary>
		public static GameObject Find (string name) { return Active.FirstOrDefault (g => g.name == name); }
		/// <summary>
		/// A tag that is not defined gives null here, and an empty array in FindGameObjectsWithTag,
		/// unlike Unity, where both throw.
		/// </summary>
		public static GameObject FindWithTag (string tag) { return Active.FirstOrDefault (g => g.tag == tag); }
		public static GameObject[] FindGameObjectsWithTag (string tag) { return Active.Where (g => g.tag == tag).ToArray (); }
	}

	public class Component : Object
	{
		[NonSerialized] internal GameObject owner;
		public GameObject gameObject { get { return owner; } }
		public Transform transform { get { return owner.transform; } }
		public override string name { get { return owner.name; } set { owner.name = value; } }
		public string tag { get { return owner.tag; } set { owner.tag = value; } }
		public Component GetComponent (Type type) { return owner.GetComponent (type); }
		public T GetComponent<T> () where T : Component { return owner.GetComponent<T> (); }
		public Rigidbody rigidbody { get { return owner.rigidbody; } }
		public Renderer renderer { get { return owner.renderer; } }
		public Animation animation { get { return owner.animation; } }
		public AudioSource audio { get { return owner.audio; } }
		/// <summary>Called on a copy made by Instantiate once its fields are set.</summary>
		internal virtual void Cloned () { }
	}

	public class Behaviour : Component
	{
		[SerializeField] bool enabledSelf = true;
		public bool enabled
		{
			get { return enabledSelf; }
			set
			{
				if (enabledSelf == value)
					return;
				enabledSelf = value;
				OnEnabledChanged ();
			}
		}
		internal virtual void OnEnabledChanged () { }
		/// <summary>Enabled on an object active in the scene.</summary>
		internal bool Live { get { return enabledSelf && !destroyed && owner.InScene && owner.activeInHierarchy; } }
	}

	public class MonoBehaviour : Behaviour
	{
		internal class Pending
		{
			public string method;
			public float due, repeat;
		}

		internal class Routine
		{
			public IEnumerator steps;
			public float due;
		}

		[NonSerialized] internal bool awoken, started;
		[NonSerialized] internal readonly List<Pending> invokes = new List<Pending> ();
		[NonSerialized] internal readonly List<Routine> routines = new List<Routine> ();

		public static void print (object message) { Debug.Log (message); }

		public void Invoke (string methodName, float time) { InvokeRepeating (methodName, time, -1f); }

		/// <summary>A method the class does not have is logged and not scheduled, as in Unity.</summary>
		public void InvokeRepeating (string methodName, float time, float repeatRate)
		{
			if (Host.Method (GetType (), methodName) == null) {
				Debug.LogError ("Trying to Invoke method: " + GetType ().Name + "." + methodName + " couldn't be called.");
				return;
			}
			invokes.Add (new Pending { method = methodName, due = Time.time + time, repeat = repeatRate });
		}

		public void CancelInvoke (string methodName) { invokes.RemoveAll (p => p.method == methodName); }

		/// <summary>Runs to the first yield now; the rest follows on game time.</summary>
		public Coroutine StartCoroutine (IEnumerator routine)
		{
			var r = new Routine { steps = routine };
			routines.Add (r);
			Host.Step (this, r);
			return new Coroutine ();
		}
	}

	public sealed class Coroutine { }

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds (float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage (AttributeTargets.Field)]
	public sealed class SerializeField : Attribute { }

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		/// <summary>
		/// Unity's RequireComponent also takes two or three types; this stub keeps one, so
		/// AddComponent adds at most one required type per attribute.
		/// </summary>
		public Type m_Type0;
		public RequireComponent (Type requiredComponent) { m_Type0 = requiredComponent; }
	}

	public enum Space { World, Self }
	public enum WrapMode { Default = 0, Once = 1, Loop = 2 }
	public enum PlayMode { StopSameLayer = 0, StopAll = 4 }
	public enum RuntimePlatform { WindowsEditor = 7, LinuxPlayer = 13 }
	public enum AndroidActivityIndicatorStyle { Large = 0, InversedSmall = 3 }
	public enum RigidbodyConstraints { None = 0, FreezeAll = 126 }
}
