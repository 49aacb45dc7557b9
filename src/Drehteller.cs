/*
 * Plays this object's animation and sound outside edit mode and stops them, with the hand's sound,
 * in edit mode; the volume comes from a saved user setting, and separate calls play the hand's
 * open and close clips.
 */
using UnityEngine;

[System.Serializable]
public class Drehteller : MonoBehaviour {
    
    public GameObject goHand;
    /// <summary>
    /// Remembers the current state so Play and Stop run once per mode change rather than every
    /// frame.
    /// </summary>
    bool isPlaying=false;
    public float volumePrefabBasic = 0.2f; 
    
    private float volumeUserOptionmenue = 50;
    
    // Use this for initialization
    public void Awake () {   
        if (PlayerPrefs.HasKey("SOUND_SENSIBILITY"))
            volumeUserOptionmenue = PlayerPrefs.GetInt("SOUND_SENSIBILITY");
        else
            volumeUserOptionmenue = 50;

        // A setting of 50 keeps the basic volume: 0.2 * 2 * (50 / 100) = 0.2, while 100 gives 0.4.
        audio.volume = volumePrefabBasic * 2 *(volumeUserOptionmenue / 100);
        goHand.audio.volume = audio.volume;
	}
	
    
    // Update is called once per frame
    public void Update () { 
        if(!Globals.isEditMode) {
            if (!isPlaying) {
                isPlaying=true;
                gameObject.animation.Play();    
                audio.Play();
            }
        } else {
            if (isPlaying) {
                isPlaying=false;
                gameObject.animation.Stop();
                audio.Stop();
                goHand.audio.Stop();
            }   
        }
        if (Globals.isSequenceFinishLevel) {
            audio.volume = 0;
            goHand.audio.volume = 0;
        }
    }
    
    public void OnCloseHand() {
        goHand.animation.Play("Ani_Hand_Zu");
        goHand.audio.Play();
    }
    
    public void OnOpenHand() {
        goHand.animation.Play("Ani_Hand_Auf");
        goHand.audio.Play();
    }
    public void OnHandSoundStop() {
        goHand.audio.Stop();
    }
}
