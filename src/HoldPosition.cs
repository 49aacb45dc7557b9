/*
 * While Globals.isEditMode is set and Globals.Obj00 exists, pins that object in place on every
 * physics step. Its linear and angular velocity are zeroed, then hold_position_x_val and
 * hold_position_y_val are written into its position, and z is left unchanged.
 */
using UnityEngine;

[System.Serializable]
public class HoldPosition : MonoBehaviour
{
    public float hold_position_x_val;

    public float hold_position_y_val;

    public HoldPosition()
    {
    }

    public virtual void FixedUpdate()
    {
        if (Globals.isEditMode && Globals.Obj00)
        {
            // Obj00 must have a Rigidbody, because both velocities are written without a check.
            Globals.Obj00.rigidbody.angularVelocity = Vector3.zero;
            Globals.Obj00.rigidbody.velocity = Vector3.zero;

            // Positionen bestimmen und erzwingen
            Vector3 position = Globals.Obj00.transform.position;
            position.x = hold_position_x_val;
            Globals.Obj00.transform.position = position;
            // The position is read again after the x write, so the y write starts from the
            // transform that already holds the new x.
            position = Globals.Obj00.transform.position;
            position.y = hold_position_y_val;
            Globals.Obj00.transform.position = position;
        }
    }

    public virtual void Main()
    {
    }
}
