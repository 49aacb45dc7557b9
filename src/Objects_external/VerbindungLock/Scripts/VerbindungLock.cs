/*
 * Holds the lock flag that VerbinderN3 reads before attaching an object, and each frame limits
 * this object's rigidbody. In edit mode (Globals.isEditMode) it zeroes linear and angular
 * velocity. Otherwise, while the object has any parent, as it does after VerbinderN3 attaches it,
 * it clamps each velocity axis to [−limitVelocity, limitVelocity]. By default the object is locked
 * with a limit of 2.
 */
using UnityEngine;

[System.Serializable]
public class VerbindungLock : MonoBehaviour
{
	//public
	public bool enableLock;
	public float limitVelocity;
	
	public VerbindungLock()
	{
		enableLock = true;
		limitVelocity = 2f;
	}
	
	//lock 
	public virtual void Lock()
	{
		enableLock = true;
	}
	public virtual void Unlock()
	{
		enableLock = false;
	}
	public virtual bool IsLocked()
	{
		return enableLock;
	}
	//stop motion in edit mode, limit velocity while connected
	public virtual void Update()
	{
		//pre-editor
		if(Globals.isEditMode)
		{
			this.gameObject.rigidbody.velocity = Vector3.zero;
			this.gameObject.rigidbody.angularVelocity = Vector3.zero;
		}
		else
		{
			// Clamping applies only while the object is parented; free objects keep their
			// velocity.
			if (this.gameObject.transform.parent != null)
			{
				Vector3 tmpVec3;
				
				// Each axis is clamped separately and only its own component is replaced; with
				// limit 2, z = −3.5 becomes −2, while z = 1.5 stays unchanged.
				if(this.gameObject.rigidbody.velocity.z < 0 && this.gameObject.rigidbody.velocity.z < -limitVelocity)
				{
					tmpVec3 = this.gameObject.rigidbody.velocity;
					tmpVec3.z = -limitVelocity;
					this.gameObject.rigidbody.velocity = tmpVec3;
				}
				else if(this.gameObject.rigidbody.velocity.z > 0 && this.gameObject.rigidbody.velocity.z > limitVelocity)
				{
					tmpVec3 = this.gameObject.rigidbody.velocity;
					tmpVec3.z = limitVelocity;
					this.gameObject.rigidbody.velocity = tmpVec3;
				}
				
				
				if(this.gameObject.rigidbody.velocity.x < 0 && this.gameObject.rigidbody.velocity.x < -limitVelocity)
				{
					tmpVec3 = this.gameObject.rigidbody.velocity;
					tmpVec3.x = -limitVelocity;
					this.gameObject.rigidbody.velocity = tmpVec3;
				}
				else if(this.gameObject.rigidbody.velocity.x > 0 && this.gameObject.rigidbody.velocity.x > limitVelocity)
				{
					tmpVec3 = this.gameObject.rigidbody.velocity;
					tmpVec3.x = limitVelocity;
					this.gameObject.rigidbody.velocity = tmpVec3;
				}
				
				
				if(this.gameObject.rigidbody.velocity.y < 0 && this.gameObject.rigidbody.velocity.y < -limitVelocity)
				{
					tmpVec3 = this.gameObject.rigidbody.velocity;
					tmpVec3.y = -limitVelocity;
					this.gameObject.rigidbody.velocity = tmpVec3;
				}
				else if(this.gameObject.rigidbody.velocity.y > 0 && this.gameObject.rigidbody.velocity.y > limitVelocity)
				{
					tmpVec3 = this.gameObject.rigidbody.velocity;
					tmpVec3.y = limitVelocity;
					this.gameObject.rigidbody.velocity = tmpVec3;
				}
			}
		}
	}
	//obligatory
	public virtual void Main() {}
}
