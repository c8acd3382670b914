// Stand-in for the Unity engine: the transform hierarchy. Children follow their parent; scale is
// always one.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>
	/// World position and rotation are computed on each read by walking up through parentT, and
	/// their setters convert back into local values with the parent's inverse rotation;
	/// SetParentLocal keeps the children lists in step, and Find searches those lists one path
	/// segment at a time.
	/// </summary>
	public sealed class Transform : Component
	{
		internal Transform parentT;
		internal readonly List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;

		/// <summary>Setting the parent keeps the world position and rotation, as in Unity.</summary>
		public Transform parent
		{
			get { return parentT; }
			set
			{
				Vector3 p = position;
				Quaternion r = rotation;
				SetParentLocal (value);
				position = p;
				rotation = r;
			}
		}

		internal void SetParentLocal (Transform value)
		{
			if (parentT != null)
				parentT.children.Remove (this);
			parentT = value;
			if (value != null)
				value.children.Add (this);
		}

		public Transform root { get { return parentT == null ? this : parentT.root; } }

		public Vector3 position
		{
			get { return parentT == null ? localPosition : parentT.position + parentT.rotation * localPosition; }
			set { localPosition = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * (value - parentT.position); }
		}

		public Quaternion rotation
		{
			get { return parentT == null ? localRotation : parentT.rotation * localRotation; }
			set
			{
				float m = (float)System.Math.Sqrt (value.x * value.x + value.y * value.y + value.z * value.z + value.w * value.w);
				value = new Quaternion (value.x / m, value.y / m, value.z / m, value.w / m);
				localRotation = parentT == null ? value : Quaternion.Inverse (parentT.rotation) * value;
			}
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler (value); }
		}

		public Vector3 forward { get { return rotation * Vector3.forward; } }
		public Vector3 right { get { return rotation * Vector3.right; } }
		public Vector3 TransformDirection (Vector3 direction) { return rotation * direction; }
		public Vector3 TransformDirection (float x, float y, float z) { return rotation * new Vector3 (x, y, z); }
		public void LookAt (Transform target) { LookAt (target.position); }
		public void LookAt (Vector3 point) { rotation = Quaternion.LookRotation (point - position); }

		public void Rotate (Vector3 axis, float angle, Space relativeTo)
		{
			Quaternion q = Quaternion.AngleAxis (angle, axis);
			rotation = relativeTo == Space.World ? q * rotation : rotation * q;
		}

		/// <summary>A child by path ("a/b/c"), inactive ones included.</summary>
		public Transform Find (string name)
		{
			Transform t = this;
			foreach (string part in name.Split ('/')) {
				t = t.children.Find (c => c.name == part);
				if (t == null)
					return null;
			}
			return t;
		}
	}
}
