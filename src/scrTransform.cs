/*
 * Declares only empty Unity lifecycle methods, so attaching it adds no behaviour.
 */
using UnityEngine;

[System.Serializable]
public partial class scrTransform : MonoBehaviour {
	public virtual void Awake () {
	}

	public virtual void Start () {
	}

	public virtual void Update () {
	}

	public virtual void Main () {
	}
}
