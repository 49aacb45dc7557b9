/*
 * Holds a detection flag and a timed window. OnTimeOutGravityVelocity opens the window, and Update
 * closes it after secondsTimeOutGravityVelocity seconds of real time.
 */
using UnityEngine;

public class Detect3dBall : MonoBehaviour 
{
	public bool enableDetection= true;
	
	private bool enableTimeOutGravityVelocity = false;
	public double secondsTimeOutGravityVelocity = 1;
	private bool isTimeOutRunning = false;
	[System.NonSerialized]
	private double lastTime;
	
	// Use this for initialization
	public void Start () 
	{			
	}
	
	// Update is called once per frame
	public void Update () 
	{		
		if(Globals.isEditMode)
			return; //--------------------------------


			
		if(isTimeOutRunning)
		{		
			// Uses real time, so Time.timeScale does not affect it. Started at 10.0 with 1 second,
			// the window closes on the first Update at or after 11.0. In edit mode Update returns
			// early, so the window stays open.
			if((Time.realtimeSinceStartup - lastTime) >= secondsTimeOutGravityVelocity)
			{							
				enableTimeOutGravityVelocity = false;
				isTimeOutRunning = false;
			}			
		}
	}

	
	public bool IsDetectable()
	{
		return(enableDetection);
	}

	public bool IsEnableTimeOutGravityVelocity()
	{
		return(enableTimeOutGravityVelocity);
	}
	
	public void EnableDetection(bool enable)
	{
		if(enableDetection != enable)
			enableDetection = enable;
	} 
	
	public void OnTimeOutGravityVelocity() 
	{
		// Calling this again while the window is running restarts it from now.
		isTimeOutRunning = true;	
		enableTimeOutGravityVelocity = true;
		lastTime = Time.realtimeSinceStartup;	
	}
}
