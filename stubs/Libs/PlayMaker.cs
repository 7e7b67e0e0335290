// Stand-in for the PlayMaker state machine component and its variables (PlayMakerFSM, Fsm, FsmVariables, Fsm*): the graphs are authored data, so it records the events it receives and keeps the variables' values by name.
using System;
using System.Collections.Generic;
using HutongGames.PlayMaker;
using UnityEngine;

public class PlayMakerFSM : MonoBehaviour
{
	[SerializeField]
	private Fsm fsm;

	// A copy made by Instantiate gets its own machine with the same variable values.
	public Fsm Fsm
	{
		get
		{
			if (this.fsm == null)
			{
				this.fsm = new Fsm();
			}
			if (!ReferenceEquals(this.fsm.Owner, this))
			{
				if ((object)this.fsm.Owner != null)
				{
					this.fsm = this.fsm.Copy();
				}
				this.fsm.Owner = this;
			}
			return this.fsm;
		}
	}

	public FsmVariables FsmVariables
	{
		get { return this.Fsm.Variables; }
	}

	// Tests: the events received, in order.
	public List<string> Events
	{
		get { return this.Fsm.Events; }
	}
}

namespace HutongGames.PlayMaker
{
	[Serializable]
	public class Fsm
	{
		public PlayMakerFSM Owner;
		public FsmVariables Variables = new FsmVariables();
		public List<string> Events = new List<string>();

		public void Event(string eventName)
		{
			this.Events.Add(eventName);
			Debug.Log("FSM " + (this.Owner != null ? this.Owner.name : "") + ": " + eventName);
		}

		internal Fsm Copy()
		{
			Fsm copy = new Fsm();
			copy.Variables = this.Variables.Copy();
			copy.Events = new List<string>(this.Events);
			return copy;
		}
	}

	[Serializable]
	public class FsmVariables
	{
		private Dictionary<string, NamedVariable> variables = new Dictionary<string, NamedVariable>();

		public FsmGameObject GetFsmGameObject(string name)
		{
			return this.Get<FsmGameObject>(name);
		}

		// A variable the graph would hold is made on first use.
		private T Get<T>(string name) where T : NamedVariable, new()
		{
			NamedVariable v;
			if (!this.variables.TryGetValue(name, out v))
			{
				v = new T();
				v.Name = name;
				this.variables[name] = v;
			}
			return (T)v;
		}

		internal FsmVariables Copy()
		{
			FsmVariables copy = new FsmVariables();
			foreach (KeyValuePair<string, NamedVariable> kv in this.variables)
			{
				copy.variables[kv.Key] = kv.Value.Copy();
			}
			return copy;
		}
	}

	[Serializable]
	public abstract class NamedVariable
	{
		public string Name;

		internal NamedVariable Copy()
		{
			return (NamedVariable)this.MemberwiseClone();
		}
	}

	[Serializable]
	public class FsmGameObject : NamedVariable
	{
		public GameObject Value;
	}
}
