/*
 * Delayed tutorial and scene-effect coroutines for the main menu. Each one waits a given number of
 * seconds with WaitForSeconds, then changes the scene: it either marks a tutorial step finished or
 * switches lights, renderers and animations on objects found by name or tag. They share state only
 * through MenueMain fields such as the tut_01_FinishStep flags and curTutorialLesson, and through
 * Globals objects. Callers start them with StartCoroutine. The delay is the only ordering they
 * impose, so several can run at once and finish in delay order.
 */
using UnityEngine;
using System.Collections;

public partial class MenueMain : MonoBehaviour {
	
	/// <summary>
	/// Waits secondsWait seconds, then sets the tut_01_FinishStep flag whose number matches
	/// tutNumFinish, from 1 to 21. Steps 6, 7, 11 and 21 also reveal or animate scene objects. A
	/// number outside 1..21 sets no flag and only prints a message. Example: (2.5f, 6) sets step 6
	/// after 2.5 s and starts the yellow play/pause icon animation.
	/// </summary>
	IEnumerator _yieldTutCurFinishDelay (float secondsWait, int tutNumFinish) {
		yield return new WaitForSeconds (secondsWait);
		
		if (tutNumFinish == 1) {
			tut_01_FinishStep1 = true;
		}
		else if (tutNumFinish == 2) {
			tut_01_FinishStep2 = true;	
		}
		else if (tutNumFinish == 3) {
			tut_01_FinishStep3 = true;	
		}
		else if (tutNumFinish == 4) {
			tut_01_FinishStep4 = true;	
		}
		else if (tutNumFinish == 5) {
			tut_01_FinishStep5 = true;	
		}
		else if (tutNumFinish == 6) {
			tut_01_FinishStep6 = true;	
			
			GameObject goG;
			goG = GameObject.Find ("Play-Gelb");
			goG.renderer.enabled = true;
			
			goG = GameObject.Find ("Pause-Gelb");
			goG.renderer.enabled = true;
			
			goG = GameObject.Find ("ICONS-PLayPauseYellows");
			goG.transform.animation.Play ("aniGelb");
			
		}
		else if (tutNumFinish == 7) {
			tut_01_FinishStep7 = true;
			
			// In lesson 2, step 7 stops here: the flag above is already set, but the spiral
			// objects stay hidden.
			if (curTutorialLesson == 2) yield break;
			
			GameObject go;
			go = GameObject.FindGameObjectWithTag ("ANI_SPIRALE");
			go.renderer.enabled = true;
			go.animation.Play ("aniXComeIn");
			
			go = GameObject.FindGameObjectWithTag ("ANI_SPIRALE_MITTE");
			go.renderer.enabled = true;
			go.animation.Play ("aniXComeIn");
		}
		else if (tutNumFinish == 8) {
			tut_01_FinishStep8 = true;	
		}
		else if (tutNumFinish == 9) {
			tut_01_FinishStep9 = true;	
		}
		else if (tutNumFinish == 10) {
			tut_01_FinishStep10 = true;	
		}
		else if (tutNumFinish == 11) {
			tut_01_FinishStep11 = true;			
			
			GameObject goT;
			goT = GameObject.FindGameObjectWithTag ("LED_GRUEN");
			goT.transform.animation.Play ("aniBlinkRotate");
			
			goT = GameObject.FindGameObjectWithTag ("LED_AUS");
			goT.transform.animation.Play ("aniBlinkScale");
			
			goT = GameObject.FindGameObjectWithTag ("LED_ROT");
			goT.transform.animation.Play ("aniBlinkMove");

		}
		else if (tutNumFinish == 12) {
			tut_01_FinishStep12 = true;	
		}
		else if (tutNumFinish == 13) {
			tut_01_FinishStep13 = true;		
		}
		else if (tutNumFinish == 14) {
			tut_01_FinishStep14 = true;		
		}
		else if (tutNumFinish == 15) {
			tut_01_FinishStep15 = true;		
		}
		else if (tutNumFinish == 16) {
			tut_01_FinishStep16 = true;		
		}
		else if (tutNumFinish == 17) {
			tut_01_FinishStep17 = true;		
		}
		else if (tutNumFinish == 18) {
			tut_01_FinishStep18 = true;		
		}
		else if (tutNumFinish == 19) {
			tut_01_FinishStep19 = true;		
		}
		else if (tutNumFinish == 20) {
			tut_01_FinishStep20 = true;		
		}
		else if (tutNumFinish == 21) {
			
			GameObject go;
			go = GameObject.FindGameObjectWithTag ("TUT_ANZAHL");
			go.renderer.enabled = true;
			go.animation.Play ("aniBlinkAnzahl");
			
			// Unlike the other steps, step 21 sets its flag only after the counter object is shown
			// and blinking.
			tut_01_FinishStep21 = true;		
		}
		else print ("MenueMain._yieldTutCurFinishDelay:: <tutNumFinish> unbekannt - TutNumFinish: " + tutNumFinish);
	}

  // replaces inspector's switching main light due to .scene views
  public virtual IEnumerator  _yield_ES_Hauptbeleuchtung( float wait  )  {
		yield return new WaitForSeconds (wait);
		
    GameObject go;
    go = GameObject.FindGameObjectWithTag ("LIGHT_LEVEL");
    // SetActive(false) takes the whole tagged light object out of the scene, not just its light
    // component.
    go.SetActive ( false );
  }
  // replaces inspector's switching mainlight of easterlights due to .scene views
  public virtual IEnumerator  _yield_ES_Spotlights( float wait  )  {
		yield return new WaitForSeconds (wait);
		
		GameObject go;
		go = GameObject.FindGameObjectWithTag ("PIVOT_SCHWUNGHAMMER");
		
		go.light.enabled = true;
		go.animation.Play ("aniDiscoLight");
		
		go = GameObject.FindGameObjectWithTag ("CONNECTOR");
		
		go.light.enabled = true;
		go.animation.Play ("aniDiscoLight");
  }
  // replaces inspector's switching weisslicht due to .scene views
  public virtual IEnumerator  _yield_ES_SpotlightWeiss( float wait  )  {
		yield return new WaitForSeconds (wait);
		
    GameObject go;
    go = GameObject.FindGameObjectWithTag ("TAG_SHOWROOM");
    // Only this coroutine checks for a missing tagged object; if none is found it ends without
    // doing anything.
    if ( go ) {
      go.light.enabled = true;
    }
  }
  // replaces inspector's switching blender due to .scene views
  public virtual IEnumerator  _yield_ES_BallGelbL( float wait  )  {
		yield return new WaitForSeconds (wait);
		
    GameObject go;
    go = GameObject.FindGameObjectWithTag ("TAG_SR_RIGHT");
    Vector3 pos = go.transform.position;
    // Zeroing z puts the ball back on the z = 0 plane before it starts jumping.
    pos.z = 0;
    go.transform.position = pos;
    // The jump runs on layer 1 and the spin on layer 2, so playing the second clip does not stop
    // the first; by default Play stops only clips on the same layer.
    go.animation[ "aniBallGelb_Jump" ].layer = 1;
    go.animation[ "aniBallGelb_Jump" ].speed = 0.94f;
    go.animation.Play ("aniBallGelb_Jump");
    go.animation[ "aniBallRotationB" ].speed = 1.9f;
    go.animation[ "aniBallRotationB" ].layer = 2;
    go.animation.Play ("aniBallRotationB");
  }
  // replaces inspector's switching blender due to .scene views
  public virtual IEnumerator  _yield_ES_BallGelbR( float wait  )  {
		yield return new WaitForSeconds (wait);
		
    GameObject go;
    go = GameObject.FindGameObjectWithTag ("TAG_SR_LEFT");
    Vector3 pos = go.transform.position;
    pos.z = 0;
    go.transform.position = pos;
    go.animation[ "aniBallGelb_Jump" ].layer = 1;
    go.animation.Play ("aniBallGelb_Jump");
    go.animation[ "aniBallRotationA" ].layer = 2;
    go.animation[ "aniBallRotationA" ].speed = 2.3f;
    go.animation.Play ("aniBallRotationA");
  }
  // replaces inspector's switching face due to .scene views
  public virtual IEnumerator  _yield_ES_Ball( float wait  )  {
		yield return new WaitForSeconds (wait);
		
		GameObject go;
    Globals.Obj00.animation[ "aniBallGroove" ].speed = 1.3f;
    Vector3 rot = Globals.Obj03.transform.eulerAngles;
    rot.z = 0;
    Globals.Obj03.transform.eulerAngles = rot;
    // The groove on layer 1 and the red face on layer 2 play together, using the same layer split
    // as the yellow balls.
    Globals.Obj00.animation[ "aniBallGroove" ].layer = 1;
    Globals.Obj00.animation.Play ("aniBallGroove");
    Globals.Obj00.animation[ "aniFaceRed" ].speed = 1.7f;
    Globals.Obj00.animation[ "aniFaceRed" ].layer = 2;
    Globals.Obj00.animation.Play ("aniFaceRed");
    go = GameObject.FindGameObjectWithTag ("TUT_FACE_MITTE");
    go.renderer.enabled = true;
		
		goFocusCam_InTutorial.animation.Play ("aniFocusCam");
  }

  public virtual void  Main (  )  {
  }
}
