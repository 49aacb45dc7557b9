using System;
using System.Linq;
using UnityEngine;

// Box, die Bahnzustand auswertet und evlt. Empfnaenger (Receiver) benachrichtigt
// Zustand dieser Box wird ueber PixelmapToRawmap eingeleitet. Aenderung erzwingt
// eine PixelmapToRawmap bei iPhone.
// z. B. Fahrweg durch Hand/Ball versperrt

[Serializable]
public class FBSender : MonoBehaviour
{
	// Bausteine: 31410, 31407
	// ID Pixelzahlenblock
	// Anlegen einer Box mit Signalgeber/Sensor
	// Bausteine (Empfnger) anlegen
	// Signalgeber/Sensor dem Empfnger zuteilen

	// 19.03.2012 Initialisierung der Transformationsbasis von Objets
	public bool isDetectionOnlyRedKugel= true;	// eine rote Kugel als Detektor
	public bool isDetectionEveryObject= false;	// jedes ClickAndPut-Objekt wird detektiert
	
	// Empfnger der Nachricht (Receiver)
    public GameObject goReceiver;

	// das ist wichtig, wenn 2 Sender zusammen in der Iphonelevelmap auftauchen
	// dann kann der Receiver unterscheiden, von welchem der 2 Sender das Signal kommt
    // eigene ID des Senders
	public int senderID;	
	
	// 03.12.2011 Am 8.12.2011 in U2i berueksichtigt
	// bei Sensoren (statt Kugeln/Boxen), wenn die an einer Pfoste angebracht sind
	public bool isFilterChildsFromReceiverObject= false;
	
	public string extendTagForReceiverLEDs;
	
	public void Awake()
	{
		// get the user vlue for the volume of the prefabs
		if (PlayerPrefs.HasKey("SOUND_SENSIBILITY"))
			this.volumeUserOptionmenue= PlayerPrefs.GetInt("SOUND_SENSIBILITY");
		else
			this.volumeUserOptionmenue= 50;
		
		// At the default of 50 the volume equals volumePrefabBasic (0.932). At 100 it is twice
		// that.
		if (audio)
			audio.volume= this.volumePrefabBasic* 2* this.volumeUserOptionmenue/ 100;
	}
	
	public void Start()
	{
		// Status -1 (before start) lets the first SetStatusDeactive get past its status == 0
		// guard. After that, 0 = deactive, 1 = standby, 2 = object registered.
		this.status = -1;
		
		// LEDs  setzen
		this.SetStatusDeactive();
	}

	public void Update()
	{
		// im Debug-Mode wird keine Kollision detektiert
		// LEDs totstellen
		if (Globals.isEditMode)  
		{
			// This is called every frame in edit mode but returns at once once status is 0.
			this.SetStatusDeactive();  
		}
		else if (this.status != 2)  
		{
			// Status 2 is never left in play. Only edit mode (SetStatusDeactive) resets it, so
			// each sender fires once until edit mode is entered.
			this.SetStatusStandBy();
		}
		
		// fade out sound, right before level end - It hurts my ears!
		if (Globals.isSequenceFinishLevel && audio)
		{
			// Stopped every frame during the finish sequence, so the sound cannot restart.
			audio.Stop();
		}
	}
	
	
	//=========================================================================== 
	// triggergeladene Animationen fr LEDs
	public virtual void SetStatusDeactive()
	{
		if (this.status == 0)  
		{
			return;  // is already deactive
		}
		
		// stop animations
	    if (this.gameObject.animation)
	    {
		    this.gameObject.animation.Stop("Ani_FB_StandBy_LED");
		    this.gameObject.animation.Stop("Ani_FB_Register_LEDs");
	    }
		
		OnSetLEDausForeground();

		// set new status
		this.status = 0;
	}
	
	public virtual void SetStatusStandBy()
	{
		if (this.status == 1)  
		{
			return;  // is already standby
		}
		
		// stop animations and play 
	    if (this.gameObject.animation)
	    {
		    this.gameObject.animation.Stop("Ani_FB_Register_LEDs");
	    	this.gameObject.animation.Play("Ani_FB_StandBy_LED");
	    }
		
		// set new status
		this.status = 1;
	}
	
	// Foreground-Objekt rot/grn/aus?
	public virtual void OnSetLEDredForeground()
	{
		// The early return stops the -2 shift from being applied twice to the same marker.
		if (this.isLEDredVisible)  
		{
			return;  // is already visible
		}
		
		GameObject goChild = null;
		
		// evtl. Marker in Foreground visualisieren
		goChild = this.findChildWithTag("LED_ROT", this.gameObject);

		// Marker LED_ROT aus
		if (goChild && this.isLEDredVisible == false)  
		{
			// move in zposition to foreground
			float val = goChild.transform.position.z - 2;
			Vector3 pos = goChild.transform.position;

			// set value
			pos.z = val;

			// set back
			goChild.transform.position = pos;
			
			// flag
			this.isLEDredVisible= true;
			
			// 10.12.2011 set LEDs red on/off also in receiver's detection map (brueckenarm, barke etc)
			if (this.goReceiver)
			{
				// The receiver marker is searched by the base tag plus extendTagForReceiverLEDs.
				// It is moved only when the sender's own marker was found.
				goChild = this.findChildWithTag(@"LED_ROT" + this.extendTagForReceiverLEDs, this.goReceiver);
				
				if (goChild)
				{
					// move in zposition to foreground
					val = goChild.transform.position.z - 2;
					pos = goChild.transform.position;
		
					// set value
					pos.z = val;
		
					// set back
					goChild.transform.position = pos;
				}
			}
		}

		// Marker LED_GRUEN ein
		if (this.isLEDgruenVisible == true)
		{
			goChild = this.findChildWithTag("LED_GRUEN", this.gameObject);
				
			if (goChild)
			{
				// move in zposition to foreground
				float val2 = goChild.transform.position.z + 2;
				Vector3 pos2 = goChild.transform.position;

				// set value
				pos2.z = val2;

				// set back
				goChild.transform.position = pos2;
			}

			// The flag is cleared even when no LED_GRUEN marker exists, so a later show does not
			// skip its move.
			this.isLEDgruenVisible= false;
			
			// 10.12.2011 set LEDs red on/off also in receiver's detection map (brueckenarm, barke etc)
			if (this.goReceiver)
			{
				goChild = this.findChildWithTag("LED_GRUEN" + this.extendTagForReceiverLEDs, this.goReceiver);
				
				if (goChild)
				{
					// move in zposition to foreground
					float val = goChild.transform.position.z + 2;
					Vector3 pos = goChild.transform.position;
	
					// set value
					pos.z = val;
	
					// set back
					goChild.transform.position = pos;
				}
			}
		}

		// Marker LED_AUS ein
		if (this.isLEDausVisible == true)
		{
			goChild = this.findChildWithTag("LED_AUS", this.gameObject);
				
			if (goChild)
			{
				// move in zposition to foreground
				float val2 = goChild.transform.position.z + 2;
				Vector3 pos2 = goChild.transform.position;

				// set value
				pos2.z = val2;

				// set back
				goChild.transform.position = pos2;
			}

			this.isLEDausVisible= false;
			
			// 10.12.2011 set LEDs red on/off also in receiver's detection map (brueckenarm, barke etc)
			if (this.goReceiver)
			{
				goChild = this.findChildWithTag(@"LED_AUS" + this.extendTagForReceiverLEDs, this.goReceiver);
				
				if (goChild)
				{
					// move in zposition to foreground
					float val = goChild.transform.position.z + 2;
					Vector3 pos = goChild.transform.position;
	
					// set value
					pos.z = val;
	
					// set back
					goChild.transform.position = pos;
				}
			}
		}
	}
	
	// Foreground-Objekt grn?
	public virtual void OnSetLEDgruenForeground()
	{
		if (this.isLEDgruenVisible)  
		{
			return;  // is already visible
		}
		
		GameObject goChild = null;
		
		// evtl. Marker in Foreground visualisieren
		goChild = this.findChildWithTag("LED_GRUEN", this.gameObject);

		// Marker LED_GRUEN aus
		if (goChild && this.isLEDgruenVisible == false)  
		{
			// move in zposition to foreground
			float val = goChild.transform.position.z - 2;
			Vector3 pos = goChild.transform.position;

			// set value
			pos.z = val;

			// set back
			goChild.transform.position = pos;
			
			// flag
			this.isLEDgruenVisible= true;
			
			// 10.12.2011 set LEDs red on/off also in receiver's detection map (brueckenarm, barke etc)
			if (this.goReceiver)
			{
				goChild = this.findChildWithTag(@"LED_GRUEN" + this.extendTagForReceiverLEDs, this.goReceiver);
				
				if (goChild)
				{
					// move in zposition to foreground
					val = goChild.transform.position.z - 2;
					pos = goChild.transform.position;
		
					// set value
					pos.z = val;
		
					// set back
					goChild.transform.position = pos;
				}
			}
		}

		// Marker LED_ROT ein
		if (this.isLEDredVisible == true)
		{
			goChild = this.findChildWithTag("LED_ROT", this.gameObject);
				
			if (goChild)
			{
				// move in zposition to foreground
				float val2 = goChild.transform.position.z + 2;
				Vector3 pos2 = goChild.transform.position;

				// set value
				pos2.z = val2;

				// set back
				goChild.transform.position = pos2;
			}

			this.isLEDredVisible= false;
			
			// 10.12.2011 set LEDs red on/off also in receiver's detection map (brueckenarm, barke etc)
			if (this.goReceiver)
			{
				goChild = this.findChildWithTag(@"LED_ROT" + this.extendTagForReceiverLEDs, this.goReceiver);
				
				if (goChild)
				{
					// move in zposition to foreground
					float val = goChild.transform.position.z + 2;
					Vector3 pos = goChild.transform.position;
	
					// set value
					pos.z = val;
	
					// set back
					goChild.transform.position = pos;
				}
			}
		}

		// Marker LED_AUS ein
		if (this.isLEDausVisible == true)
		{
			goChild = this.findChildWithTag("LED_AUS", this.gameObject);
				
			if (goChild)
			{
				// move in zposition to foreground
				float val2 = goChild.transform.position.z + 2;
				Vector3 pos2 = goChild.transform.position;

				// set value
				pos2.z = val2;

				// set back
				goChild.transform.position = pos2;
			}

			this.isLEDausVisible= false;
			
			// 10.12.2011 set LEDs red on/off also in receiver's detection map (brueckenarm, barke etc)
			if (this.goReceiver)
			{
				goChild = this.findChildWithTag(@"LED_AUS" + this.extendTagForReceiverLEDs, this.goReceiver);
				
				if (goChild)
				{
					// move in zposition to foreground
					float val = goChild.transform.position.z + 2;
					Vector3 pos = goChild.transform.position;
	
					// set value
					pos.z = val;
	
					// set back
					goChild.transform.position = pos;
				}
			}
		}
	}
	
	// Foreground-Objekt aus?
	public virtual void OnSetLEDausForeground()
	{
		// There is no early return here. The visibility check below keeps LED_AUS from being
		// shifted twice, while red and green are still pushed back if flagged.
		GameObject goChild = null;
		
		// evtl. Marker in Foreground visualisieren
		goChild = this.findChildWithTag("LED_AUS", this.gameObject);

		// Marker LED_AUS aus
		if (goChild && this.isLEDausVisible == false)  
		{
			// move in zposition to foreground
			float val = goChild.transform.position.z - 2;
			Vector3 pos = goChild.transform.position;

			// set value
			pos.z = val;

			// set back
			goChild.transform.position = pos;
			
			// flag
			this.isLEDausVisible= true;
			
			// 10.12.2011 set LEDs red on/off also in receiver's detection map (brueckenarm, barke etc)
			if (this.goReceiver)
			{
				goChild = this.findChildWithTag(@"LED_AUS" + this.extendTagForReceiverLEDs, this.goReceiver);
				
				if (goChild)
				{
					// move in zposition to foreground
					val = goChild.transform.position.z - 2;
					pos = goChild.transform.position;
		
					// set value
					pos.z = val;
		
					// set back
					goChild.transform.position = pos;
				}
			}
		}

		// Marker LED_ROT ein
		if (this.isLEDredVisible == true)
		{
			goChild = this.findChildWithTag("LED_ROT", this.gameObject);
				
			if (goChild)
			{
				// move in zposition to foreground
				float val2 = goChild.transform.position.z + 2;
				Vector3 pos2 = goChild.transform.position;

				// set value
				pos2.z = val2;

				// set back
				goChild.transform.position = pos2;
			}

			this.isLEDredVisible= false;
			
			// 10.12.2011 set LEDs red on/off also in receiver's detection map (brueckenarm, barke etc)
			if (this.goReceiver)
			{
				goChild = this.findChildWithTag(@"LED_ROT" + this.extendTagForReceiverLEDs, this.goReceiver);
				
				if (goChild)
				{
					// move in zposition to foreground
					float val = goChild.transform.position.z + 2;
					Vector3 pos = goChild.transform.position;
	
					// set value
					pos.z = val;
	
					// set back
					goChild.transform.position = pos;
				}
			}			
		}

		// Marker LED_GRUEN ein
		if (this.isLEDgruenVisible == true)
		{
			goChild = this.findChildWithTag("LED_GRUEN", this.gameObject);
				
			if (goChild)
			{
				// move in zposition to foreground
				float val2 = goChild.transform.position.z + 2;
				Vector3 pos2 = goChild.transform.position;

				// set value
				pos2.z = val2;

				// set back
				goChild.transform.position = pos2;
			}

			this.isLEDgruenVisible= false;
			
			// 10.12.2011 set LEDs red on/off also in receiver's detection map (brueckenarm, barke etc)
			if (this.goReceiver)
			{
				goChild = this.findChildWithTag(@"LED_GRUEN" + this.extendTagForReceiverLEDs, this.goReceiver);
				
				if (goChild)
				{
					// move in zposition to foreground
					float val = goChild.transform.position.z + 2;
					Vector3 pos = goChild.transform.position;
	
					// set value
					pos.z = val;
	
					// set back
					goChild.transform.position = pos;
				}
			}
		}
	}
	
	// collision between this Object (gameObject) and another
	public virtual void OnCollisionEnter(Collision hit)
	{
		// im Debug-Mode wird keine Kollision detektiert
		if (Globals.isEditMode)  
		{
			return;
		}
	
		// nacheinander eintretende Kollision bei Nachbarkollision
		if (this.status == 2)  
		{
			// Further contacts after a registration are ignored until the status is reset.
			return;
		}
	
		// ignore detection, was requested from zz.Receiver
		if (this.goIgnore1 != null && hit.transform.gameObject == this.goIgnore1.gameObject)  
		{
			return;
		}
		if (this.goIgnore2 != null && hit.transform.gameObject == this.goIgnore2.gameObject)  
		{
			return;
		}
		if (this.goIgnore3 != null && hit.transform.gameObject == this.goIgnore3.gameObject)  
		{
			return;
		}
		if (this.goIgnore4 != null && hit.transform.gameObject == this.goIgnore4.gameObject)  
		{
			return;
		}
	
		// oder ist das eine direkte oder indirekte Unterkomponente?
		if (this.isFilterChildsFromReceiverObject)
		{
			// Transform.Find with a plain name matches a direct child of goReceiver by name, not
			// by identity. goReceiver must be assigned when this flag is set.
			Transform tmpTransform = this.goReceiver.transform.Find(hit.transform.gameObject.name);
		
			if (tmpTransform != null)
			{
				return;
			}
		}
	
		// filter objects
		// wenn die User-GameObject erkannt werden sollte, diese Stelle hangeln
		if (this.isDetectionOnlyRedKugel && hit.transform.gameObject == Globals.Obj00)  
		{
		}
		else if (this.isDetectionEveryObject)
		{
			// with this flag every object wil be detected with an IdentityClick script
			var scrIdentityClick = hit.gameObject.GetComponent("IdentityClick") as IdentityClick;
			
			if (scrIdentityClick && scrIdentityClick.objID < 0)
			{
				return;
			}
		}
		else
		{
			return;
		}
	
		// triggergeladene Animationen fr LEDs
	    if (this.gameObject.animation)
	    {
			// stop animations and play 
		    this.gameObject.animation.Stop("Ani_FB_StandBy_LED");
		    this.gameObject.animation.Play("Ani_FB_Register_LEDs");
			
			this.status = 2;
			
			// receiver informieren; welche Script ist drin?
			if (this.goReceiver != null)
			{
				// Receiver scripts are tried in this fixed order and only the first found is
				// notified. The last four also get senderID and the hit object.
				// ExternOnDetectObject runs only when some receiver script was found.
				var scrFBReceiver_obj = goReceiver.GetComponent ("FBReceiver") as FBReceiver;

				if (scrFBReceiver_obj)
				{
					scrFBReceiver_obj.OnDetectObject();
					
					this.ExternOnDetectObject();
				}
				else
				{
					var scrFBReceiverBrueckenarm_obj = goReceiver.GetComponent ("FBReceiverBrueckenarm") as FBReceiverBrueckenarm;
				
					if (scrFBReceiverBrueckenarm_obj)
					{
						scrFBReceiverBrueckenarm_obj.OnDetectObject();
					
						this.ExternOnDetectObject();
					}
					else
					{
						var scrFBReceiverBarke_obj = goReceiver.GetComponent ("FBReceiverBarke") as FBReceiverBarke;
				
						if (scrFBReceiverBarke_obj)
						{
							scrFBReceiverBarke_obj.OnDetectObject();
					
							this.ExternOnDetectObject();
						}
						else
						{
							var scrFBReceiverKunststoffGleiter_obj = goReceiver.GetComponent ("FBReceiverKunststoffGleiter") as FBReceiverKunststoffGleiter;
				
							if (scrFBReceiverKunststoffGleiter_obj)
							{
								scrFBReceiverKunststoffGleiter_obj.OnDetectObject(this.senderID, hit.transform.gameObject);
					
								this.ExternOnDetectObject();
							}
							else
							{
								var scrFBFallschiene_obj = goReceiver.GetComponent ("FBFallschiene") as FBFallschiene;
				
								if (scrFBFallschiene_obj)
								{
									scrFBFallschiene_obj.OnDetectObject(this.senderID, hit.transform.gameObject);
					
									this.ExternOnDetectObject();
								}
								else
								{
									var scrFBReceiverDrehkapsel_obj = goReceiver.GetComponent ("FBReceiverDrehkapsel") as FBReceiverDrehkapsel;
				
									if (scrFBReceiverDrehkapsel_obj)
									{
										scrFBReceiverDrehkapsel_obj.OnDetectObject(this.senderID, hit.transform.gameObject);
					
										this.ExternOnDetectObject();
									}
									else
									{
										var scrFBExzenter_obj = goReceiver.GetComponent ("FBExzenter") as FBExzenter;
				
										if (scrFBExzenter_obj)
										{
											scrFBExzenter_obj.OnDetectObject(this.senderID, hit.transform.gameObject);
					
											this.ExternOnDetectObject();
										}
									}
								}
							}
						}
					}
				}
			}
		}
	}
	
	// child which contains this tag
	public virtual GameObject findChildWithTag(string tagToFind, GameObject parentObject)
	{
		// The search includes parentObject itself and returns the first match, or null.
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
	
	// 06.12.2011a for levels with other visual animations with same box
	// contribute externAnimationClipToPlay
	// 
	// Also 4 animationns from FromToMultipleGO and the Generator::Start-method
	// are supported. time is const here, 
	// for future developpoments this time could be an additional serialized Unity-value
	private void ExternOnDetectObject()
	{
		// play sound, if not playing
		if (audio && !audio.isPlaying)
		{
			// The volume is recomputed from the stored factors before each play.
			audio.volume = this.volumePrefabBasic * 2 * this.volumeUserOptionmenue / 100;
			audio.Play();
		}
		
		if (this.isExternAnimationToPlay && this.goWithExternAnimation && this.goWithExternAnimation.animation)
		{
			// All clips start 0.1 s in. Layers 13 to 16 are distinct, so up to four clips run
			// together without stopping each other. Objects 2 to 4 need clips named like
			// externAnimationClipToPlay with suffix "2", "3" or "4". externAnimationClipToPlay
			// must be set whenever isExternAnimationToPlay is true.
			this.goWithExternAnimation.animation[this.externAnimationClipToPlay.name].time= 0.1f;
			this.goWithExternAnimation.animation[this.externAnimationClipToPlay.name].layer = 13;
		    this.goWithExternAnimation.animation.Play(this.externAnimationClipToPlay.name);
			
			if (this.goWithExternAnimation2)
			{
				this.goWithExternAnimation2.animation[this.externAnimationClipToPlay.name + "2"].time= 0.1f;
				this.goWithExternAnimation2.animation[this.externAnimationClipToPlay.name + "2"].layer = 14;
		    	this.goWithExternAnimation2.animation.Play(this.externAnimationClipToPlay.name + "2");
			}
			
			if (this.goWithExternAnimation3)
			{
				this.goWithExternAnimation3.animation[this.externAnimationClipToPlay.name + "3"].time= 0.1f;
				this.goWithExternAnimation3.animation[this.externAnimationClipToPlay.name + "3"].layer = 15;
		    	this.goWithExternAnimation3.animation.Play(this.externAnimationClipToPlay.name + "3");
			}
			
			if (this.goWithExternAnimation4)
			{
				this.goWithExternAnimation4.animation[this.externAnimationClipToPlay.name + "4"].time= 0.1f;
				this.goWithExternAnimation4.animation[this.externAnimationClipToPlay.name + "4"].layer = 16;
		    	this.goWithExternAnimation4.animation.Play(this.externAnimationClipToPlay.name + "4");
			}
		}
	}
	
	/// <summary>
	/// Each marker is either at its authored z (flag true) or 2 units further back (flag false).
	/// Every -2 move sets its flag and every +2 move clears it, which keeps the shifts paired. All
	/// start true, so Start's SetStatusDeactive pushes red and green back and leaves only LED_AUS
	/// forward.
	/// </summary>
	private bool isLEDausVisible = true;
	private bool isLEDredVisible = true;
	private bool isLEDgruenVisible = true;
	
	// sensor status
	private int status = -1;
	
	// 06.12.2011a for levels with other visual animations with same box
	public bool isExternAnimationToPlay;
	public GameObject goWithExternAnimation;
	public AnimationClip externAnimationClipToPlay;
	public GameObject	goWithExternAnimation2;
	public GameObject	goWithExternAnimation3;
	public GameObject	goWithExternAnimation4;
	
	// ignore captures from this gameobject
	public GameObject goIgnore1;	// typ. Handschuh
	public GameObject goIgnore2;
	public GameObject goIgnore3;
	public GameObject goIgnore4;
	
	// Sound
	public float volumePrefabBasic = 0.932f;			// als serialized field von Unity angezeigt
	private float volumeUserOptionmenue = 50;		// Wert im Optionsmenu einstellbar
	
	public void Main() {}

}
