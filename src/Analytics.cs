using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Collects an event's parameters and hands them to the analytics service. A key added again
/// replaces its value; the data stays until ClearData.
/// </summary>
public class Analytics : MonoBehaviour
{
	private Dictionary<string, string> data = new Dictionary<string, string>();

	public void ClearData()
	{
		this.data.Clear();
	}

	public void AddData(string key, string value)
	{
		this.data[key] = value;
	}

	public void SendData(string eventName)
	{
		AnalyticsService.LogEvent(eventName, new Dictionary<string, string>(this.data));
	}
}
