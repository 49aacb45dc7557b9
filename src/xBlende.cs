/*
 * At Awake, sets the blend animation to normal speed and the audio volume from the saved sound
 * preference; PlaySound starts the clip whenever it is called.
 */
using UnityEngine;

[System.Serializable]
public partial class xBlende : MonoBehaviour {
	private bool schalter= true;
	public float volumePrefabBasic= 0.441f;
	private float volumeUserOptionmenue= 50;

	public virtual void Awake () {
		animation ["aniBlendeXNeu"].speed = 1.0f;
		if (PlayerPrefs.HasKey ("SOUND_SENSIBILITY"))
			volumeUserOptionmenue = PlayerPrefs.GetInt ("SOUND_SENSIBILITY");
		else
			volumeUserOptionmenue = 50;
		// With base 0.441, a preference of 50 keeps 0.441, and 100 gives 0.882.
		audio.volume = volumePrefabBasic * 2 * volumeUserOptionmenue / 100;
	}

	public virtual void PlaySound () {
		audio.Play ();
	}

	public virtual void Main () {
	}
}
