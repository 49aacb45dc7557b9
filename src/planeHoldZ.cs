/*
 * Keeps the object's z position fixed at its value from Awake by writing it back every frame,
 * while x and y stay free.
 */
using UnityEngine;

[System.Serializable]
public partial class planeHoldZ : MonoBehaviour {
	private float posZHold;

	public virtual void Awake () {
		posZHold= transform.position.z;
	}

	public virtual void Update () {
		var  newPos= transform.position;
		newPos.z= posZHold;
		transform.position= newPos;
	}

	public virtual void Main () {
	}
}
