using UnityEngine;

/// <summary>
/// Keeps a unit's bar at offset from the unit while it lives; deactiveBar stops every bar (the HUD is hidden).
/// </summary>
public class HealthBar : MonoBehaviour
{
	public static bool deactiveBar = false;

	public Transform MyParent;
	public bool dead;
	public Vector3 offset;

	void AwakeHealth()
	{
		this.dead = false;
		LateUpdate();
	}

	void LateUpdate()
	{
		if (this.MyParent == null || this.dead || deactiveBar)
			return;

		this.transform.position = this.MyParent.position + this.offset;
	}

	void OnDestroy()
	{
		// The flag is static, so leaving a paused match must not carry it into the next one.
		deactiveBar = false;
	}
}
