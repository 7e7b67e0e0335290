/*
 * Lets a unit start an attack through its PlayMaker state machine when it touches the other side.
 * StartMe reads the machine and its Opponent variable and picks the enemy layers, and it must run
 * before any collision reaches OnCollisionStay.
 */
using UnityEngine;
using HutongGames.PlayMaker;

public class ColliderAttack : MonoBehaviour
{
	int unitLayer;
	int structureLayer;

	PlayMakerFSM behavior;
	
	FsmGameObject fsmOpponent;

	string opponent = "Opponent";
	string onAttackRange = "OnAttackRange";
	
	void StartMe()
	{		
		behavior = transform.GetComponent<AttributesController>().behavior;

		fsmOpponent = behavior.FsmVariables.GetFsmGameObject(opponent);
		
		int redSideLayer = LayerMask.NameToLayer("RedSide");
		int redStructureLayer = LayerMask.NameToLayer("RedStructures");
		
		int blueSideLayer = LayerMask.NameToLayer("BlueSide");
		int blueStructureLayer = LayerMask.NameToLayer("BlueStructures");

		// On neither side layer, both target layers stay at 0.
		if(gameObject.layer == redSideLayer)
		{
			unitLayer = blueSideLayer;
			structureLayer = blueStructureLayer;
		}
		else if(gameObject.layer == blueSideLayer)
		{
			unitLayer = redSideLayer;
			structureLayer = redStructureLayer;
		}
	}
	
	private int otherLayer;	
	void OnCollisionStay(Collision other)
	{
		if(!enabled)
			return;

		otherLayer = other.gameObject.layer;
	
		if(otherLayer == unitLayer || otherLayer == structureLayer)
		{
			// Opponent is set before the event fires, and both repeat on every physics step the
			// contact lasts.
			fsmOpponent.Value = other.gameObject;
			
			behavior.Fsm.Event(onAttackRange);
		}
	}
}
