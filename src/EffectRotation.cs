/*
 * Turns this object by rotationVector each physics step; with timeBased, the amount is per second.
 */
using UnityEngine;

public class EffectRotation : MonoBehaviour 
{
	public bool timeBased = false;
	
	public Vector3 rotationVector = new Vector3();
	
	private void FixedUpdate()
	{
		if(timeBased)
			transform.Rotate(rotationVector*Time.fixedDeltaTime);
		else
			transform.Rotate(rotationVector);
	}
}
