/*
 * Sets the renderer's material colour to gray once at Awake.
 */
using UnityEngine;

[System.Serializable]
public partial class textX : MonoBehaviour {
	public virtual void Awake () {
		renderer.material.color = Color.gray;
	}

	public virtual void Main () {
	}
}
