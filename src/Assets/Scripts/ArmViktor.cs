/*
 * Plays the arm's start-position animation at Start, then after leaving edit mode waits
 * secondsWaitToStart real seconds and plays the play-position animation. Ping and Pong handlers
 * pair up through flags, so each Pong acts only after its matching Ping.
 */
using UnityEngine;
using System;

[System.Serializable]
public class ArmViktor : MonoBehaviour
{
	
		public float speedStartPosition ;
		
		public float speedPlayPosition ;
		
		public float secondsWaitToStart ;
		
		private bool _isFinishedAniStartPosition ;
		
		private bool _isEndAniStartpositionPing ;
		
		private bool _isEndAniPlaypositionPing ;
		
		private bool _isPlayedOnce ;
		
		private float _lastUpdateTime ;
		
		private bool _isTimer ;
		
		public ArmViktor ()
		{
			this.speedStartPosition = 0.5f;
			this.speedPlayPosition = 1;
			this.secondsWaitToStart = 2;
		}
		
		public virtual void Start ()
		{
			if(!this._isFinishedAniStartPosition)
			{
				this.gameObject.animation["AniArmViktorStartposition"].speed = this.speedStartPosition;
				this.gameObject.animation.Play("AniArmViktorStartposition");
			}
		}
		
		public virtual void Update ()
		{
			// Arms the timer once per exit from edit mode; _isPlayedOnce blocks re-arming until
			// edit mode is entered again.
			if(!Globals.isEditMode && !this._isPlayedOnce)
			{
				this._lastUpdateTime = Time.realtimeSinceStartup;
				this._isPlayedOnce = true;
				this._isTimer = true;
			}
			//New timer ------------
			if(!Globals.isEditMode && this._isTimer)
			{
				// Real time ignores Time.timeScale; with the default 2 seconds and arming at 10.0,
				// the clip starts on the first frame at or after 12.0.
				float timeDiff = Time.realtimeSinceStartup - this._lastUpdateTime;
				if(timeDiff >= this.secondsWaitToStart)
				{
					this._isTimer = false;
					this.gameObject.animation["AniArmViktorPlayposition"].speed = this.speedPlayPosition;
					this.gameObject.animation.Play("AniArmViktorPlayposition");
				}
			}
		
			// Clearing this lets the next exit from edit mode restart the wait.
			if(Globals.isEditMode)
				this._isPlayedOnce = false;
				
		}
		
		public virtual void OnFinishAniStartPositioning ()
		{
			this._isFinishedAniStartPosition = true;
		}
		
		public virtual void OnEndAniStartpositionPing ()
		{
			this._isEndAniStartpositionPing = true;
		}
		
		public virtual void OnEndAniStartpositionPong ()
		{
			// A Pong without a pending Ping is ignored, and clearing the flag makes a repeated
			// Pong do nothing.
			if(!this._isEndAniStartpositionPing)
				return;
			this._isEndAniStartpositionPing = false;
		
			if(Globals.isEditMode)
				this.gameObject.animation.Stop("AniArmViktorPlayposition");
		
		}
		
		public virtual void OnEndAniPlaypositionPing ()
		{
			this._isEndAniPlaypositionPing = true;
			// With the default speed of 1 this runs at 1.3 until the matching Pong restores the
			// base speed and stops the clip.
			this.gameObject.animation["AniArmViktorPlayposition"].speed = this.speedPlayPosition * 1.3f;
		}
		
		public virtual void OnEndAniPlaypositionPong ()
		{
			if(!this._isEndAniPlaypositionPing)
				return;
			this._isEndAniPlaypositionPing = false;
			this.gameObject.animation["AniArmViktorPlayposition"].speed = this.speedPlayPosition;
			this.gameObject.animation.Stop("AniArmViktorPlayposition");
		
		}
		
		public virtual void Main ()
		{
		}
}
