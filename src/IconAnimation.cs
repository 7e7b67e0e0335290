/*
 * Plays a one-shot three-stage icon effect by setting local z to -2000, 5 or 0 and fading material
 * alpha. StartAnimation starts pass1. Update moves straight on to pass2 on the next frame, then
 * lowers whiteIcon alpha by 0.07 each frame until it is below zero. Pass3 then grows
 * increasingIcon's x and y scale and fades it by 0.07 per frame until its alpha reaches zero. No
 * flag is ever reset, so the effect runs once per component.
 */
using UnityEngine;

public class IconAnimation : MonoBehaviour 
{
	public Transform blackIcon;
	public Transform whiteIcon;
	public Transform emptyIcon;
	public Transform filledIcon;
	public Transform increasingIcon;
	
	float farZ;
	float nearZ;
	float nearZeffect;
	
	/// <summary>
	/// Serves as both the per-frame scale step and the per-frame alpha step.
	/// </summary>
	float animationScale = 0.07f;
	
	bool animationStarted;
	bool pass1;
	bool pass2;
	bool pass3;
	
	void Start()
	{
		this.farZ = -2000;
		this.nearZ = 5;
		this.nearZeffect = 0;
		
		this.blackIcon.localPosition = new Vector3( this.blackIcon.localPosition.x, this.blackIcon.localPosition.y, this.farZ);
		this.whiteIcon.localPosition = new Vector3( this.whiteIcon.localPosition.x, this.whiteIcon.localPosition.y, this.farZ);
		
		// emptyIcon is the only optional icon; every other Transform is used without a null check.
		if (this.emptyIcon != null)
			this.emptyIcon.localPosition = new Vector3( this.emptyIcon.localPosition.x, this.emptyIcon.localPosition.y, this.nearZ);

		this.filledIcon.localPosition = new Vector3( this.filledIcon.localPosition.x, this.filledIcon.localPosition.y, this.farZ);
		
		// Copies filledIcon's whole local position, so increasingIcon also takes its x and y.
		this.increasingIcon.localPosition = this.filledIcon.localPosition;
		
		this.animationStarted = false;
		this.pass1 = false;
		this.pass2 = false;
		this.pass3 = false;
		
		// Resets alpha to 1, so with a step of 0.07 the pass2 fade takes 15 frames: 1.0 - 14 ×
		// 0.07 = 0.02, and the next frame reaches -0.05.
		this.whiteIcon.renderer.material.color = new Color( this.whiteIcon.renderer.material.color.r, this.whiteIcon.renderer.material.color.g, this.whiteIcon.renderer.material.color.b, 1.0f );
	}
	
	public void StartAnimation()
	{
		if (this.animationStarted)
			return;
		
		this.animationStarted = true;
		this.StartPass1();
	}
	
	private void StartPass1()
	{
		if (this.pass1)
			return;
		
		this.pass1 = true;
		
		if (this.emptyIcon != null)
			this.emptyIcon.localPosition = new Vector3( this.emptyIcon.localPosition.x, this.emptyIcon.localPosition.y, this.farZ);

		this.filledIcon.localPosition = new Vector3( this.filledIcon.localPosition.x, this.filledIcon.localPosition.y, this.farZ);
		
		this.whiteIcon.localPosition = new Vector3( this.whiteIcon.localPosition.x, this.whiteIcon.localPosition.y, this.nearZ);
		
		this.blackIcon.localPosition = new Vector3( this.blackIcon.localPosition.x, this.blackIcon.localPosition.y, this.nearZeffect);
	}
	
	private void StartPass2()
	{
		if (this.pass2)
			return;
		
		// Clearing pass1 lets Update take the pass2 branch from the next frame on.
		this.pass1 = false;
		this.pass2 = true;
		
		this.blackIcon.localPosition = new Vector3( this.blackIcon.localPosition.x, this.blackIcon.localPosition.y, this.farZ);
		
		this.filledIcon.localPosition = new Vector3( this.filledIcon.localPosition.x, this.filledIcon.localPosition.y, this.nearZ);
		
		this.whiteIcon.localPosition = new Vector3( this.whiteIcon.localPosition.x, this.whiteIcon.localPosition.y, this.nearZeffect);
	}
	
	private void StartPass3()
	{
		if (this.pass3)
			return;
		
		this.pass2 = false;
		this.pass3 = true;

		this.increasingIcon.localPosition = new Vector3( this.increasingIcon.localPosition.x, this.increasingIcon.localPosition.y, this.nearZeffect);
	}
	
	void Update()
	{
		if (this.animationStarted)
		{
			if (this.pass1)
			{
				StartPass2();
			}
			else
			if (this.pass2)
			{
				this.whiteIcon.renderer.material.color = new Color( this.whiteIcon.renderer.material.color.r, this.whiteIcon.renderer.material.color.g, this.whiteIcon.renderer.material.color.b, (this.whiteIcon.renderer.material.color.a - this.animationScale) );
				
				// The test is strictly below zero, so an alpha of exactly 0 still fades one more
				// frame.
				if (this.whiteIcon.renderer.material.color.a < 0)
				{
					StartPass3();
				}
			}
			else
			if (this.pass3)
			{
				this.increasingIcon.localScale = new Vector3( this.increasingIcon.localScale.x + this.animationScale, this.increasingIcon.localScale.y + this.animationScale, this.increasingIcon.localScale.z );
				
				this.increasingIcon.renderer.material.color = new Color( this.increasingIcon.renderer.material.color.r, this.increasingIcon.renderer.material.color.g, this.increasingIcon.renderer.material.color.b, (this.increasingIcon.renderer.material.color.a - this.animationScale) );
				
				if (this.increasingIcon.renderer.material.color.a <= 0)
				{
					// animationStarted stays true, so after this Update does nothing and
					// StartAnimation can't restart the effect.
					this.pass3 = false;
				}
			}
		}
	}
}
