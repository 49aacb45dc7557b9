/*
 * Tints the renderer's material an opaque yellow once at Awake.
 */
using UnityEngine;

[System.Serializable]
public partial class textColor : MonoBehaviour {
	public virtual void Awake () {
		renderer.material.color = new Color (1.0f, 0.9215686f, 0.01568628f, 1.0f);
	}

	public virtual void Main () {
	}
}
