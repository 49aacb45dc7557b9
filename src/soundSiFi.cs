/*
 * Plays its sound at each animation-end event, alternating the pitch between 1 and 1.7, with the
 * volume taken from the saved preference. Disabling the component hides its renderer.
 */
using UnityEngine;

[System.Serializable]
public partial class soundSiFi : MonoBehaviour {
	public float volumePrefabBasic= 1;
	private float volumeUserOptionmenue= 50;
	private int counter;

	public virtual void Awake () {
		if (PlayerPrefs.HasKey ("SOUND_SENSIBILITY"))
			volumeUserOptionmenue = PlayerPrefs.GetInt ("SOUND_SENSIBILITY");
		else
			volumeUserOptionmenue = 50;
		audio.volume = volumePrefabBasic * 2 * volumeUserOptionmenue / 100;
		counter = 0;
	}

	public virtual void OnEndAni () {
		// Because counter starts at 0, the first call plays at pitch 1, the second at 1.7, the
		// third at 1 again, and so on.
		if (counter == 0) {
			audio.pitch = 1;
		} else {
			audio.pitch = 1.7f;
		}
		audio.Play ();
		if (counter == 0) {
			counter = 1;
		} else {
			counter = 0;
		}
	}

	public virtual void OnDisable () {
		renderer.enabled = false;
	}

	public virtual void Main () {
	}
}
