/*
 * Shows the current LockingStation score as coin text on a TextMesh and also works as a clickable
 * 3D button. Awake finds the station, writes the first text, hides both renderers and starts a
 * coroutine that refreshes the text every second. Update raycasts from the mouse on Fire1. A hit
 * on this object's rigidbody while MenueMain.isButtonPressed is false sets that flag, turns the
 * button red and plays sounds. Otherwise both renderers are shown once MenueMain.enableShowGUI is
 * true.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GeldAnzeige : MonoBehaviour
{
	public GameObject goText;
	private bool started;
	private TextMesh tm;
	private int countBlinkButtonPressed;
	public GameObject goLockingStation;
	private LockingStation scrLockingStation;
	
	public GeldAnzeige()
	{
	}
	
	public virtual void Awake()
	{
		if (goLockingStation == null)
		{
			print("buttonBuyAds.js.Awake(): Finde go <goLockingStation> nicht!");
		}
		
		scrLockingStation = goLockingStation.GetComponent(typeof(LockingStation)) as LockingStation;
		
		if (scrLockingStation == null)
		{
			print("buttonBuyAds.js.Awake(): Finde script <LockingStation> nicht!");
		}
		
		tm = goText.GetComponent("TextMesh") as TextMesh;
		// The text is the prefix, the score and the suffix, separated by spaces.
		tm.text = MenueMain.s_sellDuHast + " " + scrLockingStation.getPunktestand().ToString() + " " + MenueMain.s_sellCoins;
		
		tm.renderer.material.color = Color.yellow;
		renderer.enabled = false;
		goText.renderer.enabled = false;
		
		StartCoroutine_Auto(_updateCoinsBackground());
	}
	
	public virtual void Start()
	{
		started = false;
		
		// Start turns the renderers on and then off again, so the display stays hidden until
		// Update reveals it.
		renderer.enabled = true;
		goText.renderer.enabled = true;
		
		countBlinkButtonPressed = 0;
		
		renderer.enabled = false;
		goText.renderer.enabled = false;
	}
	
	public virtual void Update()
	{
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		// Because && short-circuits, the raycast runs only on a fresh press while the flag is
		// clear. Checking hit.rigidbody first means colliders without a rigidbody never match this
		// object.
		if (Input.GetButtonDown("Fire1") && !(MenueMain.isButtonPressed) && Physics.Raycast(ray, out hit) && hit.rigidbody && hit.rigidbody == rigidbody)
		{
			// While this flag stays true, this object ignores further clicks, because its click
			// condition requires it to be false.
			MenueMain.isButtonPressed = true;
			renderer.material.color = Color.red;
			
			StartCoroutine_Auto(OnButtonClicked());
		}
		else if (!(started) && MenueMain.enableShowGUI)
		{
			started = true;
			renderer.enabled = true;
			goText.renderer.enabled = true;
		}
	}
	
	private void PlayButtonSound()
	{
		GameObject go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
		
		if (go)
		{
			SoundManager sm = go.GetComponent("SoundManager") as SoundManager;
			
			if (sm)
			{
				sm.PlaySound((int)enuSound.ButtonClick);
			}
		}
		else
		{
			print("Finde SOUND_MANAGER nicht");
		}
	}
	
	private IEnumerator OnButtonClicked()
	{
		PlayButtonSound();
		
		// The second sound plays one second after the click sound.
		yield return new WaitForSeconds(1);
		
		GameObject go = null;
		SoundManager soundM = null;
		
		go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
		soundM = go.GetComponent("SoundManager") as SoundManager;
		soundM.PlaySound(2);
	}
	
	/// <summary>
	/// The TextMesh is fetched again on each call before the text is rebuilt from the current
	/// score.
	/// </summary>
	public virtual void UpdateCoins()
	{
		tm = goText.GetComponent("TextMesh") as TextMesh;
		tm.text = MenueMain.s_sellDuHast + " " + scrLockingStation.getPunktestand().ToString() + " " + MenueMain.s_sellCoins;
	}
	
	public virtual void ShowGameObjects(bool show)
	{
		if (show)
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
	
	private IEnumerator _updateCoinsBackground()
	{
		// The loop runs for as long as the coroutine is alive, so the shown score lags the station
		// by at most about a second.
		while (true)
		{
			yield return new WaitForSeconds(1);
			
			UpdateCoins();
		}
	}
}
