/*
 * Declares two private references and two methods with empty bodies.
 */
using System;


[Serializable]
public class giz : UnityEngine.MonoBehaviour
	{
private UnityEngine.GameObject goGiz;
private MouseUserPerspectivePlane scrMouse;
public virtual void Awake ()
{
}
public virtual void StopGizmoRunning ()
{
}
	}
