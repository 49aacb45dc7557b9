/*
 * Tracks a mouse press on this object: pressing, or re-entering while pressed, calls Activate, and
 * releasing or leaving calls Deactivate.
 */
using UnityEngine;

[System.Serializable]
public class MouseCheck : MonoBehaviour
{
	
	public bool wasClicked;
	
	
	public MouseCheck()
	{
	}

	
	public void OnMouseDown ()
	{
		wasClicked = true;
		Activate();
	}
	
	
	public void OnMouseUp ()
	{
		wasClicked = false;
		Deactivate();
	}
	
	
	public void OnMouseEnter ()
	{
		if(wasClicked)
			Activate();
	}
	
	
	public void OnMouseExit ()
	{
		Deactivate();
	}

	
	public void Activate ()
	{
	}
	
	
	public void Deactivate ()
	{
	}
}
