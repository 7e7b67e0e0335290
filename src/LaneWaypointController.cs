using UnityEngine;

/// <summary>
/// A lane's waypoints for each side, in walking order; the first is where that side enters the lane.
/// </summary>
public class LaneWaypointController : MonoBehaviour
{
	public GameObject[] blueWaypoints;
	public GameObject[] redWaypoints;
}
