/*
 * Pins the assigned goHoldPosition object to hold_position_x_val and hold_position_y_val every
 * frame in Update. This happens only while Globals.isEditMode is set and enableHoldPosition is
 * true, which is its default. Its velocities are cleared before x and then y are overwritten, and
 * z is kept.
 */
using UnityEngine;

[System.Serializable]
public class HoldPositionExtended : MonoBehaviour
{
    public float hold_position_x_val;

    public float hold_position_y_val;

    public GameObject goHoldPosition;

    public bool enableHoldPosition;

    public HoldPositionExtended()
    {
        enableHoldPosition = true;
    }

    public virtual void Update()
    {
        // If goHoldPosition is unassigned the block is skipped, and an assigned object needs a
        // Rigidbody, since its velocities are written unconditionally.
        if (Globals.isEditMode && enableHoldPosition && goHoldPosition)
        {
            goHoldPosition.rigidbody.angularVelocity = Vector3.zero;
            goHoldPosition.rigidbody.velocity = Vector3.zero;

            // Positionen bestimmen und erzwingen
            Vector3 position = goHoldPosition.transform.position;
            position.x = hold_position_x_val;
            goHoldPosition.transform.position = position;
            position = goHoldPosition.transform.position;
            position.y = hold_position_y_val;
            goHoldPosition.transform.position = position;
        }
    }

    public virtual void Main()
    {
    }
}
