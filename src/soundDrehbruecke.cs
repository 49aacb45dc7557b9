/*
 * Sets the audio volume at Awake from the saved sound preference, which defaults to 50. Start and
 * stop events play or halt the clip, and Update mutes it once the level-finish flag is set.
 */
using UnityEngine;

[System.Serializable]
public partial class soundDrehbruecke : MonoBehaviour {
	public float volumePrefabBasic= 0.08f;
	private float volumeUserOptionmenue= 50;

	public virtual void Awake () {
		if (PlayerPrefs.HasKey ("SOUND_SENSIBILITY"))
			volumeUserOptionmenue = PlayerPrefs.GetInt ("SOUND_SENSIBILITY");
		else
			volumeUserOptionmenue = 50;
		if (audio)
			audio.volume = volumePrefabBasic * 2 * volumeUserOptionmenue / 100;
	}

	public virtual void Update () {
		if (Globals.isSequenceFinishLevel) {
			audio.volume = 0;
		}
	}

	public virtual void OnStartSound () {
		audio.Play ();
	}

	public virtual void OnStopSound () {
		audio.Stop ();
	}

	public virtual void Main () {
	}
}
