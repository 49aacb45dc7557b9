/*
 * Moves this object toward the entries of targetTransformList, one axis at a time, snapping onto
 * the target value when it is close or has overshot. SetTargetTransform picks an index and flags
 * in constraintsPosition the axes that still differ. Update then steps each flagged, non-ignored
 * axis every frame. In auto mode, once all non-ignored axes match exactly, it waits an optional
 * delay and moves on to the next index, looping or stopping at -1. Dynamic speed scales the step
 * by how far the object is from the start and from the target.
 */
using System;

using UnityEngine;

[Serializable]
public class clsTransform : MonoBehaviour
{
	/// <summary>
	/// Multiplies every step; with dynamic speed it is also scaled by dynamicSpeedMax and
	/// dynamicSpeedOffset.
	/// </summary>
	public float basicSpeed;

	public bool useDynamicSpeed;

	public float dynamicSpeedMax;

	public float dynamicSpeedMin;

	/// <summary>
	/// The effective speed factor, recomputed at each axis step.
	/// </summary>
	private float tmpDynamicSpeedMax;

	/// <summary>
	/// Distance at or below which an axis snaps straight to the target value; Awake makes it
	/// non-negative.
	/// </summary>
	public float nearingZero;

	/// <summary>
	/// When set, axes are flagged again every frame so a moving target is followed; in this mode
	/// Update never advances to the next target.
	/// </summary>
	public bool updatePositionRealtime;

	public bool updateRotationRealtime;

	public bool autoIndexList;

	public bool autoLoopList;

	public float autoSecondsWaitTarget;

	public bool autoRotationByLookTarget;

	public Transform autoRotationTarget;

	public bool ignorePositionAxisX;

	public bool ignorePositionAxisY;

	public bool ignorePositionAxisZ;

	public Transform[] targetTransformList;

	private Vector3 startPosition;

	private Quaternion startRotation;

	/// <summary>
	/// -1 means there is no active target, and Update does nothing.
	/// </summary>
	private int indexTargetList;

	private float diff;

	private bool pos;

	private float basicInternFactor;

	/// <summary>
	/// Per-axis flag: 1 means the axis still has to move, 0 means it is done.
	/// </summary>
	private Vector3 constraintsPosition;

	private Vector3 constraintsRotation;

	private bool currentWait;

	private float dist;

	/// <summary>
	/// Stays between dynamicSpeedMin and 1 once Update has computed it.
	/// </summary>
	private float dynamicSpeedOffset;

	private float distToBeg;

	private float distToEnd;

	public clsTransform()
	{
		basicSpeed = 1f;
		dynamicSpeedMax = 3f;
		dynamicSpeedMin = 0.1f;
		nearingZero = 0.05f;
		indexTargetList = -1;
		basicInternFactor = 10f;
		dynamicSpeedOffset = 1;
	}

	public virtual void Awake()
	{
		if (!(nearingZero >= 0))
		{
			nearingZero *= -1;
		}
		constraintsPosition = Vector3.zero;
		constraintsRotation = Vector3.zero;
		currentWait = false;
		dynamicSpeedOffset = 1f;
	}

	public virtual void Start()
	{
		if (autoIndexList)
		{
			SetTargetTransform(0);
		}
	}

	private void transformPositionX()
	{
		float xPos;
		Vector3 posNew;
		float ss;
		Vector3 posNew2;
		float ss2;
		Vector3 posNew3;
		float ss3;
		Vector3 posNew4;
		float ss4;
		Vector3 posNew5;
		float ss5;
		Vector3 posNew6;
		// Only an exact match clears the flag, so an axis snapped this frame is cleared on its
		// next call.
		if (transform.position.x != targetTransformList[indexTargetList].position.x)
		{
			if (useDynamicSpeed)
			{
				tmpDynamicSpeedMax = basicSpeed * dynamicSpeedOffset * dynamicSpeedMax;
			}
			else
			{
				tmpDynamicSpeedMax = basicSpeed;
			}
			diff = transform.position.x - targetTransformList[indexTargetList].position.x;
			// pos is true when the object is below the target on this axis, so it moves in the
			// positive direction.
			if (!(diff >= 0))
			{
				pos = true;
			}
			else
			{
				pos = false;
			}
			if (pos)
			{
				diff *= -1;
				// Within nearingZero, the axis jumps exactly onto the target so the exact checks
				// in proofTargetPosition succeed.
				if (!(diff > nearingZero))
				{
					xPos = targetTransformList[indexTargetList].position.x;
					posNew = transform.position;
					posNew.x = xPos;
					transform.position = posNew;
				}
				else
				{
					// The step uses the target's scale on this axis. For example, scale 1,
					// deltaTime 0.02 and factor 1 give 1*50*0.02/10*1 = 0.1 units this frame.
					ss = transform.position.x + ((targetTransformList[indexTargetList].localScale.x * 50) * UnityEngine.Time.deltaTime) / basicInternFactor * tmpDynamicSpeedMax;
					posNew2 = transform.position;
					posNew2.x = ss;
					transform.position = posNew2;
				}
				// If the step passed the target, the axis is clamped back onto it.
				if (!(transform.position.x <= targetTransformList[indexTargetList].position.x))
				{
					ss2 = targetTransformList[indexTargetList].position.x;
					posNew3 = transform.position;
					posNew3.x = ss2;
					transform.position = posNew3;
				}
			}
			else
			{
				// Mirror of the branch above, for an object above the target, moving in the
				// negative direction.
				if (!(diff > nearingZero))
				{
					ss3 = targetTransformList[indexTargetList].position.x;
					posNew4 = transform.position;
					posNew4.x = ss3;
					transform.position = posNew4;
				}
				else
				{
					ss4 = transform.position.x - ((targetTransformList[indexTargetList].localScale.x * 50) * UnityEngine.Time.deltaTime) / basicInternFactor * tmpDynamicSpeedMax;
					posNew5 = transform.position;
					posNew5.x = ss4;
					transform.position = posNew5;
				}
				if (!(transform.position.x >= targetTransformList[indexTargetList].position.x))
				{
					ss5 = targetTransformList[indexTargetList].position.x;
					posNew6 = transform.position;
					posNew6.x = ss5;
					transform.position = posNew6;
				}
			}
		}
		else
		{
			constraintsPosition.x = 0;
		}
	}

	/// <summary>
	/// Same stepping, snapping and clamping as transformPositionX, applied to y.
	/// </summary>
	private void transformPositionY()
	{
		float yPos;
		Vector3 posNew;
		float ss;
		Vector3 posNew2;
		float ss2;
		Vector3 posNew3;
		float ss3;
		Vector3 posNew4;
		float ss4;
		Vector3 posNew5;
		float ss5;
		Vector3 posNew6;
		if (transform.position.y != targetTransformList[indexTargetList].position.y)
		{
			if (useDynamicSpeed)
			{
				tmpDynamicSpeedMax = basicSpeed * dynamicSpeedOffset * dynamicSpeedMax;
			}
			else
			{
				tmpDynamicSpeedMax = basicSpeed;
			}
			diff = transform.position.y - targetTransformList[indexTargetList].position.y;
			if (!(diff >= 0))
			{
				pos = true;
			}
			else
			{
				pos = false;
			}
			if (pos)
			{
				diff *= -1;
				if (!(diff > nearingZero))
				{
					yPos = targetTransformList[indexTargetList].position.y;
					posNew = transform.position;
					posNew.y = yPos;
					transform.position = posNew;
				}
				else
				{
					ss = transform.position.y + ((targetTransformList[indexTargetList].localScale.y * 50) * UnityEngine.Time.deltaTime) / basicInternFactor * tmpDynamicSpeedMax;
					posNew2 = transform.position;
					posNew2.y = ss;
					transform.position = posNew2;
				}
				if (!(transform.position.y <= targetTransformList[indexTargetList].position.y))
				{
					ss2 = targetTransformList[indexTargetList].position.y;
					posNew3 = transform.position;
					posNew3.y = ss2;
					transform.position = posNew3;
				}
			}
			else
			{
				if (!(diff > nearingZero))
				{
					ss3 = targetTransformList[indexTargetList].position.y;
					posNew4 = transform.position;
					posNew4.y = ss3;
					transform.position = posNew4;
				}
				else
				{
					ss4 = transform.position.y - ((targetTransformList[indexTargetList].localScale.y * 50) * UnityEngine.Time.deltaTime) / basicInternFactor * tmpDynamicSpeedMax;
					posNew5 = transform.position;
					posNew5.y = ss4;
					transform.position = posNew5;
				}
				if (!(transform.position.y >= targetTransformList[indexTargetList].position.y))
				{
					ss5 = targetTransformList[indexTargetList].position.y;
					posNew6 = transform.position;
					posNew6.y = ss5;
					transform.position = posNew6;
				}
			}
		}
		else
		{
			constraintsPosition.y = 0;
		}
	}

	/// <summary>
	/// Same stepping, snapping and clamping as transformPositionX, applied to z.
	/// </summary>
	private void transformPositionZ()
	{
		float zPos;
		Vector3 posNew;
		float ss;
		Vector3 posNew2;
		float ss2;
		Vector3 posNew3;
		float ss3;
		Vector3 posNew4;
		float ss4;
		Vector3 posNew5;
		float ss5;
		Vector3 posNew6;
		if (transform.position.z != targetTransformList[indexTargetList].position.z)
		{
			if (useDynamicSpeed)
			{
				tmpDynamicSpeedMax = basicSpeed * dynamicSpeedOffset * dynamicSpeedMax;
			}
			else
			{
				tmpDynamicSpeedMax = basicSpeed;
			}
			diff = transform.position.z - targetTransformList[indexTargetList].position.z;
			if (!(diff >= 0))
			{
				pos = true;
			}
			else
			{
				pos = false;
			}
			if (pos)
			{
				diff *= -1;
				if (!(diff > nearingZero))
				{
					zPos = targetTransformList[indexTargetList].position.z;
					posNew = transform.position;
					posNew.z = zPos;
					transform.position = posNew;
				}
				else
				{
					ss = transform.position.z + ((targetTransformList[indexTargetList].localScale.z * 50) * UnityEngine.Time.deltaTime) / basicInternFactor * tmpDynamicSpeedMax;
					posNew2 = transform.position;
					posNew2.z = ss;
					transform.position = posNew2;
				}
				if (!(transform.position.z <= targetTransformList[indexTargetList].position.z))
				{
					ss2 = targetTransformList[indexTargetList].position.z;
					posNew3 = transform.position;
					posNew3.z = ss2;
					transform.position = posNew3;
				}
			}
			else
			{
				if (!(diff > nearingZero))
				{
					ss3 = targetTransformList[indexTargetList].position.z;
					posNew4 = transform.position;
					posNew4.z = ss3;
					transform.position = posNew4;
				}
				else
				{
					ss4 = transform.position.z - ((targetTransformList[indexTargetList].localScale.z * 50) * UnityEngine.Time.deltaTime) / basicInternFactor * tmpDynamicSpeedMax;
					posNew5 = transform.position;
					posNew5.z = ss4;
					transform.position = posNew5;
				}
				if (!(transform.position.z >= targetTransformList[indexTargetList].position.z))
				{
					ss5 = targetTransformList[indexTargetList].position.z;
					posNew6 = transform.position;
					posNew6.z = ss5;
					transform.position = posNew6;
				}
			}
		}
		else
		{
			constraintsPosition.z = 0;
		}
	}

	public virtual void Update()
	{
		if (indexTargetList == -1)
		{
			return;
		}
		if (currentWait)
		{
			return;
		}
		// Axis steps run before the checks below, so arrival is detected in the same frame as the
		// final snap.
		if (constraintsPosition.x == 1 && !ignorePositionAxisX)
		{
			transformPositionX();
		}
		if (constraintsPosition.y == 1 && !ignorePositionAxisY)
		{
			transformPositionY();
		}
		if (constraintsPosition.z == 1 && !ignorePositionAxisZ)
		{
			transformPositionZ();
		}
		if (updatePositionRealtime)
		{
			if (transform.position.x != targetTransformList[indexTargetList].position.x)
			{
				constraintsPosition.x = 1;
			}
			if (transform.position.y != targetTransformList[indexTargetList].position.y)
			{
				constraintsPosition.y = 1;
			}
			if (transform.position.z != targetTransformList[indexTargetList].position.z)
			{
				constraintsPosition.z = 1;
			}
		}
		else
		{
			if (autoIndexList)
			{
				// Ignored axes count as reached. All remaining axes must equal the target exactly.
				if (proofTargetPositionX() && proofTargetPositionY() && proofTargetPositionZ())
				{
					Interrupt("TARGET_REACHED");
					// With a non-zero wait, the coroutine sets currentWait before its first yield.
					// Update then returns early and does not start another coroutine.
					StartCoroutine(yieldSetTargetTransform(indexTargetList));
				}
				else
				{
					if (useDynamicSpeed)
					{
						// Offset example: from a start at 0 toward 10, at 2 it is 2/8 = 0.25, and
						// at 8 it is 8/2 = 4, inverted to 0.25. The speed peaks near the midpoint.
						if ((targetTransformList.Length >= 2))
						{
							distToBeg = UnityEngine.Vector3.Distance(startPosition, transform.position);
							distToEnd = UnityEngine.Vector3.Distance(transform.position, targetTransformList[indexTargetList].position);
							dynamicSpeedOffset = distToBeg / distToEnd;
							if (!(dynamicSpeedOffset <= 1))
							{
								dynamicSpeedOffset = 1 / dynamicSpeedOffset;
							}
							// At the start, distToBeg is 0, so the offset would be 0; the clamp
							// keeps the object moving at dynamicSpeedMin.
							if (!(dynamicSpeedOffset >= dynamicSpeedMin))
							{
								dynamicSpeedOffset = dynamicSpeedMin;
							}
						}
					}
				}
			}
		}
		if (autoRotationByLookTarget)
		{
			transform.LookAt(autoRotationTarget);
		}
	}

	public virtual void Interrupt(string interruptString)
	{
		// Reports TARGET_NEW, TARGET_REACHED and TARGET_WAIT events; the method is virtual so a
		// subclass can react to them.
		Debug.Log("Interrupt: " + interruptString);
	}

	private System.Collections.IEnumerator yieldSetTargetTransform(int index)
	{
		// A zero wait advances at once, inside the same StartCoroutine call.
		if (autoSecondsWaitTarget == 0)
		{
			_subCodeTarget();
		}
		else
		{
			currentWait = true;
			Interrupt("TARGET_WAIT");
			yield return new WaitForSeconds(autoSecondsWaitTarget);
			currentWait = false;
			_subCodeTarget();
		}
	}

	void _subCodeTarget()
	{
		// For example, with 3 targets, index 2 becomes 3, then -1, and then 0 if autoLoopList is
		// set.
		indexTargetList++;
		if (indexTargetList >= targetTransformList.Length)
		{
			indexTargetList = -1;
			if (autoLoopList && (targetTransformList.Length >= 1))
			{
				indexTargetList = 0;
				SetTargetTransform(indexTargetList);
			}
		}
		else
		{
			SetTargetTransform(indexTargetList);
		}
	}

	private bool proofTargetPositionX()
	{
		bool xResult;
		if (!ignorePositionAxisX)
		{
			if (transform.position.x != targetTransformList[indexTargetList].position.x)
			{
				xResult = false;
			}
			else
			{
				xResult = true;
			}
		}
		else
		{
			xResult = true;
		}
		return xResult;
	}

	private bool proofTargetPositionY()
	{
		bool yResult;
		if (!ignorePositionAxisY)
		{
			if (transform.position.y != targetTransformList[indexTargetList].position.y)
			{
				yResult = false;
			}
			else
			{
				yResult = true;
			}
		}
		else
		{
			yResult = true;
		}
		return yResult;
	}

	private bool proofTargetPositionZ()
	{
		bool zResult;
		if (!ignorePositionAxisZ)
		{
			if (transform.position.z != targetTransformList[indexTargetList].position.z)
			{
				zResult = false;
			}
			else
			{
				zResult = true;
			}
		}
		else
		{
			zResult = true;
		}
		return zResult;
	}

	private void checkConstraints()
	{
		// Flags each axis whose position differs from the target, so Update moves only those.
		if (transform.position.x != targetTransformList[indexTargetList].position.x)
		{
			constraintsPosition.x = 1;
		}
		else
		{
			constraintsPosition.x = 0;
		}
		if (transform.position.y != targetTransformList[indexTargetList].position.y)
		{
			constraintsPosition.y = 1;
		}
		else
		{
			constraintsPosition.y = 0;
		}
		if (transform.position.z != targetTransformList[indexTargetList].position.z)
		{
			constraintsPosition.z = 1;
		}
		else
		{
			constraintsPosition.z = 0;
		}
	}

	public virtual void SetTargetTransform(int listIndex)
	{
		// An index at or past the end of the list is ignored and leaves the current target
		// unchanged.
		if (listIndex < targetTransformList.Length)
		{
			indexTargetList = listIndex;
			checkConstraints();
			if (useDynamicSpeed)
			{
				// The start position is recorded only for dynamic speed, where Update uses it to
				// compute dynamicSpeedOffset.
				startPosition = transform.position;
				startRotation = transform.rotation;
			}
			Interrupt("TARGET_NEW");
		}
	}

	public virtual void Main()
	{
	}
}
