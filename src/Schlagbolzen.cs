using UnityEngine;

// The firing pin of the lift: touched by the ball in play, it runs (its animation) until the lift,
// back at the bottom, stops it (LiftStopControl.OnStopBottom); edit mode stops it too.
[System.Serializable]
public class Schlagbolzen : MonoBehaviour
{
	[System.NonSerialized]
	public static bool running = false;
	
	/// <summary>
	/// All access goes through this property so a subclass can swap in a static flag of its own.
	/// The flag is static, so every pin of one class runs or stops together.
	/// </summary>
	protected virtual bool isRunning { get { return running; } set { running = value; } }
	
	public void Update ()
	{
		// Edit mode forces the stop on every frame.
		if (Globals.isEditMode)
			isRunning = false;
		
		if (isRunning)
			animation.Play();
		else
			animation.Stop();
	}
	
	public void OnCollisionEnter (Collision hit)
	{
		if (!Globals.isEditMode && hit.gameObject == Globals.Obj00)
			isRunning = true;
	}
}
