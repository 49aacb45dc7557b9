/*
 * Animates this object's rotation by moving the x, y and z components of its quaternion toward
 * per-axis targets by fixed amounts each frame. Rotate_To and the per-axis Rotate_*_To methods arm
 * an axis, Update advances each armed axis, and the matching OnEndAnimation method disarms an axis
 * once it reaches its target. In auto mode, when all three axes are idle, checkAutoMode advances
 * indexList and RotateToListIndex loads the next target and speed pair from the two parallel
 * arrays, optionally looping back to the first entry.
 */
using System;


[Serializable]
public class myRotation : UnityEngine.MonoBehaviour
	{
private bool isCurrentRotationAnimation_X;
private bool isCurrentRotationAnimation_Y;
private bool isCurrentRotationAnimation_Z;
private UnityEngine.Vector3 rotateTargetSin;
private UnityEngine.Vector3 rotateSpeed;
/// <summary>
/// Parallel to rotateSpeedList. Entry i holds the x, y and z targets, which are compared with the
/// raw quaternion components; rotateSpeedList[i] holds the per-frame step for each axis, and a step
/// of 0 ends that axis at once.
/// </summary>
public UnityEngine.Vector3[] rotateTargetSinList;
public UnityEngine.Vector3[] rotateSpeedList;
public bool autoModeList;
/// <summary>
/// Together with autoModeList, wraps back to entry 0 after the last entry instead of stopping.
/// </summary>
public bool autoLoopList;
public int autoLoopsMaxCount;
/// <summary>
/// Index of the list entry now running. checkAutoMode advances it after all three axes have
/// finished.
/// </summary>
private int indexList;
public myRotation()
{
this.indexList = -1;
}
public virtual void Awake ()
{
this.indexList = -1;
// Only prints a message when the lengths differ; Awake continues either way.
if(this.rotateTargetSinList.Length != this.rotateSpeedList.Length)
	{
	UnityEngine.MonoBehaviour.print("Fehler: myRotation.Awake(): Unterschiedliche Längen der Arrays [if(rotateTargetSinList.Length() != rotateSpeedList.Length())]");
	}
}
public virtual void Start ()
{
if(this.autoModeList)
	{
	RotateToListIndex(0);
	}
}
private void RotateToListIndex (int indexList)
{
// -1 means no entry is selected, so nothing happens.
if(indexList == -1)
	{
	return;
	}
// Past the end: in looping auto mode both the parameter and the field reset to 0, so the count
// restarts. Otherwise the sequence ends and indexList stays past the end.
if(this.rotateTargetSinList.Length <= indexList)
	{
	if(this.autoModeList && this.autoLoopList)
		{
		indexList = this.indexList = 0;
		}
	else
		{
		return;
		}
	}
this.rotateTargetSin = this.rotateTargetSinList[indexList];
this.rotateSpeed = this.rotateSpeedList[indexList];
this.Rotate_To(this.rotateTargetSin, this.rotateSpeed);
UnityEngine.MonoBehaviour.print("curIndex: " + indexList + ", rotation: " + this.transform.rotation);
}
private void update_X()
{
UnityEngine.Quaternion curRotation;
if(this.rotateSpeed.x != 0)
	{
	// The sign of target minus current sets the direction, so speeds are expected to be positive
	// step sizes. Example: with target 0.5, current 0.25 and speed 0.125, x moves to 0.375. On the
	// next frame the gap of 0.125 is not below 0.125, so x moves to 0.5 and the >= check ends the
	// axis.
	if(this.rotateTargetSin.x - this.transform.rotation.x > 0)
		{
		// Within one step of the target, x snaps exactly onto it and ends, so x never passes its
		// target.
		if(this.rotateTargetSin.x - this.transform.rotation.x < this.rotateSpeed.x)
			{
			curRotation = this.transform.rotation;
			curRotation.x = this.rotateTargetSin.x;
			this.transform.rotation = curRotation;
			OnEndAnimation_X();
			return;
			}
		curRotation = this.transform.rotation;
		curRotation.x = this.transform.rotation.x + this.rotateSpeed.x;
		this.transform.rotation = curRotation;
		if(this.transform.rotation.x >= this.rotateTargetSin.x)
			{
			OnEndAnimation_X();
			}
		}
	else
		if(this.rotateTargetSin.x - this.transform.rotation.x < 0)
			{
			if(this.rotateTargetSin.x - this.transform.rotation.x > -this.rotateSpeed.x)
				{
				curRotation = this.transform.rotation;
				curRotation.x = this.rotateTargetSin.x;
				this.transform.rotation = curRotation;
				OnEndAnimation_X();
				return;
				}
			curRotation = this.transform.rotation;
			curRotation.x = this.transform.rotation.x - this.rotateSpeed.x;
			this.transform.rotation = curRotation;
			if(this.transform.rotation.x <= this.rotateTargetSin.x)
				{
				OnEndAnimation_X();
				}
			}
		else
			{
			OnEndAnimation_X();
			}
	}
else
	{
	OnEndAnimation_X();
	}
}
private void update_Y()
{
UnityEngine.Quaternion curRotation;
if(this.rotateSpeed.y != 0)
	{
	// Unlike update_X there is no snap, so y can step past its target. The >= check then ends the
	// axis and keeps the overshoot, and OnEndAnimation_Y stores that value as the new target.
	if(this.rotateTargetSin.y - this.transform.rotation.y > 0)
		{
		curRotation = this.transform.rotation;
		curRotation.y = this.transform.rotation.y + this.rotateSpeed.y;
		this.transform.rotation = curRotation;
		if(this.transform.rotation.y >= this.rotateTargetSin.y)
			{
			OnEndAnimation_Y();
			}
		}
	else
		if(this.rotateTargetSin.y - this.transform.rotation.y < 0)
			{
			curRotation = this.transform.rotation;
			curRotation.y = this.transform.rotation.y - this.rotateSpeed.y;
			this.transform.rotation = curRotation;
			if(this.transform.rotation.y <= this.rotateTargetSin.y)
				{
				OnEndAnimation_Y();
				}
			}
		else
			{
			OnEndAnimation_Y();
			}
	}
else
	{
	OnEndAnimation_Y();
	}
}
private void update_Z()
{
UnityEngine.Quaternion curRotation;
if(this.rotateSpeed.z != 0)
	{
	if(this.rotateTargetSin.z - this.transform.rotation.z > 0)
		{
		curRotation = this.transform.rotation;
		curRotation.z = this.transform.rotation.z + this.rotateSpeed.z;
		this.transform.rotation = curRotation;
		if(this.transform.rotation.z >= this.rotateTargetSin.z)
			{
			OnEndAnimation_Z();
			}
		}
	else
		if(this.rotateTargetSin.z - this.transform.rotation.z < 0)
			{
			curRotation = this.transform.rotation;
			curRotation.z = this.transform.rotation.z - this.rotateSpeed.z;
			this.transform.rotation = curRotation;
			if(this.transform.rotation.z <= this.rotateTargetSin.z)
				{
				OnEndAnimation_Z();
				}
			}
		else
			{
			OnEndAnimation_Z();
			}
	}
else
	{
	OnEndAnimation_Z();
	}
}
/// <summary>
/// Each armed axis advances on its own, so axes with different gaps or speeds finish on different
/// frames.
/// </summary>
public virtual void Update ()
{
if(this.isCurrentRotationAnimation_X)
	{
	update_X();
	}
if(this.isCurrentRotationAnimation_Y)
	{
	update_Y();
	}
if(this.isCurrentRotationAnimation_Z)
	{
	update_Z();
	}
}
public virtual void Rotate_To (UnityEngine.Vector3 sin_targets, UnityEngine.Vector3 speedRotations)
{
this.Rotate_X_To(sin_targets.x, speedRotations.x);
this.Rotate_Y_To(sin_targets.y, speedRotations.y);
this.Rotate_Z_To(sin_targets.z, speedRotations.z);
}
public virtual void Rotate_X_To (float x_sin_target, float speedRotation)
{
// A request for an axis that is still moving is dropped, not queued.
if(this.isCurrentRotationAnimation_X)
	{
	return;
	}
this.isCurrentRotationAnimation_X = true;
this.rotateTargetSin.x = x_sin_target;
this.rotateSpeed.x = speedRotation;
}
public virtual void Rotate_Y_To (float y_sin_target, float speedRotation)
{
if(this.isCurrentRotationAnimation_Y)
	{
	return;
	}
this.isCurrentRotationAnimation_Y = true;
this.rotateTargetSin.y = y_sin_target;
this.rotateSpeed.y = speedRotation;
}
public virtual void Rotate_Z_To (float z_sin_target, float speedRotation)
{
if(this.isCurrentRotationAnimation_Z)
	{
	return;
	}
this.isCurrentRotationAnimation_Z = true;
this.rotateTargetSin.z = z_sin_target;
this.rotateSpeed.z = speedRotation;
}
private void OnEndAnimation_X()
{
this.rotateSpeed.x = 0;
// Records where the axis actually stopped, which differs from the requested target after an
// overshoot on y or z.
this.rotateTargetSin.x = this.transform.rotation.x;
this.isCurrentRotationAnimation_X = false;
if(this.autoModeList)
	{
	checkAutoMode();
	}
}
private void OnEndAnimation_Y()
{
this.rotateSpeed.y = 0;
this.rotateTargetSin.y = this.transform.rotation.y;
this.isCurrentRotationAnimation_Y = false;
if(this.autoModeList)
	{
	checkAutoMode();
	}
}
private void OnEndAnimation_Z()
{
this.rotateSpeed.z = 0;
this.rotateTargetSin.z = this.transform.rotation.z;
this.isCurrentRotationAnimation_Z = false;
if(this.autoModeList)
	{
	checkAutoMode();
	}
}
private void checkAutoMode()
{
// Only the last axis to finish moves the sequence on, so the next entry waits for the slowest
// axis.
if(!this.isCurrentRotationAnimation_X && !this.isCurrentRotationAnimation_Y && !this.isCurrentRotationAnimation_Z)
	{
	this.indexList += 1;
	RotateToListIndex(this.indexList);
	}
}
	}
