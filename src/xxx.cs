/*
 * Starts a looping sound at Awake, with its volume taken from the saved preference, and sets the
 * speeds of two animations. UpdateVolume lets a caller apply a new preference value later.
 */
using UnityEngine;

[System.Serializable]
public partial class xxx : MonoBehaviour {
	public float volumePrefabBasic= 0.409f;
	private float volumeUserOptionmenue= 50;

	public virtual void Awake () {
		if (PlayerPrefs.HasKey ("SOUND_SENSIBILITY"))
			volumeUserOptionmenue = PlayerPrefs.GetInt ("SOUND_SENSIBILITY");
		else
			volumeUserOptionmenue = 50;
		animation ["aniXFrontMove"].speed = 1.7f;
		animation ["aniXPressed"].speed = 0.13f;
		audio.loop = true;
		audio.volume = volumePrefabBasic * 2 * volumeUserOptionmenue / 100;
		audio.Play ();
	}

	public virtual void UpdateVolume (float vol) {
		// Uses the same formula as Awake but with the given value instead of the stored one; for
		// example, 25 gives 0.409 * 2 * 25 / 100 = 0.2045.
		audio.volume = volumePrefabBasic * 2 * vol / 100;
	}

	public virtual void DoSoundXZisch () {
	}

	public virtual void Main () {
	}
}
