/*
 * Spawns two teams of minions into two lanes in waves, driven from Update on every second frame.
 * Start gathers every tagged minion and fills the per-side, per-lane slot arrays that Awake sizes.
 * A timer pass, TimerToSpawn, walks the minion list one entry per run and counts ready minions per
 * side. When both sides reach maxMinions, it resets the counters and sets canSpawn. Update then
 * feeds one minion per run to PopulaMinion. PopulaMinion picks a lane and slot from the running
 * per-side count and hands off to Spawn, until 2*maxMinions have spawned or the list ends.
 */
using UnityEngine;

public class SpawnMinion : MonoBehaviour {

	private const string LANE_A = "Lanes/LaneA";
	private const string LANE_B = "Lanes/LaneB";
	private const string SPAWN_POINTS_LANE_BLUE_A = "SpawnPoints/LaneBlueA";
	private const string SPAWN_POINTS_LANE_BLUE_B = "SpawnPoints/LaneBlueB";
	private const string SPAWN_POINTS_LANE_RED_A = "SpawnPoints/LaneRedA";
	private const string SPAWN_POINTS_LANE_RED_B = "SpawnPoints/LaneRedB";
	private const string TAG_MINION = "Minion";
	
	public Transform[] laneA_Red;
	public Transform[] laneA_Blue;
	public Transform[] laneB_Red;
	public Transform[] laneB_Blue;
	private GameObject laneA;
	private GameObject laneB;
	/// <summary>
	/// Per-side count of minions placed in the current wave. PopulaMinion turns it into a lane and
	/// slot index, and TimerToSpawn zeroes it when a counting pass finishes.
	/// </summary>
	private int totalRedReady = 0;
	private int totalBlueReady = 0;
	public AttributesController[] totalMinions;
	/// <summary>
	/// Index into totalMinions for the spawn loop in Update.
	/// </summary>
	private int cont = 0;
	public bool canSpawn;
	public bool canTimerSpawn = false;
	public float timerToSpawn;
	/// <summary>
	/// Cursor and per-side ready counts of the timer pass; each count is capped at maxMinions.
	/// </summary>
	public int contMinions = 0;
	public int redMinionsReady = 0;
	public int blueMinionsReady = 0;
	public int maxMinions = 10;

	private PlayMakerFSM fsm;
	/// <summary>
	/// Flipped every frame, so the body of Update runs only on every second frame.
	/// </summary>
	private bool doTriggerStay = false;
	private AIStats aiStats;
	private int redSideLayer;
	private int blueSideLayer;
	private int totalSpawns;

	private Vector3 spawnPointRedLaneA;
	private Vector3 spawnPointRedLaneB;
	private Vector3 spawnPointBlueLaneA;
	private Vector3 spawnPointBlueLaneB;

	private bool enableSpawn = true;

	void Awake(){
		blueSideLayer = LayerMask.NameToLayer("BlueSide");
		redSideLayer = LayerMask.NameToLayer("RedSide");
		// Odd values round up, for lane two, which takes the larger half: 9 gives 5 slots per lane
		// and side.
		int length = Mathf.CeilToInt(maxMinions / 2f);
		
		laneA_Red  = new Transform[length];
		laneA_Blue = new Transform[length];
		laneB_Blue = new Transform[length];
		laneB_Red  = new Transform[length];
	}

	/// <summary>
	/// Taken once, from Start, so minions tagged later are not in the list. Tagged objects without
	/// an AttributesController are stored as null.
	/// </summary>
	private void PopulaTotalMinions(){
		GameObject [] arrAllMinions = GameObject.FindGameObjectsWithTag(TAG_MINION);
		totalMinions = new AttributesController[arrAllMinions.Length];
		for(int i = 0; i < arrAllMinions.Length; i++)
			totalMinions[i] = arrAllMinions[i].GetComponent<AttributesController>();
	}

	/// <summary>
	/// Resets the minion's health, debuffs and waypoint progress, and puts it on its side's layer
	/// at slot totalReady of the chosen lane. It aims its target at that lane's first waypoint for
	/// its side and registers it with AIStats. Lane 1 means lane A; any other value means lane B.
	/// Start must have run first, since aiStats and the waypoint positions are set there.
	/// </summary>
	public void Spawn(AttributesController minion, bool blueSide, int lane, int totalReady){
		fsm = minion.GetComponent<AttributesController>().behavior;
		minion.rigidbody.isKinematic = false;
		minion.LaneNumber = lane;
		minion.hpCurrent = minion.hpMax;
		minion.RefreshHpMax();
		minion.DebuffAll();
		minion.laneWayPoint = 0;
		minion.healthManager.ShowHealthBar();
		if(blueSide){
			minion.gameObject.layer = blueSideLayer;
			if(lane == 1){
				minion.transform.position = laneA_Blue[totalReady].position;
				aiStats.blueMinionsInLaneA.Add(minion);
				minion.target.transform.position = spawnPointBlueLaneA;
			}
			else{
				minion.transform.position = laneB_Blue[totalReady].position;
				aiStats.blueMinionsInLaneB.Add(minion);
				minion.target.transform.position = spawnPointBlueLaneB;
			}
		}
		else{
			minion.gameObject.layer = redSideLayer;
			if(lane == 1){
				minion.transform.position = laneA_Red[totalReady].position;
				minion.target.transform.position = spawnPointRedLaneA;
				aiStats.redMinionsInLaneA.Add(minion);
			}
			else{
				minion.transform.position = laneB_Red[totalReady].position;
				aiStats.redMinionsInLaneB.Add(minion);
				minion.target.transform.position = spawnPointRedLaneB;
			}
		}

		// The Spawn event reaches the minion's state machine only after position, layer and target
		// are set. readyToSpawn is cleared afterwards, so PopulaMinion skips this minion for the
		// rest of the wave.
		fsm.Fsm.Event("Spawn");
		minion.readyToSpawn = false;
		if(minion.shadow != null)
			minion.shadow.enabled = true;
	}

	public int PopulaMinion(AttributesController minion){
		// The division is done in integers before rounding, so maxMinions 9 gives 4 and 10 gives
		// 5. With 9, red counts 0 to 3 go to lane one slots 0 to 3, and counts 4 to 8 go to lane
		// two slots 0 to 4.
		totalSpawns = Mathf.CeilToInt(maxMinions / 2);

		if( minion.minionSide == (int)Constants.MINION_SIDE.RED){
			if( totalRedReady < maxMinions && minion.readyToSpawn) {

				if( totalRedReady < maxMinions / 2 )
					Spawn(minion, false, (int)Constants.MINION_LANE.ONE, totalRedReady);
				
				else if(totalRedReady >= totalSpawns && totalRedReady < maxMinions)
					Spawn(minion, false, (int)Constants.MINION_LANE.TWO, totalRedReady - totalSpawns);

				// The count rises for each ready minion under the cap, whichever branch above ran.
				totalRedReady++;
			}

		}else if( minion.minionSide == (int)Constants.MINION_SIDE.BLUE) {
			
			if(totalBlueReady < maxMinions && minion.readyToSpawn) {
				if( totalBlueReady < maxMinions / 2 )
					Spawn(minion, true, (int)Constants.MINION_LANE.ONE, totalBlueReady);
				
				else if(totalBlueReady >= totalSpawns && totalBlueReady < maxMinions)
					Spawn(minion, true, (int)Constants.MINION_LANE.TWO, totalBlueReady - totalSpawns);

				totalBlueReady++;
			}
		}
			
		// Update compares this combined count against 2*maxMinions to end the wave.
		return totalBlueReady + totalRedReady;
		

	}

	public void PopulaSpawnPoints(){
		// GetComponentsInChildren returns the container's own Transform first, so copying starts
		// at index 1. Each container needs at least as many children as the array length set in
		// Awake.
		Transform[] arrayPositions = transform.Find(SPAWN_POINTS_LANE_BLUE_A).GetComponentsInChildren<Transform>();
		for(int i = 1; i <= laneA_Blue.Length; i++)
			laneA_Blue[i-1] = arrayPositions[i];

		arrayPositions = transform.Find(SPAWN_POINTS_LANE_BLUE_B).GetComponentsInChildren<Transform>();
		for(int i = 1; i <= laneB_Blue.Length; i++)
			laneB_Blue[i-1] = arrayPositions[i];

		arrayPositions = transform.Find(SPAWN_POINTS_LANE_RED_A).GetComponentsInChildren<Transform>();
		for(int i = 1; i <= laneA_Red.Length; i++)
			laneA_Red[i-1] = arrayPositions[i];

		arrayPositions = transform.Find(SPAWN_POINTS_LANE_RED_B).GetComponentsInChildren<Transform>();
		for(int i = 1; i <= laneB_Red.Length; i++)
			laneB_Red[i-1] = arrayPositions[i];
	}

	/// <summary>
	/// One step per call: checks the minion at contMinions and counts it toward its side if it is
	/// ready and that side is below the cap.
	/// </summary>
	void TimerToSpawn(){
		
		if(redMinionsReady < maxMinions || blueMinionsReady < maxMinions){
			if(totalMinions[contMinions].readyToSpawn){
				if(totalMinions[contMinions].minionSide == (int)Constants.MINION_SIDE.RED){
					if(redMinionsReady < maxMinions){
						redMinionsReady++;
					}
				}
				else if(totalMinions[contMinions].minionSide == (int)Constants.MINION_SIDE.BLUE){
					if(blueMinionsReady < maxMinions){
						blueMinionsReady++;
					}
				}
			}
		}

		contMinions++;
		// Reaching the end of the list with either side short resets every counter and stops the
		// timer, so counting restarts only after the timer builds up again.
		if(contMinions >= totalMinions.Length && (redMinionsReady < maxMinions || blueMinionsReady < maxMinions)){
			canTimerSpawn = false;
			contMinions = 0;
			timerToSpawn = 0;
			totalRedReady = 0;
			totalBlueReady = 0;
			redMinionsReady = 0;
			blueMinionsReady = 0;
		}
		// Both sides full: the same reset, plus canSpawn, which starts the placement loop in
		// Update.
		if(redMinionsReady > (maxMinions-1) && blueMinionsReady > (maxMinions - 1)){
			canTimerSpawn = false;
			contMinions = 0;
			timerToSpawn = 0;
			totalRedReady = 0;
			totalBlueReady = 0;
			redMinionsReady = 0;
			blueMinionsReady = 0;
			canSpawn = true;
		}
	}

	
	void Update () {
		if(enableSpawn){
			doTriggerStay = !doTriggerStay;
			if(doTriggerStay){

				if(canSpawn == true){
					if(cont < totalMinions.Length){
						if(PopulaMinion(totalMinions[cont]) < 2*maxMinions){
							cont++;
						}else{
							// 100 puts cont past the end of a list holding up to 100 minions, so
							// the next run takes the else branch and stops spawning.
							cont = 100;
						}
					}else{
						canSpawn = false;
						cont = 0;
					}
				}
				
				// Time is added only on running frames, so at a steady frame rate 7.5 is reached
				// after about 15 seconds.
				timerToSpawn += Time.deltaTime;
				
				if(timerToSpawn > 7.5f)
					canTimerSpawn = true;
				
				if(canTimerSpawn == true){
					TimerToSpawn();
				}
			}
		}
	}

	void Start(){
		// AIStats and the lane waypoints are looked up before the lists are built, and Spawn
		// relies on all of them.
		aiStats = GameObject.Find("AIStats").GetComponent<AIStats>();

		laneA = transform.Find(LANE_A).gameObject;
		laneB = transform.Find(LANE_B).gameObject;

		spawnPointBlueLaneA = laneA.GetComponent<LaneWaypointController>().blueWaypoints[0].transform.position;
		spawnPointBlueLaneB = laneB.GetComponent<LaneWaypointController>().blueWaypoints[0].transform.position;
		spawnPointRedLaneA = laneA.GetComponent<LaneWaypointController>().redWaypoints[0].transform.position;
		spawnPointRedLaneB = laneB.GetComponent<LaneWaypointController>().redWaypoints[0].transform.position;

		PopulaTotalMinions ();
		PopulaSpawnPoints ();
	}

	/// <summary>
	/// Enabling also sets canTimerSpawn, so a counting pass starts on the next running frame
	/// without waiting for the timer.
	/// </summary>
	public void EnableSpawn(bool bEnable){
		enableSpawn = bEnable;
		canTimerSpawn = bEnable;
	}
}
