/*
 * When edit mode is on, the pointer has been pressed long enough ago, the perspective flag is set
 * and no object is selected (ID 0), this tilts the camera one fixed step per frame toward the
 * direction the pointer moved, then clamps the result. It reads its state from Globals and writes
 * the pointer position back there, so each frame's movement is measured from the previous frame.
 */
using UnityEngine;

public class MouseUserPerspective : UnityEngine.MonoBehaviour
{
	public float stdPositionX;
	public float maxPositionX_Range = 20;
	/// <summary>
	/// Amount added to or subtracted from a raw quaternion component each frame; it is not an angle
	/// in degrees.
	/// </summary>
	public float factorRotationCamView = 0.002f;
	
	/// <summary>
	/// Bound applied to the raw quaternion x and y components, not to an angle.
	/// </summary>
	public float factorMaxRotationAngleCamView = 0.13f;
	public float minTimeOutMouseDownToReaction = 0.23f;
	
	public virtual void /* public function */ Start() 
	{
	}
	
	public virtual void /* public function */ Update() 
	{
		// Uses real time, so the delay is not affected by time scaling.
		float _lastMouseDownTime = Time.realtimeSinceStartup - Globals.lastMouseDownTime;
		
		if (Globals.isEditMode)// in editierungs modus
		{
				// A press made 0.1 s ago does nothing; once 0.23 s (the default) have passed, the
				// camera reacts.
				if (!(_lastMouseDownTime < this.minTimeOutMouseDownToReaction))
				{
	 				if (Globals.isMouseUserPerspective)
	 				{
						if (Globals.curSelectedObjID==0)
						{
							float delta;
							delta = Input.mousePosition.x - Globals.lastMouseDownX;
							
							// The step has a fixed size whatever the size of delta; a delta of
							// zero counts as positive, so y still grows when the pointer is still.
							if (!(delta < 0))
							{
								Quaternion rotationY = this.transform.rotation;
								rotationY.y = this.transform.rotation.y + this.factorRotationCamView;
								this.transform.rotation = rotationY;
							}
							else
							{
								Quaternion rotationY = this.transform.rotation;
								rotationY.y = this.transform.rotation.y - this.factorRotationCamView;
								this.transform.rotation = rotationY;
							}
							
							// With the default 0.13, a y of 0.132 is set back to 0.13.
							if (!(this.transform.rotation.y <= this.factorMaxRotationAngleCamView))
							{
								Quaternion rotationY = this.transform.rotation;
								rotationY.y = this.factorMaxRotationAngleCamView;
								this.transform.rotation = rotationY;
							}
							
							if (!(this.transform.rotation.y >= -this.factorMaxRotationAngleCamView))
							{
								Quaternion rotationY = this.transform.rotation;
								rotationY.y = -this.factorMaxRotationAngleCamView;
								this.transform.rotation = rotationY;
							}
							
							// The vertical axis is inverted: upward movement lowers x.
							delta = Input.mousePosition.y - Globals.lastMouseDownY;
							if (!(delta < 0))
							{
								Quaternion rotationX = this.transform.rotation;
								rotationX.x = this.transform.rotation.x - this.factorRotationCamView;
								this.transform.rotation = rotationX;
							}
							else
							{
								Quaternion rotationX = this.transform.rotation;
								rotationX.x = this.transform.rotation.x + this.factorRotationCamView;
								this.transform.rotation = rotationX;
							}
							
							
							if (!(this.transform.rotation.x <= this.factorMaxRotationAngleCamView))
							{
								Quaternion rotationX = this.transform.rotation;
								rotationX.x = this.factorMaxRotationAngleCamView;
								this.transform.rotation = rotationX;
							}
							
							if (!(this.transform.rotation.x >= -this.factorMaxRotationAngleCamView))
							{
								Quaternion rotationX = this.transform.rotation;
								rotationX.x = -this.factorMaxRotationAngleCamView;
								this.transform.rotation = rotationX;
							}
					
							
							// Storing the current position makes the next delta relative to this
							// frame rather than to the original press.
							Globals.lastMouseDownX = Input.mousePosition.x;
							Globals.lastMouseDownY = Input.mousePosition.y;
						}
					}
				}
		
		}
	}
}
