/*
 * Turns repeated clicks on this object into a hidden toggle. Update starts a timed window on the
 * first click on this rigidbody and counts further clicks; a click after the window ends either
 * starts Unlock or resets the count. Unlock flips a saved level-progress flag, plays sound,
 * camera, mask and fade effects, then loads scene 0.
 */
using System.Collections;
using UnityEngine;

[System.Serializable]
public class LockUpLevelProgressing : MonoBehaviour {
	public float minTimeOutMouseDownToReaction = 1.0f;
	public int minTouchingsInMinTime = 3;
	float deltaTime;
	float startTime;
	bool _messeZeit = false;
	int _countings = 0;
	public virtual void  Update (){
		RaycastHit hit;
		Ray ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		if (Input.GetButtonDown("Fire1")) {
			if (Physics.Raycast (ray, out hit) && hit.rigidbody && hit.rigidbody == rigidbody) {		// Ziel-Body
				if(_messeZeit == false)
				{
					_messeZeit = true;
					_countings = 0;
					startTime = Time.realtimeSinceStartup;
				}
				else
				{
					deltaTime = Time.realtimeSinceStartup - startTime;
					// With the defaults, a first click at t=0 opens the window, and clicks before
					// t=1 raise _countings. The first click at or after t=1 unlocks if at least 3
					// were counted; otherwise that click only closes the window.
					if(deltaTime >= minTimeOutMouseDownToReaction)
					{
						if(_countings >= minTouchingsInMinTime)
							StartCoroutine(Unlock());
						else
						{
							_countings = 0;
							_messeZeit = false;
						}
					}
					else
						_countings++;
				}
			}
		} // if MouseDown
	}
	public virtual IEnumerator  Unlock (){
		// -------- reset values
		_countings = 0;
		_messeZeit = false;
		transform.parent.animation.Play("aniUnlock");	// play ani on Parent, NOT on self-GO
		int status;
		status = PlayerPrefs.GetInt("KEY_ENABLE_LEVEL_PROGRESS");
		// GetInt yields 0 for a missing key, so the first unlock stores 1 and each later one flips
		// it.
		if(status == 0)
			PlayerPrefs.SetInt("KEY_ENABLE_LEVEL_PROGRESS", 1);
		else
			PlayerPrefs.SetInt("KEY_ENABLE_LEVEL_PROGRESS", 0);
		// Einführungs-SOUND
		GameObject goSM = GameObject.FindGameObjectWithTag("SOUND_MANAGER2");
		if (goSM) {
			SoundManager scrSM = goSM.GetComponent("SoundManager") as SoundManager;
			if (scrSM)
				scrSM.PlaySound(0);
		} else
			print("Finde SOUND_MANAGER nicht");
		Camera.main.audio.volume = 0;	// alten Level-BeginnSound langsam ausblenden; hier sofort ausschalten
		Camera.main.animation["aniCamHautMenueBack"].speed = 0.75f;
		Camera.main.animation.Play("aniCamHautMenueBack");
		GameObject goPlane2 = GameObject.FindGameObjectWithTag("GUI_MASK_PLANE");
		goPlane2.animation.Play("aniShadowShadowBack");
		Fade scrFad2 = Camera.main.GetComponent("Fade") as Fade;
		scrFad2.fadeOut();
		yield return new WaitForSeconds(1);
		Application.LoadLevel(0);
	}
	public virtual void  Main (){
	}
}// class LockUpLevelProgressing
