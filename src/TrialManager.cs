using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The heroes whose trial ended: SetUpMatch names them in one message, then clears both.
/// </summary>
public class TrialManager : MonoBehaviour
{
	public int heroesFinishedTrial;
	public List<string> tempHeroes = new List<string>();
}
