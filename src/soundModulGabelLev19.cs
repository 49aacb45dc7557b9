/*
 * Controls the audio of goGabelModul, another object, rather than its own: start and stop events
 * play and stop it. Update mutes it once the level finishes.
 */
using UnityEngine;

[System.Serializable]
public partial class soundModulGabelLev19 : MonoBehaviour {
	public float volumePrefabBasic= 0.1f;
	private float volumeUserOptionmenue= 50;
	public GameObject goGabelModul;
	private bool _isBackwards;

	public virtual void Awake () {
		if (PlayerPrefs.HasKey ("SOUND_SENSIBILITY"))
			volumeUserOptionmenue = PlayerPrefs.GetInt ("SOUND_SENSIBILITY");
		else
			volumeUserOptionmenue = 50;
		// The volume is only set when goGabelModul has an audio source, and the same preference
		// formula as in the other sound scripts applies.
		if (goGabelModul.audio)
			goGabelModul.audio.volume = volumePrefabBasic * 2 * volumeUserOptionmenue / 100;
	}

	public virtual void Start () {
		_isBackwards = false;
	}

	public virtual void Update () {
		if (Globals.isSequenceFinishLevel) {
			goGabelModul.audio.volume = 0;
		}
	}

	public virtual void OnStartSoundModul () {
		// After a return-point event, the next start event stops the sound instead of playing it
		// and clears the backwards flag. Later starts play normally again.
		if (!_isBackwards) {
			goGabelModul.audio.Play ();
		} else {
			goGabelModul.audio.Stop ();
			_isBackwards = false;
		}
	}

	public virtual void OnStopSoundModul () {
		goGabelModul.audio.Stop ();
	}

	public virtual void OnReturnPointModul () {
		_isBackwards = true;
	}

	public virtual void Main () {
	}
}
