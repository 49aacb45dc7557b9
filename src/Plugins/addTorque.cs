/*
 * Each physics step adds torque about the object's up axis of amount × Time.deltaTime (default 50)
 * and caps angular speed at maxAngularVelocity (default 1).
 */
using UnityEngine;

[System.Serializable]
public class addTorque : MonoBehaviour
{
	public float amount;
	public float maxAngularVelocity;
	
	public addTorque()
	{
		amount = 50f;
		maxAngularVelocity = 1;
	}
	
	public virtual void FixedUpdate()
	{
		float tmpVal = 1 * amount * Time.deltaTime;
		rigidbody.AddTorque(transform.up * tmpVal);
		rigidbody.maxAngularVelocity = maxAngularVelocity;
	}
	
	//obligatory
	public virtual void Main() {}
}
