/*
 * Hidden reset of level progress. Repeated clicks on this object's rigidbody within a timed window
 * delete the stored level-completed keys, play a sound, run the camera and mask back animations,
 * fade out and reload scene 0.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class ResetLevelProgress : MonoBehaviour {
	public float minTimeOutMouseDownToReaction = 1;
	public int minTouchingsInMinTime = 3; // min 2

	private float deltaTime;
	private float startTime;
	
	private bool _messeZeit = false;
	private int _countings = 0;
	
	public virtual void Update () {
		RaycastHit hit = new RaycastHit();
		Ray ray = Camera.main.ScreenPointToRay( Input.mousePosition );
		if( Input.GetButtonDown("Fire1") && Physics.Raycast (ray, out hit) && hit.rigidbody && hit.rigidbody == this.rigidbody ) {
			
			// The first click opens the window. Later clicks inside minTimeOutMouseDownToReaction
			// seconds are counted, and the first click after the window either resets or closes
			// it. Example with the defaults 1 and 3: clicks at 0, 0.2, 0.4 and 0.6 s give three
			// counts, and a click at 1.1 s starts Reset.
			if ( _messeZeit==false ) {
				_messeZeit = true;
				_countings = 0;
				startTime = Time.realtimeSinceStartup;
      }
			else {
				deltaTime = Time.realtimeSinceStartup-startTime;
				if ( deltaTime>=minTimeOutMouseDownToReaction ) {
					if ( _countings >= minTouchingsInMinTime ) StartCoroutine (Reset ());
					else {
						_countings = 0;
						_messeZeit = false;
					}
				}
				else {
					_countings++;
				}
			}
		}
	}

	public virtual IEnumerator Reset () {
		_countings = 0;
		_messeZeit = false;
		
		int status = PlayerPrefs.GetInt ("KEY_ENABLE_LEVEL_PROGRESS");
			// Deletes the completed flag for levels 1 through levelMaxInLevelMenue inclusive, then
			// sets the current-completed value to 0.
			for ( int i = 1; i <= MenueMain.levelMaxInLevelMenue; ++i ) PlayerPrefs.DeleteKey ("KEY_LEVEL_ABGESCHLOSSEN_NR" + i);
			PlayerPrefs.SetInt ("KEY_AKTUELL_ABGESCHLOSSEN", 0);
		
		GameObject go = null;
		SoundManager scr = null;
		go = GameObject.FindGameObjectWithTag ("SOUND_MANAGER2");
		if ( go ) {
			scr = go.GetComponent("SoundManager") as SoundManager;
			if ( scr ) scr.PlaySound(0);
		}
		else Debug.Log ("Finde SOUND_MANAGER nicht");
		
		Camera.main.audio.volume = 0;
		Camera.main.animation["aniCamHautMenueBack"].speed = 0.75f;
		Camera.main.animation.Play ("aniCamHautMenueBack");
		GameObject goPlane = null;
		goPlane = GameObject.FindGameObjectWithTag("GUI_MASK_PLANE");
		goPlane.transform.animation.Play("aniShadowShadowBack");
		Fade scrFad = null;
		scrFad = Camera.main.GetComponent("Fade") as Fade;
		scrFad.fadeOut();
		// The one-second wait lets the fade and camera animation run before the scene reloads.
		yield return new WaitForSeconds ( 1);
    Application.LoadLevel(0);
  }

  public virtual void  Main (  )  {
  }
}
