/*
 * Runs the start button of the main menu: it animates into place, plays a delayed intro sound and
 * leaves the menu for the level flow when clicked. Update keeps the label matched to MenueMain and
 * raycasts on Fire1. It reacts only if this button's rigidbody is hit and no button has claimed
 * MenueMain.isButtonPressed. A click sends the other three buttons back and resets their
 * materials. A coroutine then stops the camera's audio, plays the camera's exit animation, fades
 * out and hands control to MenueMain._yieldLevels.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Xml.Serialization;

[System.Serializable]
public class buttonStart: MonoBehaviour
{
	
	public GameObject goButtonTutorial;
	public GameObject goButtonOptionen;
	public GameObject goButtonBeenden;
	public GameObject goText;
	public GameObject goX;
	
	private int countBlinkButtonPressed;
	private TextMesh tm;
	
	public buttonStart() {}
	
	public virtual void Awake () 
	{
		renderer.enabled = false;
		goText.renderer.enabled = false;
		
		// As in the options button, a negative speed plus time at the clip length makes Play run
		// both clips backwards, here on layers 1 and 2.
		animation ["aniButtonRotation"].speed = -1f;
		animation ["aniButtonRotation"].layer = 1;
		
		animation ["aniButtonRotation"].time = animation ["aniButtonRotation"].length;
		
		animation ["aniButtonMoveTopDown"].speed = -1.9f;
		animation ["aniButtonMoveTopDown"].layer = 2;
		
		animation ["aniButtonMoveTopDown"].time = animation ["aniButtonMoveTopDown"].length;

		// Sound 10 plays one second after Awake, at pitch 0.373, on the SOUND_MANAGER2 object.
		StartCoroutine(_yieldStartSound(1.0f, 0.373f));
		
		
		
		tm = goText.GetComponent("TextMesh") as TextMesh;
		tm.text = MenueMain.sStart;
		// Awake sets size 19 for languages 30 and 23, but the first Update replaces it with 17.
		if((MenueMain.curLanguage==30)||(MenueMain.curLanguage==23))
		{
			tm.fontSize = 19;
		}
		else
		{
			tm.fontSize = 13;
			tm.text = tm.text.ToLower();
		}
		
	}
	
	private IEnumerator _yieldStartSound(float seconds, float pitching)
	{
		yield return new WaitForSeconds(seconds);
		GameObject go = GameObject.FindGameObjectWithTag("SOUND_MANAGER2");
        	SoundManager sm = go.GetComponent("SoundManager") as SoundManager;
        	sm.PlaySound(10, false, pitching);
	}
	
	public virtual void Start () 
	{
		
		animation.Play ("aniButtonRotation");
		animation.Play ("aniButtonMoveTopDown");
		renderer.enabled = true;
		goText.renderer.enabled = true;
		countBlinkButtonPressed = 0;
		
		
	}
	
	public virtual void Update () 
	{
		RaycastHit hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(tm)
			tm.text = MenueMain.sStart;
		tm.text = MenueMain.sStart;
		
		
		if((MenueMain.curLanguage==30)||(MenueMain.curLanguage==23))
		{
			if(tm)
				tm.fontSize = 17;
		}
		else
		{
			if(tm)
				tm.fontSize = 13;
			if(tm)
				tm.text = tm.text.ToLower();
		}
		
		
		if (Input.GetButtonDown ("Fire1") && !MenueMain.isButtonPressed) 
		{
			if (Physics.Raycast (ray, out hit)) 
			{
				
				if (hit.rigidbody) 
				{
					if(hit.rigidbody == rigidbody)
					{
						MenueMain.isButtonPressed = true;
						animation.Play ("aniButtonPressed");
	
						renderer.material.color = Color.red;
	
						goButtonTutorial.animation.Play ("aniButtonButlerBack");
						goButtonOptionen.animation.Play ("aniButtonButlerBack");
						goButtonBeenden.animation.Play ("aniButtonButlerBack");
	
						// The other three buttons get MenueMain.matButtonUnpressed, so their look
						// is reset while this one turns red.
						goButtonTutorial.renderer.material = MenueMain.matButtonUnpressed;
						goButtonOptionen.renderer.material = MenueMain.matButtonUnpressed;
						goButtonBeenden.renderer.material = MenueMain.matButtonUnpressed;
	
						StartCoroutine (OnButtonClicked ());
						
					}
				}
			}
		}

	}
	
	private void PlayButtonSound()
	{
		GameObject goSoundManger = null;
			
		goSoundManger = GameObject.FindGameObjectWithTag("SOUND_MANAGER2");
			
		if(goSoundManger)
		{
			SoundManager scrSoundManager = goSoundManger.GetComponent("SoundManager") as SoundManager;
			if(scrSoundManager)
					scrSoundManager.PlaySound((int)enuSound.ButtonClick);
		}
		else
			print ("Finde SOUND_MANAGER nicht");
	}
	
	private IEnumerator OnButtonClicked ()
	{
		
		PlayButtonSound();
		
		Camera.main.audio.Stop();
		
		// From the click, the camera animation starts after 1 s and the fade after 1.7 s. The
		// level coroutine runs on this component, so it stops if this object is disabled or
		// destroyed.
		yield return new WaitForSeconds (1f);
		
		MenueMain.isBlendOut = true;
		
		Camera.main.animation["aniCamHautMenueBack"].speed = 0.75f;
		Camera.main.animation.Play("aniCamHautMenueBack");
		
		Fade scrFad = Camera.main.GetComponent("Fade") as Fade;
		
		yield return new WaitForSeconds (0.7f);
		
		scrFad.fadeOut();
		
		StartCoroutine(MenueMain._yieldLevels());
		
		
		
	}
	
	
	
	public virtual void ON_INFO_ANI_END()
	{
		countBlinkButtonPressed++;
		// The press animation stops on the third event, and later events leave it alone until
		// Start zeroes the counter.
		if(countBlinkButtonPressed == 3)
		{
			animation.Stop ("aniButtonPressed");
		}
	}
	
	public virtual void ON_ANI_IDLE_SIGNAL()
	{
		// The idle signal passes the idle animation on to the tutorial button rather than playing
		// it here.
		goButtonTutorial.animation.Play ("aniButtonIDLE");
	}
	
	public virtual IEnumerator ON_ANI_END_POSITION()
	{
		
		animation ["aniButtonIDLE"].layer = 9;
		
		yield return new WaitForSeconds (7);
		
		animation.Play ("aniButtonIDLE");
	}
	
	public virtual void Main() {}
}
