// Stand-in for the EZ GUI buttons (UIButton, UIBtnChangePanel): a tap from the host calls methodToInvoke on scriptWithMethodToInvoke.
using System;
using System.Reflection;
using UnityEngine;

public class UIButton : SpriteRoot
{
	public enum CONTROL_STATE { NORMAL, DISABLED }

	public string text = "";
	public MonoBehaviour scriptWithMethodToInvoke;
	public string methodToInvoke = "";
	private CONTROL_STATE state = CONTROL_STATE.NORMAL;

	public string Text
	{
		get { return this.text; }
		set { this.text = value; }
	}

	public CONTROL_STATE controlState
	{
		get { return this.state; }
	}

	public void SetControlState(CONTROL_STATE s)
	{
		this.state = s;
	}

	// Host: a tap on the button. A disabled button ignores it.
	public virtual void Tap()
	{
		if (this.state == CONTROL_STATE.DISABLED)
		{
			return;
		}
		Debug.Log("Tap: " + this.name);
		if (this.scriptWithMethodToInvoke != null && !string.IsNullOrEmpty(this.methodToInvoke))
		{
			CallMethod(this.scriptWithMethodToInvoke, this.methodToInvoke);
		}
	}

	// Calls a parameterless method by name (private ones too), as the engine's Invoke does.
	private static void CallMethod(MonoBehaviour target, string method)
	{
		for (Type t = target.GetType(); t != null; t = t.BaseType)
		{
			MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
			if (m != null)
			{
				try
				{
					m.Invoke(target, null);
				}
				catch (TargetInvocationException e)
				{
					Debug.LogError(e.InnerException.ToString());
				}
				return;
			}
		}
		Debug.LogError("Trying to Invoke method: " + target.GetType().Name + "." + method + " couldn't be called.");
	}
}

public class UIBtnChangePanel : UIButton
{
	public string panel = "";
	public UIPanelManager panelManager;

	// Brings its panel in on its manager (the set one, else the nearest parent manager holding that panel).
	public override void Tap()
	{
		if (this.controlState == CONTROL_STATE.DISABLED)
		{
			return;
		}
		UIPanelManager manager = this.panelManager;
		for (Transform t = this.transform.parent; manager == null && t != null; t = t.parent)
		{
			UIPanelManager m = t.GetComponent<UIPanelManager>();
			if (m != null && m.FindPanel(this.panel) != null)
			{
				manager = m;
			}
		}
		if (manager != null)
		{
			manager.BringIn(this.panel);
		}
		base.Tap();
	}
}
