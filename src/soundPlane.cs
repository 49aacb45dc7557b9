/*
 * Lowers the audio pitch as the pivot tilts. The pitch is one minus the absolute x component of
 * the pivot's rotation quaternion, so an x of -0.3 gives a pitch of 0.7.
 */
using UnityEngine;

[System.Serializable]
public partial class soundPlane : MonoBehaviour {
	public GameObject goPivot;
	private float val;

	public virtual void Update () {
		val = goPivot.transform.rotation.x;
		if (val < 0) {
			val *= -1;
		}
		val = 1 - val;
		audio.pitch = val;
	}

	public virtual void Main () {
	}
}
