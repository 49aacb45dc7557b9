/*
 * Makes an object clickable for editing. A press sends its objID and its scale, move and rotate
 * permissions to Globals.OnPOSTMouseDown, and a release sends objID to Globals.OnPOSTMouseUp.
 * Objects tagged LEVEL_WALL have their Animation component removed.
 */
using UnityEngine;

[System.Serializable]
public class IdentityClick : MonoBehaviour
{
    public int objID;

    public bool enableEditScale;

    public bool enableEditMove;

    public bool enableEditRotate;

    public bool mustReverseAnimByStop;

    public string mustRev1ObjID_Tag;

    public string mustRev1ObjID_AniName;

    public string mustRev2ObjID_Tag;

    public string mustRev2ObjID_AniName;

    public IdentityClick()
    {
        enableEditScale = true;
        enableEditMove = true;
        enableEditRotate = true;
    }

    public virtual void Awake()
    {
        // The same removal runs again in Start, and the check keeps either call from acting on a
        // component that is already gone.
        if (this.gameObject.tag.Equals("LEVEL_WALL") && this.animation)
        {
            UnityEngine.Object.Destroy(this.animation);
        }
    }

    public virtual void Start()
    {
        if (this.gameObject.tag.Equals("LEVEL_WALL") && this.animation)
        {
            UnityEngine.Object.Destroy(this.animation);
        }
    }

    public virtual void OnMouseDown()
    {
        // Presses are ignored while MenueMain.enableShowGUI is false, but releases are still
        // forwarded.
        if (!MenueMain.enableShowGUI)
        {
            return;
        }
        Globals.OnPOSTMouseDown(objID, enableEditScale, enableEditMove, enableEditRotate);
    }

    public virtual void OnMouseUp()
    {
        Globals.OnPOSTMouseUp(objID);
    }

    public virtual void Main()
    {
    }
}
