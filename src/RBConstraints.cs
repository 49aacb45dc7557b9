/*
 * Sets the rigidbody's constraints on each change between edit and play mode. While editing, the
 * body is frozen entirely; in play, it moves only in the x-y plane and rotates only about z. The
 * two flags make each switch apply once.
 */
using UnityEngine;

[System.Serializable]
public class RBConstraints : MonoBehaviour {
	private bool _setConstraintsEditMode = false;
	private bool _setConstraintsPlayMode = false;
	
	public virtual void Update() {
		if ( Globals.isEditMode ) {
			if ( _setConstraintsEditMode==false ) {
				_setConstraintsEditMode=true;
				_setConstraintsPlayMode=false;
				gameObject.rigidbody.constraints = RigidbodyConstraints.FreezeAll;
			}
		}
		else if ( _setConstraintsPlayMode==false ) {
				_setConstraintsPlayMode=true;
				_setConstraintsEditMode=false;
				gameObject.rigidbody.constraints = RigidbodyConstraints.None;
				gameObject.rigidbody.constraints = RigidbodyConstraints.FreezePositionZ | RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationY;
		}
	}

  public virtual void  Main (  )  {
  }
}
