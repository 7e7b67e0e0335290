using UnityEngine;
using System;

/// <summary>
/// What a confirmation pop-up asks and what confirming does: runs the action, or sends the method
/// to the target.
/// </summary>
public class ConfirmationAction
{
	public string title;
	public string message;

	private Action action;
	private GameObject target;
	private string method;

	public ConfirmationAction(string title, string message, Action action)
	{
		this.title = title;
		this.message = message;
		this.action = action;
	}

	public ConfirmationAction(GameObject target, string method, string title, string message)
	{
		this.target = target;
		this.method = method;
		this.title = title;
		this.message = message;
	}

	public void Confirm()
	{
		if (this.action != null)
			this.action();
		else
			this.target.SendMessage(this.method);
	}
}
