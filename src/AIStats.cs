using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// The match's units in each lane and the enemy (red) losses so far.
/// </summary>
public class AIStats : MonoBehaviour
{
	public List<AttributesController> redMinionsInLaneA = new List<AttributesController>();
	public List<AttributesController> redMinionsInLaneB = new List<AttributesController>();
	public List<AttributesController> blueMinionsInLaneA = new List<AttributesController>();
	public List<AttributesController> blueMinionsInLaneB = new List<AttributesController>();

	// Raised by whatever kills a red unit.
	public int deadRedMinions;
	public int deadRedTowers;
	public int deadRedHeroes;

	public int GetMatchDeadRedMinion()
	{
		return this.deadRedMinions;
	}

	public int GetMatchDeadRedTower()
	{
		return this.deadRedTowers;
	}

	public int GetMatchDeadRedHero()
	{
		return this.deadRedHeroes;
	}
}
