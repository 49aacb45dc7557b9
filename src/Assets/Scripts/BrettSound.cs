/*
 * Plays the sound soundId through an Inspector-assigned SoundManager when one of two signal
 * objects collides with this one, limiting ids 0 and 1 to one play per play session.
 */
using UnityEngine;
using System;

[System.Serializable]
public class BrettSound : MonoBehaviour
{
	
		public int soundId ;
		public GameObject goWithSoundManager ;
		public GameObject goAsSignal1 ;
		public GameObject goAsSignal2 ;
		private SoundManager scrSoundManager ;
		private int countSoundId0 ;
		private int countSoundId1 ;
		
		
		
		public BrettSound ()
		{
		}
		
		public virtual void Awake ()
		{
			if(this.goWithSoundManager == null)
				Debug.Log("BrettSound.Awake(): Kein GameObject (SoundManager) im Inspektor!");
			else 
			{
				this.scrSoundManager = this.goWithSoundManager.GetComponent("SoundManager") as SoundManager;
				if(this.scrSoundManager == null)
					Debug.Log("BrettSound.Awake(): Kein Scipt (SoundManager) im Objekt <goWithSoundManager> gefunden!");
			}
		}
		
		public virtual void Update ()
		{
			if(Globals.isEditMode)
			{
				// Edit mode resets both counters each frame, so a new play session can sound
				// again.
				this.countSoundId0 = 0;
				this.countSoundId1 = 0;
			}
		}
		
		public virtual void PlaySound ()
		{
			// Counting happens before the check, so for ids 0 and 1 only the first call plays:
			// count 1 passes, count 2 returns. Other ids are not counted and play on every call.
			if(this.soundId == 0)
				this.countSoundId0++;
			else if(this.soundId == 1)
				this.countSoundId1++;
		
			if(this.soundId == 0 && this.countSoundId0 >= 2)
				return;
			if(this.soundId == 1 && this.countSoundId1 >= 2)
				return;
		
			this.scrSoundManager.PlaySound(this.soundId, true);
		}
		
		public virtual void OnCollisionEnter (Collision hit)
		{
			// Collisions with any object other than the two signal objects are ignored.
			if(hit.gameObject == this.goAsSignal1 || hit.gameObject == this.goAsSignal2)
				this.PlaySound();
		
		}
		
		public virtual void Main ()
		{
		}
}
