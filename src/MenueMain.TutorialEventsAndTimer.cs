/*
 * Tutorial step callbacks that set completion flags, with some steps first stopping an object's
 * motion, changing its hold position or enabling edit mode. The file also draws a level and
 * play-time label and runs a coroutine that counts play time once per second. Each callback checks
 * curTutorialLesson or another flag before acting.
 */
using UnityEngine;

public partial class MenueMain : MonoBehaviour
{
    public virtual void OnTut_2_FinishStep1()
    {
        if (curTutorialLesson != 3)
        {
            // GetComponent(Type) returns null when the component is absent, and the check then
            // skips disabling hold-position.
            HoldPositionExtended component = (HoldPositionExtended)Globals.Obj01.GetComponent(typeof(HoldPositionExtended));
            if (component)
                component.enableHoldPosition = false;
            tut_01_FinishStep1 = true;
        }
    }

    public virtual void OnTut_1_FinishStep1()
    {
        if (curTutorialLesson != 3)
            tut_01_FinishStep1 = true;
    }

    public virtual void OnTut_1_FinishStep2()
    {
        tut_01_FinishStep2 = true;
    }

    public virtual void OnTut_1_FinishStep3()
    {
        Globals.Obj01.rigidbody.velocity = Vector3.zero;
        tut_01_FinishStep3 = true;
    }

    public virtual void OnTut_1_FinishStep4()
    {
        // Outside lesson 4, motion is zeroed and the current x and y are recorded as the hold
        // values.
        if (curTutorialLesson != 4)
        {
            Globals.Obj01.rigidbody.velocity = Vector3.zero;
            Globals.Obj01.rigidbody.angularVelocity = Vector3.zero;

            ((HoldPositionExtended)Globals.Obj01.GetComponent(typeof (HoldPositionExtended))).hold_position_x_val =
                Globals.Obj01.transform.position.x;
            ((HoldPositionExtended)Globals.Obj01.GetComponent(typeof (HoldPositionExtended))).hold_position_y_val =
                Globals.Obj01.transform.position.y;
        }
        // Step 4 is not flagged once step 5 has already finished.
        if (!tut_01_FinishStep5)
            tut_01_FinishStep4 = true;
    }

    public virtual void OnTut_1_FinishStep5()
    {
        Globals.Obj00.rigidbody.velocity = Vector3.zero;
        Globals.Obj00.rigidbody.angularVelocity = Vector3.zero;
        tut_01_FinishStep5 = true;
        // The force is scaled by frame time. At 0.02 s per frame it is 20 units upward, so the
        // push varies with frame rate.
        Globals.Obj00.rigidbody.AddForce(
            Vector3.up*Time.deltaTime*1000);
        Globals.isEditMode = true;
    }

    public virtual void OnTut_2_FinishStep4()
    {
        if (_ignoreA)
            return;
        tut_01_FinishStep4 = true;
    }

    public virtual void ShowLevelInfos()
    {
        var width = 200;
        var height = 28;
        // This centers a 200-pixel-wide box horizontally, 13 pixels above the bottom edge.
        var x = Screen.width/2 - width/2;
        var y = Screen.height - height - 13;
        GUI.skin.label.fontSize = 14;
        GUI.skin.label.fontStyle = FontStyle.Bold;
        GUI.color = Color.black;
        GUI.Label(
            new Rect(x + 3, y, width, height),
            sLevel + ": " + _curLevelID + ", " + sTime + ": " + FormatSeconds(_secondsCurPlayed));
        // The shared GUI skin and color are reset so later GUI calls are not drawn bold and black.
        GUI.skin.label.fontStyle = FontStyle.Normal;
        GUI.color = Color.white;
    }

    public virtual System.Collections.IEnumerator CountSeconds()
    {
        // Each start takes a new run number, so an older coroutine sees the mismatch and exits
        // instead of double-counting.
        int run = ++_countingSecondsRun;
        while (_countingSeconds && run == _countingSecondsRun)
        {
            _secondsCurPlayed++;
            yield return new WaitForSeconds(1);
        }
    }

    public virtual string FormatSeconds(int sec)
    {
        // For example, 125 gives "02:05". Minutes are not capped, so 6000 gives "100:00".
        return string.Format("{0:00}:{1:00}", sec/60, sec%60);
    }
}
