// Stand-in for the Unity engine's GameObject: components, activation, tags/layers, messages and Find.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool keepOnLoad;
		private bool active = true;
		private Transform myTransform;

		public GameObject(string name)
		{
			this.name = name;
			this.myTransform = new Transform();
			this.myTransform.owner = this;
			this.components.Add(this.myTransform);
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Any string is accepted as a tag here, unlike Unity, which throws when the tag is not
		/// defined in the project.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		/// <summary>
		/// Any int is accepted here, unlike Unity, which only takes layers 0 to 31.
		/// </summary>
		public int layer { get; set; }
		public Transform transform { get { return this.myTransform; } }
		public Renderer renderer { get { return this.GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return this.GetComponent<Rigidbody>(); } }
		public bool activeSelf { get { return this.active; } }

		public bool activeInHierarchy
		{
			get
			{
				for (Transform t = this.myTransform; t != null; t = t.parentTransform)
				{
					if (!t.owner.active)
					{
						return false;
					}
				}
				return true;
			}
		}

		public void SetActive(bool value)
		{
			if (this.active == value)
			{
				return;
			}
			if (Engine.building)
			{
				this.active = value;
				return;
			}
			List<GameObject> before = Engine.ActiveSubtree(this);
			this.active = value;
			Engine.ApplyActivation(this, before);
		}

		internal void SetActiveSilently(bool value)
		{
			this.active = value;
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)this.AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component c = (Component)Activator.CreateInstance(componentType, true);
			c.owner = this;
			this.components.Add(c);
			if (this.activeInHierarchy && !Engine.building)
			{
				Engine.Activate(c);
			}
			return c;
		}

		public T GetComponent<T>()
		{
			return (T)(object)this.GetComponent(typeof(T));
		}

		public Component GetComponent(Type type)
		{
			foreach (Component c in this.components)
			{
				if (!c.destroyed && type.IsInstanceOfType(c))
				{
					return c;
				}
			}
			return null;
		}

		public T GetComponentInChildren<T>()
		{
			return this.myTransform.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			return this.myTransform.GetComponentsInChildren<T>(includeInactive);
		}

		public void SendMessage(string methodName)
		{
			Engine.SendMessage(this, methodName, null, false, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, object value)
		{
			Engine.SendMessage(this, methodName, value, true, SendMessageOptions.RequireReceiver);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			Engine.SendMessage(this, methodName, null, false, options);
		}

		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			Engine.SendMessage(this, methodName, value, true, options);
		}

		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool found = false;
			for (Transform t = this.myTransform; t != null; t = t.parentTransform)
			{
				found |= Engine.SendMessage(t.owner, methodName, value, value != null, SendMessageOptions.DontRequireReceiver);
			}
			if (!found && options == SendMessageOptions.RequireReceiver)
			{
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
			}
		}

		// A name, or a "a/b/c" path matched from the end; a leading "/" anchors at a root. Active objects only.
		public static GameObject Find(string name)
		{
			bool rooted = name.StartsWith("/");
			string[] parts = name.Trim('/').Split('/');
			foreach (GameObject go in Engine.objects)
			{
				if (go.destroyed || go.name != parts[parts.Length - 1] || !go.activeInHierarchy)
				{
					continue;
				}
				Transform t = go.transform;
				int i = parts.Length - 1;
				while (i > 0 && t.parentTransform != null && t.parentTransform.owner.name == parts[i - 1])
				{
					t = t.parentTransform;
					i--;
				}
				if (i == 0 && (!rooted || t.parentTransform == null))
				{
					return go;
				}
			}
			return null;
		}

		/// <summary>
		/// Any tag string is searched, and an undefined one gives an empty array, unlike Unity,
		/// which throws for a tag not defined in the project.
		/// </summary>
		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			List<GameObject> found = new List<GameObject>();
			foreach (GameObject go in Engine.objects)
			{
				if (!go.destroyed && go.tag == tag && go.activeInHierarchy)
				{
					found.Add(go);
				}
			}
			return found.ToArray();
		}

	}
}
