/*
 * Follows an animation between its top and bottom stops. Reaching bottom stops the animation and
 * clears the running flag that useSchlagbolzenLong selects.
 */
using UnityEngine;

[System.Serializable]
public class LiftStopControl : MonoBehaviour
{
	private string status; // "oben", "unten"
	[System.NonSerialized]
	private GameObject obj;
    public bool useSchlagbolzenLong = false;
	
	
	public LiftStopControl()
	{
		status = "unten";
	}
	
	
	public void Start ()
	{
		obj = gameObject;
		obj.animation.Stop();
	}
	
	
	public void OnStopTop ()
	{
		if(status == "oben")
			return;
		status = "oben";
	}
	
	
	public void OnStopBottom ()
	{
		// The status starts as "unten", so bottom events do nothing until a top event has set it
		// to "oben".
		if(status == "unten")
			return;
		obj.animation.Stop();
		status = "unten";
        if(!useSchlagbolzenLong)
            Schlagbolzen.running = false;
        else
            SchlagbolzenLONG.running = false;
	}
}
