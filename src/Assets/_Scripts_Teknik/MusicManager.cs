/*
 * Chooses a clip index, which may be random, sets a base volume for that clip, scales it by the
 * stored user setting, and starts a coroutine that plays the clip after a delay. Each frame,
 * Update raises the AudioSource volume toward the target until fadeOut sets the flag. From then on
 * it lowers the volume to zero.
 */
using System;
using System.Collections;
using UnityEngine;

public class MusicManager : UnityEngine.MonoBehaviour
{
	public int musicIDPlayLevel;
	public bool enableRandomID;
	public bool alwaysLoop = true;
	public float waitSecondsToPlay = 3f;
	private float volumeMusic = 1f;
	public float fadeInFactor = 0.25f;
	public float fadeOutFactor = 0.25f;
	
	public UnityEngine.AudioClip[] audioClips;
	
	private bool _EsWurdeEingeblendet;
	private bool _isMute;
	
	private float _oldVolumeBeforeMute = 0;
	private float volumeUserOptionmenue = 50;
	
	public virtual void Awake ()
	{
		
	if(enableRandomID) {
		// The upper bound is exclusive, so the index falls within the clip array.
		musicIDPlayLevel = UnityEngine.Random.Range(0,audioClips.Length);
		}
	// Must run before the scaling below, because it overwrites volumeMusic; indices above 8 keep
	// the previous value.
	selectVolume();
	
	// get sound volume from cookie
	if (PlayerPrefs.HasKey("MUSIC_SENSIBILITY"))
	{
		volumeUserOptionmenue = PlayerPrefs.GetInt("MUSIC_SENSIBILITY"); 
	}  else {
		volumeUserOptionmenue = 50;
	}
		audio.volume = 0;
		_EsWurdeEingeblendet = false;
		
		_isMute = false;
		
		 // A setting of 50 gives a factor of 1; with clip 1 this is 0.7*2*50/100 = 0.7.
		 volumeMusic = volumeMusic * 2 * volumeUserOptionmenue/100;
		StartCoroutine_Auto(yieldMusic());
		
	}
	
	public virtual void selectVolume()
	{
		if (musicIDPlayLevel == 0) volumeMusic = 1f;
		else if (musicIDPlayLevel == 1) volumeMusic = 0.7f;
		else if (musicIDPlayLevel == 2) volumeMusic = 0.8f;
		else if (musicIDPlayLevel == 3) volumeMusic = 0.6f;
		else if (musicIDPlayLevel == 4) volumeMusic = 0.7f;
		else if (musicIDPlayLevel == 5) volumeMusic = 0.6f;
		else if (musicIDPlayLevel == 6) volumeMusic = 1;
		else if (musicIDPlayLevel == 7) volumeMusic = 1;
		else if (musicIDPlayLevel == 8) volumeMusic = 1;
	}
	
	public virtual void Update () 
	{
		 if (!_EsWurdeEingeblendet)
		 {
		 	if (!(this.audio.volume >= this.volumeMusic))
		 	{
			 	// At 0.25 per second, a target of 0.7 is reached in about 2.8 s.
			 	this.audio.volume = this.audio.volume + this.fadeInFactor * Time.deltaTime;
			 	if (!(this.audio.volume <= this.volumeMusic)) this.audio.volume = this.volumeMusic;
		 	}
		 	
		 }
		 else if (_EsWurdeEingeblendet)
		 {
		 
		 	// Nothing shown clears the flag, so after fadeOut the music never fades in again.
		 	if (!(this.audio.volume <= 0))
		 	{
			 	this.audio.volume = this.audio.volume - this.fadeOutFactor *  Time.deltaTime;
			 	if (!(this.audio.volume >= 0)) this.audio.volume = 0;
		 	}
		 }
		 
	}
	
	public virtual void PlayMusic(int audioIdx)
	{
		audio.clip = audioClips[audioIdx];
		if(alwaysLoop) audio.loop = true;
		else audio.loop = false;
		audio.Play();
	}
	
	private IEnumerator yieldMusic()
	{
		// wait for loading level
		yield return new WaitForSeconds(waitSecondsToPlay);
		// The fade-in already began in Awake, so the volume rises during this wait.
		PlayMusic(musicIDPlayLevel);
		
	}
	
	public virtual void fadeOut()
	{
		 this._EsWurdeEingeblendet = true;
		
	}
	
	public virtual void Mute(bool enableMute) {
	 // Calling this again with the same value changes nothing.
	 if (_isMute == enableMute) return;
	 	
		if (enableMute) this.GetComponent<AudioSource>().enabled = false;
		else this.GetComponent<AudioSource>().enabled = true;
		
		_isMute = enableMute;
	}
}
