/*
 * Sets the audio volume once at Awake from its base value and the saved preference; at the default
 * of 50 the base 0.409 is kept unchanged.
 */
using UnityEngine;

[System.Serializable]
public partial class soundLogoParty : MonoBehaviour {
	public float volumePrefabBasic= 0.409f;
	private float volumeUserOptionmenue= 50;

	public virtual void Awake () {
		if (PlayerPrefs.HasKey ("SOUND_SENSIBILITY"))
			volumeUserOptionmenue = PlayerPrefs.GetInt ("SOUND_SENSIBILITY");
		else
			volumeUserOptionmenue = 50;
		audio.volume = volumePrefabBasic * 2 * volumeUserOptionmenue / 100;
	}

	public virtual void Main () {
	}
}
