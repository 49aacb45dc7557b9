/*
 * Shifts the x and y position of a separate ball-release object by an inspector-set offset chosen
 * from this object's own rotation, once each time edit mode ends. Update watches
 * Globals.isEditMode and uses run_isCorrected so CorrectNow runs a single time after edit mode is
 * left. Returning to edit mode clears the flag, so the next exit applies a correction again.
 * CorrectNow picks one of seven offset pairs by the band the rotation's z value falls in, adding
 * the pair for positive z and subtracting it for negative z.
 */
using UnityEngine;

[System.Serializable]
public class KorrekturBallkanoneAbgabe : MonoBehaviour {
	public GameObject goBallAbgabe;
	/// <summary>
	/// Seven x/y pairs, one per 0.1-wide band of rotation z. Pair n covers z from (n-1)/10 up to
	/// n/10, and the same pair is used mirrored for the matching negative band.
	/// </summary>
	public float ref_OffsetCorr_x_bei_z_0_1;
	public float ref_OffsetCorr_y_bei_z_0_1;
	public float ref_OffsetCorr_x_bei_z_0_2;
	public float ref_OffsetCorr_y_bei_z_0_2;
	public float ref_OffsetCorr_x_bei_z_0_3;
	public float ref_OffsetCorr_y_bei_z_0_3;
	public float ref_OffsetCorr_x_bei_z_0_4;
	public float ref_OffsetCorr_y_bei_z_0_4;
	public float ref_OffsetCorr_x_bei_z_0_5;
	public float ref_OffsetCorr_y_bei_z_0_5;
	public float ref_OffsetCorr_x_bei_z_0_6;
	public float ref_OffsetCorr_y_bei_z_0_6;
	public float ref_OffsetCorr_x_bei_z_0_7;
	public float ref_OffsetCorr_y_bei_z_0_7;
	/// <summary>
	/// True once CorrectNow has run for the current play phase; it is reset only while in edit
	/// mode.
	/// </summary>
	bool run_isCorrected;
	public virtual void  Start (){
	}
	public virtual void  Update (){
		if (!Globals.isEditMode) {
			if (!run_isCorrected) {
				// The flag is set before the call so the correction happens on the first Update
				// outside edit mode and not on every later frame.
				run_isCorrected = true;
				CorrectNow ();
			} // if has corrected ONCE
		} // if edit-mode
		else // if EDIT-mode
		run_isCorrected = false;
		// if also in PLAY-mode or back to EDIT-mode not corrected anymore
	}
	/// <summary>
	/// The offsets are added to the current position, not to a stored base position, so every call
	/// moves the object again. Two exits from edit mode shift it by twice the offset.
	/// </summary>
	public virtual void  CorrectNow (){
		// z in Array [0.01, 0.11, 0.21, 0.31, 0.41, 0.51, 0.61, 0.71]
		if (transform.rotation.z > 0) {
			if (transform.rotation.z >= 0 && transform.rotation.z < 0.1f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x + ref_OffsetCorr_x_bei_z_0_1;
				pos.y = pos.y + ref_OffsetCorr_y_bei_z_0_1;
				goBallAbgabe.transform.position = pos;
			} else if (transform.rotation.z >= 0.1f && transform.rotation.z < 0.2f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x + ref_OffsetCorr_x_bei_z_0_2;
				pos.y = pos.y + ref_OffsetCorr_y_bei_z_0_2;
				goBallAbgabe.transform.position = pos;
			} else if (transform.rotation.z >= 0.2f && transform.rotation.z < 0.3f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x + ref_OffsetCorr_x_bei_z_0_3;
				pos.y = pos.y + ref_OffsetCorr_y_bei_z_0_3;
				goBallAbgabe.transform.position = pos;
			} else if (transform.rotation.z >= 0.3f && transform.rotation.z < 0.4f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x + ref_OffsetCorr_x_bei_z_0_4;
				pos.y = pos.y + ref_OffsetCorr_y_bei_z_0_4;
				goBallAbgabe.transform.position = pos;
			} else if (transform.rotation.z >= 0.4f && transform.rotation.z < 0.5f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x + ref_OffsetCorr_x_bei_z_0_5;
				pos.y = pos.y + ref_OffsetCorr_y_bei_z_0_5;
				goBallAbgabe.transform.position = pos;
			} else if (transform.rotation.z >= 0.5f && transform.rotation.z < 0.6f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x + ref_OffsetCorr_x_bei_z_0_6;
				pos.y = pos.y + ref_OffsetCorr_y_bei_z_0_6;
				goBallAbgabe.transform.position = pos;
			} else if (transform.rotation.z >= 0.6f && transform.rotation.z < 0.7f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x + ref_OffsetCorr_x_bei_z_0_7;
				pos.y = pos.y + ref_OffsetCorr_y_bei_z_0_7;
				goBallAbgabe.transform.position = pos;
			}
		} else {
			// z in Array [-0.01, -0.11, -0.21, -0.31, -0.41, -0.51, -0.61, -0.71]
			if (transform.rotation.z > -0.1f && transform.rotation.z < 0) {
				// This and the following branches mirror the positive bands and subtract the pair.
				// For example, z = -0.25 reaches the third branch and subtracts the _0_3 pair. A z
				// of exactly 0 enters this else but fails every test, so, like z <= -0.7, it moves
				// nothing.
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x - ref_OffsetCorr_x_bei_z_0_1;
				pos.y = pos.y - ref_OffsetCorr_y_bei_z_0_1;
				goBallAbgabe.transform.position = pos;
			} else if (transform.rotation.z > -0.2f && transform.rotation.z <= -0.1f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x - ref_OffsetCorr_x_bei_z_0_2;
				pos.y = pos.y - ref_OffsetCorr_y_bei_z_0_2;
				goBallAbgabe.transform.position = pos;
			} else if (transform.rotation.z > -0.3f && transform.rotation.z <= -0.2f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x - ref_OffsetCorr_x_bei_z_0_3;
				pos.y = pos.y - ref_OffsetCorr_y_bei_z_0_3;
				goBallAbgabe.transform.position = pos;
			} else if (transform.rotation.z > -0.4f && transform.rotation.z <= -0.3f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x - ref_OffsetCorr_x_bei_z_0_4;
				pos.y = pos.y - ref_OffsetCorr_y_bei_z_0_4;
				goBallAbgabe.transform.position = pos;
			} else if (transform.rotation.z > -0.5f && transform.rotation.z <= -0.4f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x - ref_OffsetCorr_x_bei_z_0_5;
				pos.y = pos.y - ref_OffsetCorr_y_bei_z_0_5;
				goBallAbgabe.transform.position = pos;
			} else if (transform.rotation.z > -0.6f && transform.rotation.z <= -0.5f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x - ref_OffsetCorr_x_bei_z_0_6;
				pos.y = pos.y - ref_OffsetCorr_y_bei_z_0_6;
				goBallAbgabe.transform.position = pos;
			} else if (transform.rotation.z > -0.7f && transform.rotation.z <= -0.6f) {
				Vector3 pos = goBallAbgabe.transform.position;
				pos.x = pos.x - ref_OffsetCorr_x_bei_z_0_7;
				pos.y = pos.y - ref_OffsetCorr_y_bei_z_0_7;
				goBallAbgabe.transform.position = pos;
			}
		}
	}
	public virtual void  Main (){
	}
}// class KorrekturBallkanoneAbgabe
