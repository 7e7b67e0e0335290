// Stand-in for the analytics service that the game's Analytics hands its events to: logs them.
using System.Collections.Generic;
using UnityEngine;

public static class AnalyticsService
{
	public static void LogEvent(string name, Dictionary<string, string> data)
	{
		List<string> pairs = new List<string>();
		if (data != null)
		{
			foreach (KeyValuePair<string, string> kv in data)
			{
				pairs.Add(kv.Key + "=" + kv.Value);
			}
		}
		Debug.Log("Analytics: " + name + " {" + string.Join(", ", pairs) + "}");
	}
}
