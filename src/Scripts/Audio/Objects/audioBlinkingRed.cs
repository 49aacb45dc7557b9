/*
 * Sets audio volume from the stored SOUND_SENSIBILITY value, collapses the local scale to zero,
 * and unless the stored session count is 7 or more, plays the object's animation after 7 seconds.
 * PlaySound only sets the pitch.
 */
using UnityEngine;
using System.Collections;

// limit sound on session-start (7) - still not possible to load all sound as preload - mp3 still creating freezing in Google-Android

[System.Serializable]
public class audioBlinkingRed : MonoBehaviour
{
	public float pitch;
	public float delay;
	public float volume;
	
	private string keySessionCount;
	
	private float volumeUserOptionmenue;
	
	public audioBlinkingRed()
	{
		pitch = 1f;
		delay = 1f;
		volume = 1f;
		
		// PlayerPrefs key read by coroutine1 to decide whether to play.
		keySessionCount = "sessionCount";
		
		volumeUserOptionmenue = 50;
	}
	
	public virtual void Awake()
	{
		if(PlayerPrefs.HasKey("SOUND_SENSIBILITY"))
			volumeUserOptionmenue = PlayerPrefs.GetInt("SOUND_SENSIBILITY");
		else
			volumeUserOptionmenue = 50;
		
		// Example: volume 1 and a setting of 50 give 1 × 2 × 50 / 100 = 1; a setting of 25 gives
		// 0.5.
		audio.volume = (volume*2) * volumeUserOptionmenue/100;
		
		
		// The three steps zero x, y and z in turn, leaving the scale at (0, 0, 0).
		Vector3 tmpVec3 = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z);
		
		tmpVec3.x = 0;
		transform.localScale = tmpVec3;
		
		tmpVec3 = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z);
		tmpVec3.y = 0;
		transform.localScale = tmpVec3;
		tmpVec3 = new Vector3(transform.localScale.x, transform.localScale.y, transform.localScale.z);
		tmpVec3.z = 0;
		transform.localScale = tmpVec3;
		
		StartCoroutine(coroutine1());
		
	}
	
	public virtual void PlaySound()
	{
		audio.pitch = pitch;
	}
	
	// delayed sound
	public virtual IEnumerator coroutine1()
	{
		// play only during the first sessions
		if(PlayerPrefs.GetInt(keySessionCount, 0) >= 7) yield break;
		
		// A missing key counts as 0 and so reaches this wait; a count of 7 or more has already
		// ended the coroutine.
		yield return new WaitForSeconds(7);
		
		animation.Play();
	}
	
	
	//obligatory
	public virtual void Main() {}
}
