/*
 * Moves the main camera smoothly toward a point set relative to a focus object, but only while the
 * show room is showing and movement is enabled. The focus object stays invisible.
 */
using System;
using UnityEngine;

[Serializable]
public class CamShowRoomPack : MonoBehaviour
{
	private float smoothTimeCam = 0.9f;

	private Vector3 targetPosition2;

	private Vector3 pos2;

	private Vector3 velocity = Vector3.zero;

	public GameObject goFOCUS_CAM;

	public bool enableCamMove;

	public float offsetCam_Z;

	public virtual void Awake()
	{
		goFOCUS_CAM.renderer.enabled = false;
	}

	public virtual void Start()
	{
		pos2.x = 0;
		pos2.y = 0;
		// This is a local offset of 13 units behind the focus along its z axis, shifted by
		// offsetCam_Z.
		pos2.z = -13 + offsetCam_Z;
	}

	public virtual void Update()
	{
	}

	public virtual void OnGUI()
	{
		if (!Globals.isShowRoomShowing)
		{
			return;
		}
		if (enableCamMove)
		{
			smothMoveCamToSelectedObject();
		}
	}

	private void smothMoveCamToSelectedObject()
	{
		if (goFOCUS_CAM != null)
		{
			// TransformPoint applies the focus object's position, rotation and scale, so the
			// camera target follows that object.
			targetPosition2 = goFOCUS_CAM.transform.TransformPoint(pos2);
			Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, targetPosition2, ref velocity, smoothTimeCam);
		}
	}
}
