/*
 * Plays a clip and a sound when a sensor reports an object, then clamps that object each frame in
 * play mode so it rises no more than a set distance above a carrier object. FBSender hands the
 * object in through OnDetectObject. Update then compares heights, and OnAR_FreeDetectObject or
 * edit mode drops the object. Start lowers the pylons on the chosen side, and the OnAR_Play
 * methods raise or lower single pylons with sound. Awake scales the volume by a stored preference.
 */
using System;
using UnityEngine;

[Serializable]
public class FBReceiverKunststoffGleiter : MonoBehaviour
{
	/// <summary>
	/// When false, OnDetectObject still records the object but plays no clip or sound; the flag
	/// also picks which pylon pair Start lowers.
	/// </summary>
	public bool useLeftSite = true;	// animation for ball on left or right site
	
	public AnimationClip animationClip;
	public float speedAnimation= 1;
	
	/// <summary>
	/// Set by OnDetectObject, cleared by OnAR_FreeDetectObject, and read by Update every frame
	/// while not in edit mode.
	/// </summary>
	private GameObject goCurDetected = null;
	private bool isCurDetected3dBall = false;
	public GameObject goLaufkatze;
	
	// 3D Objekte für Kunststoff-Gleiter
	public GameObject goPilon_L;
	public GameObject goPilon_R;
	public GameObject goPilon_Cat_L;
	public GameObject goPilon_Cat_R;
	
	public AnimationClip animationClipPilonUp;
	public AnimationClip animationClipPilonDown;
	
	/// <summary>
	/// Largest allowed height of the held object above goLaufkatze, in world y units; the second
	/// value applies when the object carries Detect3dBall.
	/// </summary>
	public float distanceCatchObject= 3.484304f;
	public float distanceCatchObject3dBall= 2.6f;
	
	/// <summary>
	/// Set true by Start and On_StartNowLtoR, false by On_StartNowRtoL.
	/// </summary>
	private bool _isLeftSide= true;
	
	// Sound
	public float volumePrefabBasic = 0.81f;		// als serialized field von Unity angezeigt
	/// <summary>
	/// Preference read as 0 to 100, with 50 as the default.
	/// </summary>
	private float volumeUserOptionmenue = 50;		// Wert im Optionsmenu einstellbar
	
	public void Awake()
	{
		// get the user vlue for the volume of the prefabs
		if (PlayerPrefs.HasKey("SOUND_SENSIBILITY"))
			this.volumeUserOptionmenue= PlayerPrefs.GetInt("SOUND_SENSIBILITY");
		else
			this.volumeUserOptionmenue= 50;
		
		// With the default preference, 0.81 * 2 * 50 / 100 = 0.81, so the prefab volume stays as
		// set; a preference of 100 doubles it.
		if (audio)
			audio.volume= this.volumePrefabBasic* 2* this.volumeUserOptionmenue/ 100;
	}

	public void Start()
	{
		// Bahnseite initial
		goCurDetected= null;
		isCurDetected3dBall= false;
		
		if (useLeftSite)
		{
			if (goPilon_L)
				goPilon_L.animation.Play(animationClipPilonDown.name);
			
			if (goPilon_Cat_L)
				goPilon_Cat_L.animation.Play(animationClipPilonDown.name);
		}
		else
		{
			if (goPilon_R)
				goPilon_R.animation.Play(animationClipPilonDown.name);
			
			if (goPilon_Cat_R)
				goPilon_Cat_R.animation.Play(animationClipPilonDown.name);
		}
		
		_isLeftSide= true;
	}
	
	public void Update()
	{
		if (!Globals.isEditMode)
		{
			if (goCurDetected && goLaufkatze)
			{
				float distanceC= 0.0f;	// distanceCatchObject
				
				if (isCurDetected3dBall)
					distanceC= distanceCatchObject3dBall;
				else
					distanceC= distanceCatchObject;
				
				// The object is only capped from above. Example: carrier at y 1.0, catch distance
				// 2.6, object at 4.0; 3.0 > 2.6, so the object is set to 3.6. Objects below or
				// within the distance are left alone.
				if (goCurDetected.transform.position.y - goLaufkatze.transform.position.y > distanceC)
				{
					// invert scale
					float val= goLaufkatze.transform.position.y + distanceC;
					Vector3 pos= goCurDetected.transform.position;
						
					// change value
					pos.y= val;
						
					// set back
					goCurDetected.transform.position= pos;	
				}
			}
		}
		else
		{
			// In edit mode the held object is dropped every frame, so a new detection is needed
			// after returning to play mode.
			this.OnAR_FreeDetectObject();
		}
		
		
		// fade out sound, right before level end - It hurts my ears!
		if (Globals.isSequenceFinishLevel)
		{
			// Set every frame while the level finishes, overriding the volume from Awake.
			audio.volume= 0;
		}
	}
	
	// ball detected
	public virtual void OnDetectObject(int senderID, GameObject goDetected)
	{
		// nearest goal			
		goCurDetected= goDetected;
		
		// has the item a script Detect3dBall?
		var scrDetect3dBall = goDetected.GetComponent(typeof(Detect3dBall)) as Detect3dBall;
		// The Detect3dBall component selects the shorter catch distance in Update.
		if (scrDetect3dBall)
		{
			isCurDetected3dBall= true;
			print ("3dBall");
		}
		else
			isCurDetected3dBall= false;
		
		// play animation
		if (useLeftSite)
			PlayForwards(speedAnimation, animationClip);		
	}
	
	public virtual void PlayForwards(float speed_, AnimationClip animationClip_)
	{
	    // The state's speed is set before Play so the clip runs at speed_.
	    animation[animationClip_.name].speed = speed_;
	    animation.Play(animationClip_.name);
		
		// sound
		audio.pitch= 0.81f;
		audio.Stop();
		audio.Play();	// quiet in Unity-Box
	}
	
	public virtual void PlayBackwards(float speed_, AnimationClip animationClip_)
	{
	    animation[animationClip_.name].speed = -speed_;
	    // Starting at the clip's end with a negative speed plays it back to its start.
	    animation[animationClip_.name].time = animation[animationClip_.name].length;
	    animation.Play(animationClip_.name);
		
		// sound
		audio.Stop();
		audio.Play();	// quiet in Unity-Box
	}

	public virtual GameObject findChildWithTag(string tagToFind, GameObject parentObject)
	{
		// The search covers the parent itself as well as its children; the first match is
		// returned, and null if none has the tag.
		var componentsList = parentObject.GetComponentsInChildren(typeof(Transform));
		
		foreach (var component in componentsList)
		{
			var child = component as Transform;
			
			if (child.gameObject.tag == tagToFind)
			{
	            return child.gameObject as GameObject;
			}
		}
		return null;
	}
	
	// 3D-Objekte
	public virtual void OnAR_PlayDown_Pilon_L()
	{
		if (goPilon_L && goPilon_L.animation && animationClipPilonDown)
		{
    		// Up and Down for the same pylon share a layer, so with Play's default mode starting
    		// one stops the other.
    		goPilon_L.animation[animationClipPilonDown.name].layer= 1;
    		goPilon_L.animation.Play(animationClipPilonDown.name);
			
			// sound
			goPilon_L.audio.Play();
		}
	}
	
	public virtual void OnAR_PlayDown_Pilon_R()
	{
		if (goPilon_R && goPilon_R.animation && animationClipPilonDown)
		{
    		goPilon_R.animation[animationClipPilonDown.name].layer= 2;
    		goPilon_R.animation.Play(animationClipPilonDown.name);
			
			// sound
			goPilon_R.audio.Play();
		}
	}
	
	public virtual void OnAR_PlayDown_Pilon_Cat_L()
	{
		if (goPilon_Cat_L && goPilon_Cat_L.animation && animationClipPilonDown)
		{
    		goPilon_Cat_L.animation[animationClipPilonDown.name].layer= 3;
    		goPilon_Cat_L.animation.Play(animationClipPilonDown.name);
			
			// sound
			goPilon_Cat_L.audio.Play();
		}
	}
	
	public virtual void OnAR_PlayDown_Pilon_Cat_R()
	{
		if (goPilon_Cat_R && goPilon_Cat_R.animation && animationClipPilonDown)
		{
    		goPilon_Cat_R.animation[animationClipPilonDown.name].layer= 4;
    		goPilon_Cat_R.animation.Play(animationClipPilonDown.name);
			
			// sound
			goPilon_Cat_R.audio.Play();
		}
	}
	
	public virtual void OnAR_PlayUp_Pilon_L()
	{
		if (goPilon_L && goPilon_L.animation && animationClipPilonUp)
		{
    		goPilon_L.animation[animationClipPilonUp.name].layer= 1;
    		goPilon_L.animation.Play(animationClipPilonUp.name);
			
			// sound
			goPilon_L.audio.Play();
		}
	}
	
	public virtual void OnAR_PlayUp_Pilon_R()
	{
		if (goPilon_R && goPilon_R.animation && animationClipPilonUp)
		{
    		goPilon_R.animation[animationClipPilonUp.name].layer= 2;
    		goPilon_R.animation.Play(animationClipPilonUp.name);
			
			// sound
			goPilon_R.audio.Play();
		}
	}
	
	public virtual void OnAR_PlayUp_Pilon_Cat_L()
	{
		if (goPilon_Cat_L && goPilon_Cat_L.animation && animationClipPilonUp)
		{
    		goPilon_Cat_L.animation[animationClipPilonUp.name].layer= 3;
    		goPilon_Cat_L.animation.Play(animationClipPilonUp.name);
			
			// sound
			goPilon_Cat_L.audio.Play();
		}
	}
	
	public virtual void OnAR_PlayUp_Pilon_Cat_R()
	{
		if (goPilon_Cat_R && goPilon_Cat_R.animation && animationClipPilonUp)
		{
    		goPilon_Cat_R.animation[animationClipPilonUp.name].layer= 4;
    		goPilon_Cat_R.animation.Play(animationClipPilonUp.name);
			
			// sound
			goPilon_Cat_R.audio.Play();
		}
	}
	
	// Ball catch in level 22
	public virtual void OnAR_CatchingDetectObject()
	{
	}
	
	// Ball catch in level 22
	public virtual void OnAR_FreeDetectObject()
	{
	    goCurDetected = null;
	    isCurDetected3dBall = false;
	}
	
	/// <summary>
	/// Restarts the sound at a higher pitch; On_StartNowLtoR only resets the pitch without
	/// restarting, so its change is heard at the next Play.
	/// </summary>
	public virtual void On_StartNowRtoL()
	{
		_isLeftSide= false;
		
		// sound
		audio.pitch= 1.9f;			// right side
		audio.Stop();
		audio.Play();	// quiet in Unity-Box
	}
	
	public virtual void On_StartNowLtoR()
	{
		_isLeftSide= true;
		
		// sound
		audio.pitch= 0.81f;			// left side
	}
	
	public void Main() {}
}
