// Stand-in for the Unity engine's Component, Behaviour and MonoBehaviour (Invoke, coroutines, messages).
using System;
using System.Collections;

namespace UnityEngine
{
	public class Component : Object
	{
		internal GameObject owner;
		internal bool awoken;
		internal bool started;

		public GameObject gameObject { get { return this.owner; } }
		public Transform transform { get { return this.owner.transform; } }
		public Renderer renderer { get { return this.owner.renderer; } }
		public Rigidbody rigidbody { get { return this.owner.rigidbody; } }

		public override string name
		{
			get { return this.owner.name; }
			set { this.owner.name = value; }
		}

		public T GetComponent<T>()
		{
			return this.owner.GetComponent<T>();
		}

		public T GetComponentInChildren<T>()
		{
			return this.owner.GetComponentInChildren<T>();
		}

		public T[] GetComponentsInChildren<T>()
		{
			return this.owner.GetComponentsInChildren<T>(false);
		}

		public void SendMessage(string methodName, object value)
		{
			this.owner.SendMessage(methodName, value);
		}

		public void SendMessage(string methodName, SendMessageOptions options)
		{
			this.owner.SendMessage(methodName, options);
		}

		public void SendMessageUpwards(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			this.owner.SendMessageUpwards(methodName, value, options);
		}

	}

	public class Behaviour : Component
	{
		private bool isEnabled = true;

		public bool enabled
		{
			get { return this.isEnabled; }
			set
			{
				if (this.isEnabled == value)
				{
					return;
				}
				this.isEnabled = value;
				if (this.awoken && !this.destroyed && this.owner.activeInHierarchy)
				{
					Engine.Call(this, value ? "OnEnable" : "OnDisable");
				}
			}
		}
	}

	/// <summary>
	/// Only Invoke, StartCoroutine and print are given; Unity's CancelInvoke, InvokeRepeating and
	/// StopCoroutine are absent, so nothing started here can be cancelled through this class.
	/// </summary>
	public class MonoBehaviour : Behaviour
	{
		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.PendingInvoke { target = this, method = methodName, due = Engine.now + time });
		}

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			return Engine.StartCoroutine(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	// A running coroutine, stepped by the frame loop.
	public sealed class Coroutine
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal int lastFrame;
		internal bool done;
	}
}
