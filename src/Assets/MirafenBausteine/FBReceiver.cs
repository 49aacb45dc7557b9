using System;
using UnityEngine;

// A receiver that an FBSender sets going when it detects the ball: it plays its machine's animation and sound,
// as FBReceiverKunststoffGleiter does; edit mode puts the machine back.
[Serializable]
public class FBReceiver : MonoBehaviour
{
	public AnimationClip animationClip;
	public float speedAnimation = 1;
	private bool isRunning = false;
	
	// Sound
	public float volumePrefabBasic = 0.81f;		// als serialized field von Unity angezeigt
	private float volumeUserOptionmenue = 50;		// Wert im Optionsmenu einstellbar
	
	public void Awake()
	{
		if (PlayerPrefs.HasKey("SOUND_SENSIBILITY"))
			this.volumeUserOptionmenue= PlayerPrefs.GetInt("SOUND_SENSIBILITY");
		else
			this.volumeUserOptionmenue= 50;
		
		if (audio)
			audio.volume= this.volumePrefabBasic* 2* this.volumeUserOptionmenue/ 100;
	}
	
	public void Update()
	{
		if (Globals.isEditMode && isRunning)
		{
			isRunning = false;
			animation.Stop(animationClip.name);
			if (audio)
				audio.Stop();
		}
		
		if (Globals.isSequenceFinishLevel && audio)
			audio.volume= 0;
	}
	
	// ball detected
	public virtual void OnDetectObject()
	{
		isRunning = true;
	    animation[animationClip.name].speed = speedAnimation;
	    animation.Play(animationClip.name);
		
		if (audio)
		{
			audio.Stop();
			audio.Play();
		}
	}
	
	public virtual void OnDetectObject(int senderID, GameObject goDetected)
	{
		OnDetectObject();
	}
}
