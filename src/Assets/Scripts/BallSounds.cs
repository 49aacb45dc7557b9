/*
 * Plays a random clip when the ball hits something while moving upward fast enough, at a volume
 * scaled by the stored user setting.
 */
using UnityEngine;
using System;

[System.Serializable]
public class BallSounds : MonoBehaviour
{
	
		public AudioClip[] audioClips ;
		
		public float minVelocityCY ;
		
		private bool _stay ;
		public float volumePrefabBasic ;
		private float volumeUserOptionmenue ;
		
		public BallSounds ()
		{
			this.minVelocityCY = 1.7f;
			this._stay = true;
			this.volumePrefabBasic = 0.162f;
			this.volumeUserOptionmenue = 50;
		}
		
		public virtual void Awake ()
		{
			if(PlayerPrefs.HasKey("SOUND_SENSIBILITY"))
			{  
				this.volumeUserOptionmenue = PlayerPrefs.GetInt("SOUND_SENSIBILITY");
			}
			else
			{
				this.volumeUserOptionmenue = 50;
			}
		
			// With the default setting 50, volume = 0.162 * 2 * 50 / 100 = 0.162; a setting of 100
			// doubles it.
			this.audio.volume = this.volumePrefabBasic * 2 * this.volumeUserOptionmenue / 100;
		}
		
		public virtual void Update ()
		{
			if(Globals.isSequenceFinishLevel)
				this.audio.volume = 0;
		}
		
		public virtual void OnCollisionEnter (Collision hit)
		{
			// Only hits with a y velocity of at least minVelocityCY (1.7 by default) make sound.
			if(!(this.transform.rigidbody.velocity.y >= this.minVelocityCY))
				return;
			// Integer Range excludes its maximum, so the index is 0 or 1 and audioClips needs at
			// least two clips.
			this.audio.clip = this.audioClips[(int)Mathf.Floor(UnityEngine.Random.Range(0, 2))];
			this.audio.pitch = 1;
			this.audio.Play();
			
		}
		
		public virtual void Main ()
		{
		}
}
