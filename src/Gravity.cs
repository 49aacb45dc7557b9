/*
 * Stores a gravity on/off flag that starts as true, and SetGravity reports true only when it
 * actually changes the value.
 */
using UnityEngine;

[System.Serializable]
public class Gravity : MonoBehaviour
{
    private bool enableGravity;

    public Gravity()
    {
        enableGravity = true;
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        return;
    }

    public virtual bool IsGravity()
    {
        return this.enableGravity;
    }

    public virtual bool SetGravity(bool enable)
    {
        // Passing the current value returns false without calling OnMsg_GravityStatusChanged, so
        // the hook runs only on a real change.
        if (enableGravity == enable)
        {
            return false;
        }
        else
        {
            enableGravity = enable;
            OnMsg_GravityStatusChanged();
            return true;
        }
    }

    public virtual void OnMsg_GravityStatusChanged()
    {
    }

    public virtual void Main()
    {
    }
}
