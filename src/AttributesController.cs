using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One unit (minion or hero): its state machine, side, lane, health and pool flag.
/// </summary>
public class AttributesController : MonoBehaviour
{
	public PlayMakerFSM behavior;
	public int minionSide;
	public int LaneNumber;
	public int laneWayPoint;
	public float hpCurrent;
	public float hpMax;
	public bool readyToSpawn;
	public GameObject target;
	public Renderer shadow;
	public HealthManager healthManager;
	public SkillController skillController;
	// Effects that debuffs attached to this unit; DebuffAll removes them.
	public List<GameObject> debuffs = new List<GameObject>();

	void Awake()
	{
		if (this.behavior == null)
			this.behavior = GetComponent<PlayMakerFSM>();
		if (this.healthManager == null)
			this.healthManager = GetComponent<HealthManager>();
		this.hpCurrent = this.hpMax;
	}

	void Start()
	{
		RefreshHpMax();
		// A pooled unit keeps its bar hidden until SpawnMinion shows it.
		if (this.readyToSpawn)
			this.healthManager.HideHealthBar();
		// behavior is set, so ColliderAttack can read it now.
		gameObject.SendMessage("StartMe", SendMessageOptions.DontRequireReceiver);
	}

	public void RefreshHpMax()
	{
		this.healthManager.StartHealth(this.hpMax);
		this.healthManager.SetHp(this.hpCurrent);
	}

	public void DebuffAll()
	{
		foreach (GameObject debuff in this.debuffs)
			Destroy(debuff);
		this.debuffs.Clear();
	}

	public void ChangeUI()
	{
		this.healthManager.SetHp(this.hpCurrent);
	}
}
