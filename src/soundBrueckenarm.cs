/*
 * Starts and stops this object's audio on start and stop events, with the volume set at Awake from
 * the saved sound preference. A reversal flag, flipped by each return-point event, swaps what
 * those two events do. Once the level-finish flag is set, Update mutes the sound every frame.
 */
using UnityEngine;

[System.Serializable]
public partial class soundBrueckenarm : MonoBehaviour {
	public float volumePrefabBasic= 0.1f;
	private float volumeUserOptionmenue= 50;
	private bool _isReversing;

	public virtual void Awake () {
		if (PlayerPrefs.HasKey ("SOUND_SENSIBILITY"))
			volumeUserOptionmenue = PlayerPrefs.GetInt ("SOUND_SENSIBILITY");
		else
			volumeUserOptionmenue = 50;
		if (audio)
			audio.volume = volumePrefabBasic * 2 * volumeUserOptionmenue / 100;
	}

	public virtual void Start () {
		_isReversing = false;
	}

	public virtual void Update () {
		if (Globals.isSequenceFinishLevel) {
			audio.volume = 0;
		}
	}

	public virtual void OnStartSound () {
		if (!_isReversing) {
			audio.Play ();
		} else {
			audio.Stop ();
			// While reversing, a start event stops the sound and clears the flag, so the next stop
			// event also stops rather than plays.
			_isReversing = !_isReversing;
		}
	}

	public virtual void OnStopSound () {
		if (!_isReversing) {
			audio.Stop ();
		} else {
			audio.Play ();
		}
	}

	public virtual void OnReturnPoint () {
		_isReversing = !_isReversing;
	}

	public virtual void Main () {
	}
}
