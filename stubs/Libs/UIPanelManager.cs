// Stand-in for the EZ GUI panel manager and panels (UIPanelManager, UIPanel): the manager's child panels, one of them current; panels are not deactivated.
using UnityEngine;

public class UIPanelManager : MonoBehaviour
{
	public UIPanel initialPanel;
	private UIPanel current;

	public UIPanel CurrentPanel
	{
		get { return this.current; }
	}

	private void Start()
	{
		if (this.initialPanel != null && this.current == null)
		{
			this.BringIn(this.initialPanel);
		}
	}

	// A panel is a direct child carrying a UIPanel.
	public UIPanel FindPanel(string panelName)
	{
		for (int i = 0; i < this.transform.childCount; i++)
		{
			UIPanel p = this.transform.GetChild(i).GetComponent<UIPanel>();
			if (p != null && p.name == panelName)
			{
				return p;
			}
		}
		return null;
	}

	public void BringIn(string panelName)
	{
		UIPanel p = this.FindPanel(panelName);
		if (p == null)
		{
			Debug.LogWarning("UIPanelManager " + this.name + ": no panel named " + panelName);
			return;
		}
		this.BringIn(p);
	}

	public void BringIn(UIPanel panel)
	{
		this.current = panel;
		Debug.Log("Panel: " + panel.name);
	}

	public void BringInImmediate(string panelName)
	{
		this.BringIn(panelName);
	}

	public void Dismiss()
	{
		if (this.current != null)
		{
			Debug.Log("Panel dismissed: " + this.current.name);
		}
		this.current = null;
	}

	public void DismissImmediate()
	{
		this.Dismiss();
	}
}

public class UIPanel : MonoBehaviour
{
}
