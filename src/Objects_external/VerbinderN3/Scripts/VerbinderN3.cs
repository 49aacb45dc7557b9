/*
 * Attaches up to three colliding objects to itself as children, one per slot A, B and C, and
 * detaches each one when its collision ends. An object is taken only if it has a VerbindungLock
 * whose IsLocked returns true. While it is attached, its HoldPositionExtended, if present, has
 * enableHoldPosition off, and detaching turns it back on. Slots fill in the order A, B, C, at most
 * one per OnCollisionStay call. OnCollisionExit releases the first slot holding the exiting
 * object, restores its old parent and applies _setTransformToGO.
 */
using UnityEngine;

[System.Serializable]
public class VerbinderN3 : MonoBehaviour
{
	// Private Var
	private GameObject goConnectA = null;
	/// <summary>
	/// Slot flag; goConnectA keeps its last object after release, so this flag, not a null check,
	/// tells whether the slot is in use.
	/// </summary>
	private bool isCurConnectA = false;
	private Transform transformOldA = null;
	private Transform transformOldParentA = null;

	private GameObject goConnectB = null;
	private bool isCurConnectB = false;
	private Transform transformOldB = null;
	private Transform transformOldParentB = null;
	
	private GameObject goConnectC = null;
	private bool isCurConnectC = false;
	private Transform transformOldC = null;
	private Transform transformOldParentC = null;
	
	public virtual void OnCollisionStay(Collision hit)
	{
		// Objects without a VerbindungLock, or whose lock is off, are ignored.
		if(hit.gameObject.GetComponent(typeof(VerbindungLock)) == null) return;
		if(!(hit.gameObject.GetComponent(typeof(VerbindungLock)) as VerbindungLock).IsLocked()) return;
		
		HoldPositionExtended tmpHPE = null;
		
		// A repeated stay event from an object already held in A falls through to B's branch,
		// where it matches goConnectA and returns, so the same object is never held twice.
		if(!isCurConnectA)
		{
			// prevent ignoring curr. connected GO
			if(hit.transform.gameObject == goConnectB && isCurConnectB) return;
			if(hit.transform.gameObject == goConnectC && isCurConnectC) return;
			
			goConnectA = hit.transform.gameObject;
			// The old parent is saved before reparenting so OnCollisionExit can put it back.
			transformOldParentA = hit.transform.parent;
			transformOldA = hit.transform;
			// As a child, the object follows this object's movement.
			hit.transform.parent = this.gameObject.transform;
			
			tmpHPE = (goConnectA.GetComponent(typeof(HoldPositionExtended)) as HoldPositionExtended);
			// Hold-position is turned off while attached.
			if(tmpHPE) tmpHPE.enableHoldPosition = false;
			
			isCurConnectA = true;
		}
		else if(!isCurConnectB)
		{
			// prevent ignoring curr. connected GO
			if(hit.transform.gameObject == goConnectA && isCurConnectA) return;
			if(hit.transform.gameObject == goConnectC && isCurConnectC) return;
			
			goConnectB = hit.transform.gameObject;
			transformOldParentB = hit.transform.parent;
			transformOldB = hit.transform;
			hit.transform.parent = this.gameObject.transform;
			
			tmpHPE = (goConnectB.GetComponent(typeof(HoldPositionExtended)) as HoldPositionExtended);
			if(tmpHPE) tmpHPE.enableHoldPosition = false;
			
			isCurConnectB = true;
		}
		else if(!isCurConnectC)
		{
			// prevent ignoring curr. connected GO
			if(hit.transform.gameObject == goConnectA && isCurConnectA) return;
			if(hit.transform.gameObject == goConnectB && isCurConnectB) return;
			
			goConnectC = hit.transform.gameObject;
			transformOldParentC = hit.transform.parent;
			transformOldC = hit.transform;
			hit.transform.parent = this.gameObject.transform;
			
			tmpHPE = (goConnectC.GetComponent(typeof(HoldPositionExtended)) as HoldPositionExtended);
			if(tmpHPE) tmpHPE.enableHoldPosition = false;
			
			isCurConnectC = true;
		}
	}
	
	/// <summary>
	/// Copies the world position of tf to go, then the x, y and z components of tf's rotation
	/// quaternion, leaving go's w component unchanged.
	/// </summary>
	private void _setTransformToGO(GameObject go, Transform tf)
	{
		Vector3 tmpVec3 = go.transform.position;
		tmpVec3.x = tf.transform.position.x;
		go.transform.position = tmpVec3;
		
		tmpVec3 = go.transform.position;
		tmpVec3.y = tf.transform.position.y;
		go.transform.position = tmpVec3;
		
		tmpVec3 = go.transform.position;
		tmpVec3.z = tf.transform.position.z;
		go.transform.position = tmpVec3;	
		
		Quaternion tmpQu = go.transform.rotation;
		tmpQu.x = tf.transform.rotation.x;
		go.transform.rotation = tmpQu;
		
		tmpQu = go.transform.rotation;
		tmpQu.y = tf.transform.rotation.y;
		go.transform.rotation = tmpQu;
		
		tmpQu = go.transform.rotation;
		tmpQu.z = tf.transform.rotation.z;
		go.transform.rotation = tmpQu;
	}
	
	public virtual void OnCollisionExit(Collision hit)
	{
		bool tmpVal = true;
		VerbinderN3 thisClass = this;
		HoldPositionExtended tmpHPE = null;
					
		// tmpVal is always true, so each test checks only the slot flag and whether that slot
		// holds the exiting object.
		if(isCurConnectA ==  tmpVal && goConnectA == hit.transform.gameObject)
		{
			// reset tranformation
			goConnectA.transform.parent = transformOldParentA;
			thisClass._setTransformToGO(goConnectA, transformOldA);
			
			tmpHPE = (goConnectA.GetComponent(typeof(HoldPositionExtended)) as HoldPositionExtended);
			if(tmpHPE) tmpHPE.enableHoldPosition = true;
			
			isCurConnectA = false;
		}
		else if(isCurConnectB ==  tmpVal && goConnectB == hit.transform.gameObject)
		{
			goConnectB.transform.parent = transformOldParentB;
			thisClass._setTransformToGO(goConnectB, transformOldB);
			
			tmpHPE = (goConnectB.GetComponent(typeof(HoldPositionExtended)) as HoldPositionExtended);
			if(tmpHPE) tmpHPE.enableHoldPosition = true;
			
			isCurConnectB = false;
		}
		else if(isCurConnectC ==  tmpVal && goConnectC == hit.transform.gameObject)
		{
			//reset to org. transform
			goConnectC.transform.parent = transformOldParentC;
			thisClass._setTransformToGO(goConnectC, transformOldC);
			
			tmpHPE = (goConnectC.GetComponent(typeof(HoldPositionExtended)) as HoldPositionExtended);
			if(tmpHPE) tmpHPE.enableHoldPosition = true;
			
			isCurConnectC  = false;
		}
	}

	//getter
	public virtual GameObject GetGOConnectedA() 	{	return isCurConnectA? goConnectA : null;}
	/// <summary>
	/// Like GetGOConnectedA, these return null while the slot is free.
	/// </summary>
	public virtual GameObject GetGOConnectedB() 	{ 	return isCurConnectB? goConnectB: null;}
	public virtual GameObject GetGOConnectedC() 	{ 	return isCurConnectC? goConnectC: null;}
	
	
	//obligatory
	public virtual void Main() {}
}
