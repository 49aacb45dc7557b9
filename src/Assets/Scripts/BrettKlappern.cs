/*
 * Plays sound 15 through the scene's SoundManager when this object is hit, at most
 * maxAnzahlHitAndSound times per play session; the count is reset while in edit mode.
 */
using UnityEngine;
using System;

[System.Serializable]
public class BrettKlappern : MonoBehaviour
{
	
		public int maxAnzahlHitAndSound ;
		public float pitchSound ;
		public bool disableSoundInEditMode ;
		private GameObject goWithSoundManager ;
		private SoundManager scrSoundManager ;
		private int _curAnzahlHitAndSound ;
		
		
		
		public BrettKlappern ()
		{
			this.maxAnzahlHitAndSound = 3;
			this.pitchSound = 1f;
		}
		
		public virtual void Awake ()
		{
			GameObject go  = null as GameObject;
			go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
			// Found through the object tagged SOUND_MANAGER rather than through an Inspector
			// field.
			this.scrSoundManager = go.GetComponent("SoundManager") as SoundManager;
			if(this.scrSoundManager == null)
				Debug.Log("BrettSound.Awake(): Kein Scipt (SoundManager) im Objekt <goWithSoundManager> gefunden!");
		}
		
		public virtual void Update ()
		{
			// While the showroom shows, the count is not reset.
			if(Globals.isShowRoomShowing)
				return;
			if(Globals.isEditMode)
				this._curAnzahlHitAndSound = 0;
			// At level finish this object's own AudioSource is muted; SoundManager playback is not
			// changed here.
			if(Globals.isSequenceFinishLevel && this.audio)
				this.audio.volume = 0;
		}
		
		public virtual void OnCollisionEnter (Collision hit)
		{
			if(Globals.isShowRoomShowing)
				return;
			// kein SoundPlay im Editor, falls deactivated
			if(Globals.isEditMode && this.disableSoundInEditMode)
				return;
			// Example with the default 3: the first three hits play, and from the fourth on
			// nothing plays until edit mode resets the count.
			if(this._curAnzahlHitAndSound >= this.maxAnzahlHitAndSound)
				return;
			this._curAnzahlHitAndSound++;
			
			this.scrSoundManager.PlaySound(15, false, this.pitchSound);
		}
		
		public virtual void Main ()
		{
		}
}
