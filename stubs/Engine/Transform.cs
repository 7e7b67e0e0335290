// Stand-in for the Unity engine's Transform: a plain parent/child offset model (world = parent world + local; no parent scale or rotation).
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class Transform : Component
	{
		internal Transform parentTransform;
		internal readonly List<Transform> children = new List<Transform>();

		public Vector3 localPosition { get; set; }
		public Vector3 localScale { get; set; } = Vector3.one;
		public Vector3 localEulerAngles { get; set; }

		public Vector3 position
		{
			get { return this.parentTransform == null ? this.localPosition : this.parentTransform.position + this.localPosition; }
			set { this.localPosition = this.parentTransform == null ? value : value - this.parentTransform.position; }
		}

		/// <summary>
		/// The angles are added without wrapping, so they can leave the 0 to 360 range that Unity's
		/// eulerAngles getter keeps them in.
		/// </summary>
		public Vector3 eulerAngles
		{
			get { return this.parentTransform == null ? this.localEulerAngles : this.parentTransform.eulerAngles + this.localEulerAngles; }
			set { this.localEulerAngles = this.parentTransform == null ? value : value - this.parentTransform.eulerAngles; }
		}

		public Transform root
		{
			get
			{
				Transform t = this;
				while (t.parentTransform != null)
				{
					t = t.parentTransform;
				}
				return t;
			}
		}

		public int childCount { get { return this.children.Count; } }

		// Keeps the world position.
		public Transform parent
		{
			get { return this.parentTransform; }
			set
			{
				if (this.parentTransform == value)
				{
					return;
				}
				Vector3 world = this.position;
				Vector3 worldEuler = this.eulerAngles;
				List<GameObject> before = Engine.ActiveSubtree(this.owner);
				if (this.parentTransform != null)
				{
					this.parentTransform.children.Remove(this);
				}
				this.parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
				this.position = world;
				this.eulerAngles = worldEuler;
				if (!Engine.building)
				{
					Engine.ApplyActivation(this.owner, before);
				}
			}
		}

		public Transform GetChild(int index)
		{
			return this.children[index];
		}

		// Path of child names ("a/b"); inactive children are found too.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
			{
				Transform next = null;
				foreach (Transform c in t.children)
				{
					if (c.owner.name == part)
					{
						next = c;
						break;
					}
				}
				if (next == null)
				{
					return null;
				}
				t = next;
			}
			return t;
		}

		public Transform FindChild(string name)
		{
			return this.Find(name);
		}

		/// <summary>
		/// Adds the angles to localEulerAngles, while Unity applies a true rotation in local space;
		/// the two differ when more than one axis turns.
		/// </summary>
		public void Rotate(Vector3 eulerAngles)
		{
			this.localEulerAngles += eulerAngles;
		}

		// Self first, depth first; inactive objects are skipped (with their children) unless asked for.
		internal void Collect<T>(List<T> found, bool includeInactive, bool firstOnly)
		{
			if (!includeInactive && !this.owner.activeInHierarchy)
			{
				return;
			}
			foreach (Component c in this.owner.components)
			{
				if (!c.destroyed && c is T)
				{
					found.Add((T)(object)c);
					if (firstOnly)
					{
						return;
					}
				}
			}
			foreach (Transform child in this.children)
			{
				child.Collect(found, includeInactive, firstOnly);
				if (firstOnly && found.Count > 0)
				{
					return;
				}
			}
		}

		public new T GetComponentInChildren<T>()
		{
			List<T> found = new List<T>();
			this.Collect(found, false, true);
			return found.Count > 0 ? found[0] : default(T);
		}

		public new T[] GetComponentsInChildren<T>()
		{
			return this.GetComponentsInChildren<T>(false);
		}

		public new T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			List<T> found = new List<T>();
			this.Collect(found, includeInactive, false);
			return found.ToArray();
		}
	}
}
