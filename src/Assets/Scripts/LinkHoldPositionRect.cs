/*
 * Forwards On_HideLinesH and On_HideLinesV calls to the HoldPositionRect component taken from
 * goLinkWithScript in Awake; with no object assigned, both calls do nothing.
 */
using UnityEngine;

[System.Serializable]
public class LinkHoldPositionRect : MonoBehaviour {
	public GameObject goLinkWithScript;
	HoldPositionRect scriptHoldPositionRectToLink;
	public virtual void  Awake (){
		if (goLinkWithScript) scriptHoldPositionRectToLink = goLinkWithScript.GetComponent(typeof(HoldPositionRect)) as HoldPositionRect;
	}
	public virtual void  On_HideLinesH (){
		if (goLinkWithScript) scriptHoldPositionRectToLink.OnHideLinesH();
	}
	public virtual void  On_HideLinesV (){
		if (goLinkWithScript) scriptHoldPositionRectToLink.OnHideLinesV();
	}
	public virtual void  Main (){
	}
}// class LinkHoldPositionRect
