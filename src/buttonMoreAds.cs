/*
 * Drives a menu button that stays hidden until MenueMain.enableShowGUI turns on, then drops in and
 * credits 70 coins when clicked. A click plays a press animation and starts a coroutine. The
 * coroutine waits one second, adds the coins through the LOCKING_STATION object's LockingStation
 * and PlayerPrefs, refreshes the coin displays and reruns CheckLockings. State shared with other
 * buttons lives in MenueMain statics, and the ON_ methods stop the press animation or restart the
 * idle one.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Xml.Serialization;


[System.Serializable]
public class buttonMoreAds: MonoBehaviour
{
	public GameObject goText;
	private bool started;
	private TextMesh tm;
	private int countBlinkButtonPressed;
	public GeldAnzeige scrGeldAnzeige;
	public buttonMoreAds() {}
	
	/// <summary>
	/// The renderers start disabled so nothing shows before FixedUpdate reveals the button; the
	/// drop animation runs at 0.7 speed on layer 2.
	/// </summary>
	public virtual void Awake () 
	{
		tm = goText.GetComponent("TextMesh") as TextMesh;
		tm.text = MenueMain.sMore;
		renderer.enabled = false;
		goText.renderer.enabled = false;
		animation ["aniTopDownButtonHM"].speed = 0.7f;
		animation ["aniTopDownButtonHM"].layer = 2;
	}
	
	
	public virtual void Start () 
	{
		
		started = false;
		renderer.enabled = true;
		goText.renderer.enabled = true;
		
		countBlinkButtonPressed = 0;
		
		renderer.enabled = false;
		goText.renderer.enabled = false;
		
	}
	
	
	public virtual void OnMouseDown()
	{
		animation ["aniButtonPressedNeu"].speed = 0.3f;
		animation.Play ("aniButtonPressedNeu");
		renderer.material.color = Color.red;
		StartCoroutine (OnButtonClicked ());
	}
	
	/// <summary>
	/// The started flag makes the reveal happen once: after the first step where enableShowGUI is
	/// true, later steps skip this block whatever the flag becomes.
	/// </summary>
	public virtual void FixedUpdate () 
	{
		if(!started && MenueMain.enableShowGUI)
		{
			started = true;
			renderer.enabled = true;
			goText.renderer.enabled = true;
			animation.Play ("aniTopDownButtonHM");	
		}
	}
	
	private void PlayButtonSound()
	{
		GameObject goSoundManger = null;
			
		goSoundManger = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
			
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
		yield return new WaitForSeconds (1f);
	

		GameObject go = null;
		SoundManager soundM = null;
		go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");	
		soundM = go.GetComponent("SoundManager") as SoundManager;
		soundM.PlaySound(2);
		
		
		GameObject goLS = GameObject.Find("LOCKING_STATION");
		if(goLS)
		{
			LockingStation scrLS = (LockingStation) goLS.GetComponent(typeof(LockingStation));
			if(scrLS)
			{
				
				// The new total is the current score plus 70, so 130 becomes 200, and it is
				// written under the key that GetKCoins returns.
				int coins=scrLS.getPunktestand();
				coins+=70;
				PlayerPrefs.SetInt(scrLS.GetKCoins(), coins);
				if (scrLS.GetScriptButtonBuyAds())
					scrLS.GetScriptButtonBuyAds().UpdateCoins();
				
				scrGeldAnzeige.UpdateCoins();
				
				
				scrLS.CheckLockings();
			}
		}
		
	}
	
	
	public virtual void ON_INFO_ANI_END()
	{
		// Only the first call stops the press animation, because Start is the only place the
		// counter goes back to zero.
		countBlinkButtonPressed++;
		if(countBlinkButtonPressed == 1)
			animation.Stop ("aniButtonPressedNeu");
	}
	
	public virtual void ON_ANI_IDLE_SIGNAL()
	{
		animation.Play ("aniButtonIDLE");
	}
	
	public virtual IEnumerator ON_ANI_END_POSITION()
	{
		animation ["aniButtonIDLE"].layer = 9;
		yield return new WaitForSeconds (7);
		animation.Play ("aniButtonIDLE");
	}
	
	public virtual void ShowGameObjects(bool show)
	{
		if(show)
		{
			renderer.enabled = true;
			goText.renderer.enabled = true;
		}
		else
		{
			renderer.enabled = false;
			goText.renderer.enabled = false;
		}
	}
	public virtual void Main() {}
}
