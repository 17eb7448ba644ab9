// Engine stand-in: replaces Unity 4's Transform. World position is the parent's position plus the
// parent's rotation applied to the local position; scale is not inherited.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = Vector3.one;

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + parent.rotation * localPosition; }
			set { localPosition = parent == null ? value : Quaternion.Inverse (parent.rotation) * (value - parent.position); }
		}

		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		/// <summary>Setting the parent keeps the world position and rotation.</summary>
		public Transform parent
		{
			get { return parentTransform; }
			set {
				Vector3 p = position;
				Quaternion r = rotation;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = p;
				rotation = r;
			}
		}

		public Vector3 forward
		{
			get { return rotation * Vector3.forward; }
			set {
				if (value.magnitude > 1e-6f)
					rotation = Quaternion.LookRotation (value);
			}
		}

		/// <summary>A direct child by name, active or not.</summary>
		public Transform FindChild (string name) { return children.Find (c => c.name == name); }

		public void Translate (Vector3 translation) { position += rotation * translation; }
		public void Rotate (Vector3 eulerAngles) { localRotation = localRotation * Quaternion.Euler (eulerAngles); }
		public void LookAt (Transform target) { forward = target.position - position; }

		internal override Component CopyFor (GameObject go)
		{
			var t = (Transform)base.CopyFor (go);
			t.children = new List<Transform> ();
			t.parentTransform = null;
			return t;
		}

		internal void SetParentLocal (Transform p)
		{
			parentTransform = p;
			p.children.Add (this);
		}
	}
}
