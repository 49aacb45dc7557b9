/*
 * While edit mode is on, clears this object's z rotation every frame and sets its local scale from
 * MenueMain._stateCamSmoth.
 */
using System;


[Serializable]
public class holdRotEditBut : UnityEngine.MonoBehaviour
	{
public holdRotEditBut(){}
public virtual void Update ()
{
if(!Globals.isEditMode)
	{
	return;
	}
UnityEngine.Vector3 curEuler = this.transform.eulerAngles;
curEuler.z = 0;
this.transform.eulerAngles = curEuler;
UnityEngine.Vector3 curScale = this.transform.localScale;
// State 1 gives the larger scale; state 2 and every other value share the smaller one.
if(MenueMain._stateCamSmoth == 2)
	{
	curScale.x = 0.2857999f;
	curScale.y = 0.2857999f;
	curScale.z = 1.52427f;
	}
else
	if(MenueMain._stateCamSmoth == 1)
		{
		curScale.x = 0.47442782f;
		curScale.y = 0.47442782f;
		curScale.z = 2.5302882f;
		}
	else
		{
		curScale.x = 0.2857999f;
		curScale.y = 0.2857999f;
		curScale.z = 1.52427f;
		}
this.transform.localScale = curScale;
}
	}
