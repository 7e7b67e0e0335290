/*
 * Each frame after updates, resets this object's rotation to fixed angles, captured at start when
 * useInitialRotation is set.
 */
using UnityEngine;

public class ConstantRotation : MonoBehaviour
{
	public Vector3 myRotation;

	private Transform myTransform;

	public bool useInitialRotation;

	public ConstantRotation()
	{
		this.useInitialRotation = true;
	}

	private void Start()
	{
		if (this.useInitialRotation)
		{
			this.myRotation = this.transform.eulerAngles;
		}
	}

	private void LateUpdate()
	{
		this.transform.eulerAngles = this.myRotation;
	}

}
