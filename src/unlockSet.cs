/*
 * Makes this object a clickable button that unlocks one of three sets on the LockingStation
 * component of the LOCKING_STATION object. Update raycasts from the mouse on each Fire1 press and
 * starts the OnButtonClicked coroutine when the ray hits this object's rigidbody. That coroutine
 * plays a sound, hides the coin and text renderers, runs the aniClicked animation, waits one
 * second and then unlocks.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public partial class unlockSet : MonoBehaviour {
	public bool isLockingSetA;
	public bool isLockingSetB;
	public bool isLockingSetC;
	private GameObject goLockingStation;
	private LockingStation scrLockingStation;
	public GameObject goText;
	public GameObject goCoins;
	private int countBlinkButtonPressed;

	public virtual void Awake () {
		goLockingStation = GameObject.Find ("LOCKING_STATION");
		scrLockingStation = goLockingStation.GetComponent (typeof(LockingStation)) as LockingStation;
		if (scrLockingStation == null) {
			print ("Fehler");
		}
	}

	public virtual void Update () {
		// A button whose renderer is hidden ignores clicks.
		if (renderer.enabled == false) {
			return ;
		}
		var hit= new RaycastHit ();
		var ray= Camera.main.ScreenPointToRay (Input.mousePosition);
		// Clicks are ignored while MenueMain.isButtonPressed is true. Comparing rigidbodies limits
		// hits to colliders attached to this object's own rigidbody.
		if (Input.GetButtonDown ("Fire1") && MenueMain.isButtonPressed == false && Physics.Raycast (ray, out hit) && hit.rigidbody && hit.rigidbody == rigidbody) {
			StartCoroutine(OnButtonClicked());
		}
	}

	private void PlayButtonSound () {
		GameObject goSoundMAN= null;
		SoundManager scrSM= null;
		goSoundMAN = GameObject.FindGameObjectWithTag ("SOUND_MANAGER");
		scrSM = goSoundMAN.GetComponent ("SoundManager") as SoundManager;
		scrSM.PlaySound (2);
	}

	private IEnumerator OnButtonClicked () {
		PlayButtonSound ();
		if (goCoins) {
			goCoins.renderer.enabled = false;
		}
		if (goText) {
			goText.renderer.enabled = false;
		}
		animation.Play ("aniClicked");
		yield return new WaitForSeconds(1);
		// Only the first true flag, checked in the order A, B, C, is used; with no flag set, the
		// click unlocks nothing.
		if (isLockingSetA) {
			scrLockingStation.UnlockSetA ();
		} else if (isLockingSetB) {
			scrLockingStation.UnlockSetB ();
		} else if (isLockingSetC) {
			scrLockingStation.UnlockSetC ();
		}
	}

	public virtual void Main () {
	}
}
