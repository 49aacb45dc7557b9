/*
 * Same level-select button, with one addition: each level number can also be refused by a
 * LockingStation component that is looked up by name in Awake. Clicks must pass both the progress
 * rule and the station's isLocked check before MenueMain._LoadLevel runs. Every checkColor call
 * ends by handing the current number to the station, through CheckLockingA, B or C as chosen by
 * this button's trigger flags. Paging and coloring otherwise follow the saved progress the same
 * way, and the static MenueMain.isButtonPressed flag lets only one click through.
 */
using System;
using UnityEngine;

[Serializable]
public class ButtonLevelViewAds : MonoBehaviour
{
	public GameObject goText;

	public int nText;

	public float secondsStartDelay;

	private Color oldColorRenderer;

	private int countBlinkButtonPressed;

	private int aktuellMaxAbgeschlossen;

	private int numLevelNeuFreischalten = 3;

	public Color colorYellow;

	public Color colorGreen;

	private Color curColor;

	private float sperreButtonBackTime = 2f;

	private bool isGesperrtButtonBack = true;

	private Color _tmpCol;

	private GameObject goLockingStation;

	private LockingStation scrLockingStation;

	/// <summary>
	/// Only the first of these flags that is set is used, checked in the order A, B, C; if none is
	/// set, the station is never told about this button.
	/// </summary>
	public bool isTriggerLockingSetA;

	public bool isTriggerLockingSetB;

	public bool isTriggerLockingSetC;

	public virtual void Awake()
	{
		// The station is found by object name, so the scene needs an object named LOCKING_STATION.
		// If it is missing, only a message is printed and Awake goes on.
		goLockingStation = GameObject.Find("LOCKING_STATION");
		if (goLockingStation == null)
		{
			print("buttonBuyAds.js.Awake(): Finde go <goLockingStation> nicht!");
		}
		scrLockingStation = goLockingStation.GetComponent(typeof(LockingStation)) as LockingStation;
		if (scrLockingStation == null)
		{
			print("buttonBuyAds.js.Awake(): Finde script <LockingStation> nicht!");
		}
		oldColorRenderer = renderer.material.color;
		curColor = oldColorRenderer;
		renderer.enabled = false;
		goText.renderer.enabled = false;
		animation["aniButtonRotation"].speed = -1f;
		animation["aniButtonRotation"].layer = 1;
		// The intro clips start at their end and run backwards once Start plays them.
		animation["aniButtonRotation"].time = animation["aniButtonRotation"].length;
		animation["aniButtonMoveTopDown"].speed = -1f;
		animation["aniButtonMoveTopDown"].layer = 2;
		animation["aniButtonMoveTopDown"].time = animation["aniButtonMoveTopDown"].length;
		animation["aniBlinkGreenButton"].layer = 3;
		animation["aniButtonBackNew"].layer = 4;
		colorYellow.r = 1f;
		colorYellow.g = 1f;
		colorYellow.b = 0f;
		colorGreen.r = 0.5f;
		colorGreen.g = 0.5f;
		colorGreen.b = 0.9f;
		colorGreen.r = 0.9f;
		colorGreen.g = 0.5f;
		colorGreen.b = 0.5f;
		// This runs before Start, so the station gets its first CheckLocking call while the button
		// is still hidden.
		checkColor();
		StartCoroutine(_sperre());
	}

	private System.Collections.IEnumerator _sperre()
	{
		yield return new WaitForSeconds(sperreButtonBackTime);
		isGesperrtButtonBack = false;
		checkColor();
	}

	public virtual System.Collections.IEnumerator Start()
	{
		if (secondsStartDelay != 0f)
		{
			yield return new WaitForSeconds(secondsStartDelay);
		}
		animation.Play("aniButtonRotation");
		animation.Play("aniButtonMoveTopDown");
		renderer.enabled = true;
		goText.renderer.enabled = true;
		countBlinkButtonPressed = 0;
		TextMesh tm = goText.GetComponent("TextMesh") as TextMesh;
		tm.text = nText.ToString();
		tm.text = tm.text.ToLower();
	}

	public virtual void Update()
	{
		RaycastHit ray_hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (!MenueMain.enableShowGUI)
		{
			return;
		}
		if ((Input.GetButtonDown("Fire1") && !MenueMain.isButtonPressed && Physics.Raycast(ray, out ray_hit)) && ray_hit.rigidbody && ray_hit.rigidbody == rigidbody)
		{
			// A click needs both the progress rule and the station to agree; if either refuses,
			// the shared pressed flag stays clear and other buttons can still react.
			if (!isLevelButtonClickable() || scrLockingStation.isLocked(nText))
			{
				return;
			}

			MenueMain.isButtonPressed = true;
			animation.Play("aniLevelButtonPressed");
			renderer.material.color = Color.red;
			OnButtonClicked();
		}
	}

	private void OnButtonClicked()
	{
		// The lock is checked a second time here, so this method also refuses locked levels when
		// called without the check in Update.
		if (scrLockingStation.isLocked(nText))
		{
			return;
		}
		StartCoroutine(MenueMain._LoadLevel(nText));
	}

	public virtual void ON_INFO_ANI_END()
	{
		countBlinkButtonPressed++;
		if (countBlinkButtonPressed == 1)
		{
			animation.Stop("aniLevelButtonPressed");
		}
	}

	public virtual void ON_ANI_IDLE_SIGNAL()
	{
		animation.Play("aniButtonIDLE");
	}

	public virtual System.Collections.IEnumerator ON_ANI_END_POSITION()
	{
		animation["aniButtonIDLE"].layer = 9;
		yield return new WaitForSeconds(7f);
		animation.Play("aniButtonIDLE");
	}

	public virtual void OnPageNext()
	{
		animation.Stop();
		// The button's number moves by a whole set. Numbers above levelMaxInLevelMenue hide the
		// button without calling checkColor, so the station gets no call for them.
		nText += MenueMain.levelSetCount;
		TextMesh tm = goText.GetComponent("TextMesh") as TextMesh;
		tm.text = nText.ToString();
		if (nText > MenueMain.levelMaxInLevelMenue)
		{
			renderer.enabled = false;
			goText.renderer.enabled = false;
			return;
		}
		renderer.enabled = true;
		goText.renderer.enabled = true;
		checkColor();
	}

	public virtual void OnPagePreview()
	{
		animation.Stop();
		nText -= MenueMain.levelSetCount;
		TextMesh tm = goText.GetComponent("TextMesh") as TextMesh;
		tm.text = nText.ToString();
		if (nText > MenueMain.levelMaxInLevelMenue)
		{
			renderer.enabled = false;
			goText.renderer.enabled = false;
			return;
		}
		renderer.enabled = true;
		goText.renderer.enabled = true;
		checkColor();
	}

	private void checkColor()
	{
		goText.renderer.material.color = Color.white;
		// Progress is cached for isLevelButtonClickable, which Update runs before the lock check.
		aktuellMaxAbgeschlossen = getLevelAktuellAbgeschlossen();
		if (nText < aktuellMaxAbgeschlossen)
		{
			renderer.material.color = oldColorRenderer;
			curColor = oldColorRenderer;
			animation.Stop("aniBlinkGreenButton");
			animation.Stop("aniButtonBackNew");
			if (PlayerPrefs.HasKey("KEY_LEVEL_ABGESCHLOSSEN_NR" + nText))
			{
				curColor = colorGreen;
				renderer.material.color = colorGreen;
				return;
			}
		}
		else if (nText > aktuellMaxAbgeschlossen && nText <= (aktuellMaxAbgeschlossen + numLevelNeuFreischalten))
		{
			if (nText == 1 && aktuellMaxAbgeschlossen == 0)
			{
				renderer.material.color = colorGreen;
				curColor = colorYellow;
				animation["aniBlinkGreenButton"].speed = 2f;
				animation.Play("aniBlinkGreenButton");
			}
			else if ((nText == 2 || nText == 3) && aktuellMaxAbgeschlossen == 0)
			{
				renderer.material.color = oldColorRenderer;
				goText.renderer.material.color = Color.gray;
				Color textColor = goText.renderer.material.color;
				textColor.r = 0.4f;
				textColor.g = 0.4f;
				textColor.b = 0.4f;
				goText.renderer.material.color = textColor;
				Color buttonColor = renderer.material.color;
				buttonColor.r = 0.33f;
				buttonColor.g = 0.33f;
				buttonColor.b = 0.33f;
				renderer.material.color = buttonColor;
				curColor = renderer.material.color;
				animation.Stop("aniBlinkGreenButton");
			}
			else
			{
				renderer.material.color = colorYellow;
				curColor = colorYellow;
				animation["aniBlinkGreenButton"].speed = 0.31f;
				animation.Play("aniBlinkGreenButton");
			}
			if (nText == aktuellMaxAbgeschlossen + 1)
			{
				animation["aniBlinkGreenButton"].speed = 2f;
			}
			if (aktuellMaxAbgeschlossen == 0 && nText == 1)
			{
				renderer.material.color = colorYellow;
				curColor = colorYellow;
			}
		}
		else if (nText == aktuellMaxAbgeschlossen)
		{
			renderer.material.color = colorGreen;
			curColor = colorGreen;
			animation["aniBlinkGreenButton"].speed = 0.31f;
			animation.Play("aniBlinkGreenButton");
		}
		else if (aktuellMaxAbgeschlossen == 0 && nText == 1)
		{
			renderer.material.color = colorGreen;
			curColor = colorGreen;
			animation["aniBlinkGreenButton"].speed = 0.31f;
			animation.Play("aniBlinkGreenButton");
		}
		else
		{
			renderer.material.color = oldColorRenderer;
			goText.renderer.material.color = Color.gray;
			Color textColor = goText.renderer.material.color;
			textColor.r = 0.4f;
			textColor.g = 0.4f;
			textColor.b = 0.4f;
			goText.renderer.material.color = textColor;
			Color buttonColor = renderer.material.color;
			buttonColor.r = 0.33f;
			buttonColor.g = 0.33f;
			buttonColor.b = 0.33f;
			renderer.material.color = buttonColor;
			curColor = renderer.material.color;
			animation.Stop("aniBlinkGreenButton");
		}
		if ((goText.renderer.material.color == Color.white && renderer.material.color == oldColorRenderer))
		{
			renderer.material.color = colorYellow;
		}
		// This runs after the coloring, so any recoloring the station does on this button wins.
		// The early green return above skips it for levels that have a completion key.
		if (isTriggerLockingSetA)
		{
			scrLockingStation.CheckLockingA(nText);
		}
		else if (isTriggerLockingSetB)
		{
			scrLockingStation.CheckLockingB(nText);
		}
		else if (isTriggerLockingSetC)
		{
			scrLockingStation.CheckLockingC(nText);
		}
	}

	private bool isLevelButtonClickable()
	{
		int clickable = 0;
		// Turning off the limitation opens every level to the progress rule, but the station's
		// lock still applies.
		if (MenueMain._enableLevelProgressLimitation == false)
		{
			clickable = 1;
		}
		else if (nText < aktuellMaxAbgeschlossen)
		{
			clickable = 1;
		}
		else if (nText == aktuellMaxAbgeschlossen)
		{
			clickable = 1;
		}
		else if (nText > aktuellMaxAbgeschlossen && nText <= (aktuellMaxAbgeschlossen + numLevelNeuFreischalten))
		{
			if (nText == 1 && aktuellMaxAbgeschlossen == 0)
			{
				clickable = 1;
			}
			else if (nText == 2 && aktuellMaxAbgeschlossen == 0)
			{
				clickable = 0;
			}
			else if (nText == 3 && aktuellMaxAbgeschlossen == 0)
			{
				clickable = 0;
			}
			else
			{
				clickable = 1;
			}
		}
		else
		{
			clickable = 0;
		}
		return clickable != 0;
	}

	private int getLevelAktuellAbgeschlossen()
	{
		int abgeschlossen = 0;
		if (PlayerPrefs.HasKey("KEY_AKTUELL_ABGESCHLOSSEN") == false)
		{
			PlayerPrefs.SetInt("KEY_AKTUELL_ABGESCHLOSSEN", 0);
			abgeschlossen = 0;
		}
		else
		{
			abgeschlossen = PlayerPrefs.GetInt("KEY_AKTUELL_ABGESCHLOSSEN");
		}
		return abgeschlossen;
	}

	/// <summary>
	/// Returns the current number, which changes with each page step.
	/// </summary>
	public virtual int GetnText()
	{
		return nText;
	}
}
