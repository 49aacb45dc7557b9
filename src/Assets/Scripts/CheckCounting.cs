/*
 * Plays an animation when GabelDetektorN5 reports completion outside edit mode, resets that count
 * in edit mode and stops the audio at level finish. StopToReverse and StopAnimation share
 * isReverse: the first schedules a slower sound, and the second then resets the count and stops
 * the animation, or otherwise replays the sound at normal pitch.
 */
using UnityEngine;
using System.Collections;

public class CheckCounting : MonoBehaviour 
{
	private bool isReverse = false;
	public float volumePrefabBasic = 0.2f;
	private float volumeUserOptionmenue = 50;
		
	public void Awake()
	{		
		if(PlayerPrefs.HasKey("SOUND_SENSIBILITY"))	// Wert schon vorher gesetzt ?
			volumeUserOptionmenue = PlayerPrefs.GetInt("SOUND_SENSIBILITY");
		else
			volumeUserOptionmenue = 50; // gesetzten Wert annehmen = 50
		
		if(audio)
			audio.volume = volumePrefabBasic * 2 * volumeUserOptionmenue/100;
	}
	
	public void Update () 
	{				
		if(GabelDetektorN5.isCompleted && !Globals.isEditMode)
			animation.Play();		
		if(Globals.isEditMode)
			GabelDetektorN5.ResetCount();
		if(Globals.isSequenceFinishLevel)
			audio.Stop();
	}
	
	public void StopToReverse() 
	{
		// Only the first call starts the delayed sound, until StopAnimation clears the flag.
		if(!isReverse)
		{
			isReverse = true;		
			StartCoroutine(DelaySound());
		}
	}
	
	public void StopAnimation() 
	{
		if(isReverse)
		{
			GabelDetektorN5.ResetCount(); 
			isReverse = false;
			animation.Stop();		
		} else 
		{		
			audio.pitch = 1;
			audio.Play(); 	
		}	
	}
	
	    public IEnumerator DelaySound() 
		{
        	yield return new WaitForSeconds(2.6f);
		
			audio.pitch = 0.7f;					
			audio.Play(); 	
		}	
}
