using System;
using UnityEngine;

/// <summary>
/// On the item scroll list: receives PurchasedItemPack(index) after a pack purchase (0 attacker,
/// 1 healer, 2 leader regalia) and grants the pack's items.
/// </summary>
public class ItemPackReceiver : MonoBehaviour
{
	[Serializable]
	public class Pack
	{
		public Skill[] items;
		public int[] quantities;
	}

	// Attacker: damage items; healer: healing items; leader regalia: the passive items.
	public Pack attackerPack;
	public Pack healerPack;
	public Pack leaderRegaliaPack;

	private void PurchasedItemPack(int index)
	{
		Pack pack = index == 0 ? this.attackerPack : (index == 1 ? this.healerPack : this.leaderRegaliaPack);
		SetUpMatch setUpMatch = GameObject.Find("SetUpMatchManager").GetComponent<SetUpMatch>();

		for (int i = 0; i < pack.items.Length; i++)
		{
			setUpMatch.BuyItemPack(pack.items[i], pack.quantities[i]);
		}
	}
}
