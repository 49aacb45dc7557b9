/*
 * Runs the tutorial button of the main menu. Awake hides the button and its label and winds two
 * intro clips to their last frame at negative speed. Start waits 0.3 s, plays them backwards and
 * shows the label text from MenueMain. While the stored session count is missing or at most 3, the
 * label turns red and blinks. Update keeps the text and font size in step with
 * MenueMain.curLanguage and handles a click on this button's own rigidbody. A click sets the
 * shared MenueMain.isButtonPressed flag, sends the other three buttons back, and after 1 s starts
 * the camera move, the fade and MenueMain._yieldTutorial.
 */
using System;

using UnityEngine;

[Serializable]
public class buttonTutoria : MonoBehaviour
{
	public GameObject goButtonStart;

	public GameObject goButtonOptionen;

	public GameObject goButtonBeenden;

	public GameObject goText;

	private int countBlinkButtonPressed;

	private TextMesh tm;

	private bool showTutorialFocus;

	private string keySessionCount;

	public buttonTutoria()
	{
		keySessionCount = "sessionCount";
	}

	public virtual void Awake()
	{
		// Both renderers stay hidden until Start has waited its delay and begun the intro clips.
		GetComponent<Renderer>().enabled = false;
		goText.GetComponent<Renderer>().enabled = false;
		// A negative speed with time set to the clip length plays the clip backwards from its last
		// frame. Separate layers 3 and 4 let both clips run at the same time.
		animation["aniButtonRotation"].speed = -1f;
		animation["aniButtonRotation"].layer = 3;
		animation["aniButtonRotation"].time = animation["aniButtonRotation"].length;
		animation["aniButtonMoveTopDown"].speed = -1.9f;
		animation["aniButtonMoveTopDown"].layer = 4;
		animation["aniButtonMoveTopDown"].time = animation["aniButtonMoveTopDown"].length;
	}

	public virtual System.Collections.IEnumerator Start()
	{
		yield return new WaitForSeconds(0.3f);
		animation.Play("aniButtonRotation");
		animation.Play("aniButtonMoveTopDown");
		GetComponent<Renderer>().enabled = true;
		goText.GetComponent<Renderer>().enabled = true;
		// tm stays null until this point, so Update must guard every use of it for the first 0.3
		// s.
		tm = (TextMesh)goText.GetComponent("TextMesh");
		tm.text = MenueMain.sTutorial;
		// Languages 30 and 23 keep the original case of the text; every other language gets it
		// lowercased.
		if (MenueMain.curLanguage == 30 || MenueMain.curLanguage == 23)
		{
		}
		else
		{
			tm.text = tm.text.ToLower();
		}
		// A missing key counts as an early session. For example, a count of 3 gives a red,
		// blinking label, while 4 gives a plain white one.
		if (PlayerPrefs.HasKey(keySessionCount))
		{
			if (PlayerPrefs.GetInt(keySessionCount, 0) <= 3)
			{
				showTutorialFocus = true;
			}
			else
			{
				showTutorialFocus = false;
			}
		}
		else
		{
			showTutorialFocus = true;
		}
		if (showTutorialFocus)
		{
			goText.GetComponent<Renderer>().material.color = Color.red;
		}
		else
		{
			goText.GetComponent<Renderer>().material.color = Color.white;
		}
		if (showTutorialFocus)
		{
			StartCoroutine(intervallBlink());
		}
	}

	private System.Collections.IEnumerator intervallBlink()
	{
		// The session count is checked again here. Above 3, the label is forced white and the
		// coroutine ends without blinking.
		if (PlayerPrefs.GetInt(keySessionCount, 0) <= 3)
		{
		}
		else
		{
			goText.GetComponent<Renderer>().material.color = Color.white;
			yield break;
		}
		while (true)
		{
			// Every 2 s the color toggles: red becomes white, and any other color becomes red. The
			// loop lasts as long as the component runs the coroutine.
			yield return new WaitForSeconds(2f);
			if (goText.GetComponent<Renderer>().material.color == Color.red)
			{
				goText.GetComponent<Renderer>().material.color = Color.white;
			}
			else
			{
				goText.GetComponent<Renderer>().material.color = Color.red;
			}
		}
	}

	public virtual void Update()
	{
		RaycastHit hit;
		Ray r = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (tm)
		{
			// The text is reset from MenueMain.sTutorial every frame, so a language change shows
			// at once and lowercasing always works on the fresh string.
			tm.text = MenueMain.sTutorial;
		}
		if (MenueMain.curLanguage == 30 || MenueMain.curLanguage == 23)
		{
			if (tm)
			{
				tm.fontSize = 17;
			}
		}
		else
		{
			if (tm)
			{
				tm.fontSize = 13;
			}
			if (tm)
			{
				tm.text = tm.text.ToLower();
			}
		}
		// A click counts only when Fire1 went down this frame, no menu button is already pressed,
		// and the ray from the mouse hits this object's own rigidbody.
		if (Input.GetButtonDown("Fire1") && !MenueMain.isButtonPressed && Physics.Raycast(r, out hit) && hit.rigidbody && hit.rigidbody == GetComponent<Rigidbody>())
		{
			// Setting the shared flag stops this and other buttons from reacting to further
			// clicks; this class never clears it.
			MenueMain.isButtonPressed = true;
			animation.Play("aniButtonPressed");
			GetComponent<Renderer>().material.color = Color.red;
			goButtonStart.GetComponent<Animation>().Play("aniButtonButlerBack");
			goButtonOptionen.GetComponent<Animation>().Play("aniButtonButlerBack");
			goButtonBeenden.GetComponent<Animation>().Play("aniButtonButlerBack");
			StartCoroutine(OnButtonClicked());
		}
	}

	private void PlayButtonSound()
	{
		// The sound manager is found by tag each time. A missing object is logged, and a missing
		// component is skipped without a message.
		GameObject go = GameObject.FindGameObjectWithTag("SOUND_MANAGER2");
		if (go)
		{
			SoundManager sc = (SoundManager)go.GetComponent("SoundManager");
			if (sc)
			{
				sc.PlaySound((int)enuSound.ButtonClick);
			}
		}
		else
		{
			UnityEngine.Debug.Log("Finde SOUND_MANAGER nicht");
		}
	}

	private System.Collections.IEnumerator OnButtonClicked()
	{
		PlayButtonSound();
		// The camera's audio stops at once, but the camera animation, the fade and the tutorial
		// coroutine only start after a 1 s pause so the press animation can play.
		Camera.main.GetComponent<AudioSource>().Stop();
		yield return new WaitForSeconds(1f);
		Camera.main.GetComponent<Animation>()["aniCamHautMenueBack"].speed = 0.75f;
		Camera.main.GetComponent<Animation>().Play("aniCamHautMenueBack");
		GameObject goPlane = GameObject.FindGameObjectWithTag("GUI_MASK_PLANE");
		if (goPlane)
		{
			goPlane.GetComponent<Animation>().Play("aniShadowShadowBack");
		}
		Fade scrFad = (Fade)Camera.main.GetComponent("Fade");
		scrFad.fadeOut();
		StartCoroutine(MenueMain._yieldTutorial());
	}

	public virtual void ON_INFO_ANI_END()
	{
		// Each call adds one; the third call stops the pressed animation, and later calls do
		// nothing more.
		countBlinkButtonPressed++;
		if (countBlinkButtonPressed == 3)
		{
			animation.Stop("aniButtonPressed");
		}
	}

	public virtual void ON_ANI_IDLE_SIGNAL()
	{
		// Starts the idle animation on the options button only.
		goButtonOptionen.GetComponent<Animation>().Play("aniButtonIDLE");
	}

	public virtual void ON_ANI_END_POSITION()
	{
	}

	public virtual void Main()
	{
	}
}
