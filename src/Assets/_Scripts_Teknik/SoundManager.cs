using UnityEngine;

// The sound manager on the objects tagged SOUND_MANAGER and SOUND_MANAGER2: plays its clip number id on its
// AudioSource, at the volume the option menu gives (SOUND_SENSIBILITY, the rule of xxx.cs).
// restart: false leaves the clip sounding when it already does (a limit hit every frame sounds once).
[System.Serializable]
public class SoundManager : MonoBehaviour {
	public AudioClip[] sounds;
	public float volumePrefabBasic = 0.5f;
	private float volumeUserOptionmenue = 50;

	public virtual void Awake () {
		if (PlayerPrefs.HasKey ("SOUND_SENSIBILITY"))
			volumeUserOptionmenue = PlayerPrefs.GetInt ("SOUND_SENSIBILITY");
		else
			volumeUserOptionmenue = 50;
		UpdateVolume (volumeUserOptionmenue);
	}

	public virtual void PlaySound (int id) {
		PlaySound (id, true, 1.0f);
	}

	public virtual void PlaySound (int id, bool restart) {
		PlaySound (id, restart, 1.0f);
	}

	public virtual void PlaySound (int id, bool restart, float pitch) {
		if (sounds == null || id < 0 || id >= sounds.Length) {
			print ("SoundManager.PlaySound(): kein Sound mit der Nummer " + id);
			return;
		}
		if (!restart && audio.isPlaying && audio.clip == sounds[id])
			return;
		audio.clip = sounds[id];
		audio.pitch = pitch;
		audio.Play ();
	}

	public virtual void UpdateVolume (float vol) {
		volumeUserOptionmenue = vol;
		audio.volume = volumePrefabBasic * 2 * vol / 100;
	}
}
