/*
 * Runs the options button of the main menu: it plays its entry animations in reverse after a short
 * delay, keeps its label matched to MenueMain's current text and language, and opens the options
 * menu on click. Update detects the click by raycasting from the mouse. It accepts the click only
 * when no button has set MenueMain.isButtonPressed. The click sends the start, tutorial and quit
 * buttons back, then a coroutine raises isShowingOptionMenue and freezes the idle animation of all
 * four buttons.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Xml.Serialization;


[System.Serializable]
public class buttonOptionen: MonoBehaviour
{
	
	public GameObject goButtonStart;
	public GameObject goButtonTutorial;
	public GameObject goButtonBeenden;
	public GameObject goText;
	public GameObject goXXX;
	public GameObject goXXXShadow;
	public GameObject goXXXPlane;
	
	private int countBlinkButtonPressed;
	private float oldSpeedAnimationXXX; 
	private TextMesh tm;
	
	public buttonOptionen() {}
	
	public virtual void Awake () 
	{
		
		renderer.enabled = false;
		goText.renderer.enabled = false;
		
		// A negative speed with time set to the clip length makes Play run the rotation from its
		// end back to its start; the move clip on layer 6 is set up the same way at 1.9 times
		// speed.
		animation ["aniButtonRotation"].speed = -1f;
		animation ["aniButtonRotation"].layer = 5;
		
		animation ["aniButtonRotation"].time = animation ["aniButtonRotation"].length;
		
		
		animation ["aniButtonMoveTopDown"].speed = -1.9f;
		animation ["aniButtonMoveTopDown"].layer = 6;
		
		animation ["aniButtonMoveTopDown"].time = animation ["aniButtonMoveTopDown"].length;

			
		
	}
	
	public virtual IEnumerator Start () 
	{	
		// The button appears 0.6 s later than one that plays these clips straight from Start, such
		// as buttonStart.
		yield return new WaitForSeconds (0.6f);
		animation.Play ("aniButtonRotation");
		animation.Play ("aniButtonMoveTopDown");
		renderer.enabled = true;
		goText.renderer.enabled = true;
		
		countBlinkButtonPressed = 0;
		
		tm = goText.GetComponent("TextMesh") as TextMesh;
		tm.text = MenueMain.sOptionen;
		if((MenueMain.curLanguage==30)||(MenueMain.curLanguage==23))
		{
			
		}
		else
			tm.text = tm.text.ToLower();
		
	}
	
	
	public virtual void Update () 
	{
		RaycastHit hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		// The label is rewritten every frame, so a change to MenueMain.sOptionen or curLanguage
		// shows without a restart; languages 30 and 23 keep their case at size 17, and all others
		// are lower-cased at size 13.
		if(tm)
			tm.text = MenueMain.sOptionen;
		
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
					
						// The shared flag is set before anything else, so the other menu buttons,
						// which test it before reacting to Fire1, ignore later clicks.
						MenueMain.isButtonPressed = true;
						animation.Play ("aniButtonPressed");
	
						renderer.material.color = Color.red;
	
						goButtonStart.animation.Play ("aniButtonButlerBack");
						goButtonTutorial.animation.Play ("aniButtonButlerBack");
						goButtonBeenden.animation.Play ("aniButtonButlerBack");
	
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
			print ("Finde SOUND_MANAGER2 nicht");
	}
	
	private IEnumerator OnButtonClicked ()
	{
		
		PlayButtonSound();
		yield return new WaitForSeconds (.5f);
		
		MenueMain.isShowingOptionMenue = true;
		
		
		GameObject goPlane4 = GameObject.FindGameObjectWithTag("GUI_MASK_PLANE");
		if(goPlane4)
			goPlane4.animation.Play("aniShadowShadowBack");
		
		
		// The start button's idle speed is saved in MenueMain before all four idle clips are set
		// to 0, so the original value stays available after the freeze.
		MenueMain.oldSpeedButtonIDLE = goButtonStart.animation ["aniButtonIDLE"].speed;
		goButtonStart.animation ["aniButtonIDLE"].speed = 0;
		goButtonTutorial.animation ["aniButtonIDLE"].speed = 0;
		animation ["aniButtonIDLE"].speed = 0;
		goButtonBeenden.animation ["aniButtonIDLE"].speed = 0;
		
		
		if(goXXXPlane)
			MenueMain.oldSpeedXXXPlaneFrequence = goXXXPlane.animation ["AniShadow2"].speed;


		MenueMain._panelSoundPlayed = false;
	}
	
	
	
	
	public virtual void ON_INFO_ANI_END()
	{
		countBlinkButtonPressed++;
		
		// After the increment this test always holds, so every call stops the press animation and
		// resets the counter.
		if(countBlinkButtonPressed >= 1)
		{
			animation.Stop ("aniButtonPressed");
			countBlinkButtonPressed = 0;
		}
	}
	
	public virtual void ON_ANI_IDLE_SIGNAL()
	{
		goButtonBeenden.animation.Play ("aniButtonIDLE");
	}
	
	public virtual void ON_ANI_END_POSITION()
	{}
	
	public virtual void Main() {}
}
