using UnityEngine;

/// <summary>
/// Volume comes from the inspector base value scaled by the saved option-menu setting. Animation
/// events restart the clip.
/// </summary>
[System.Serializable]
public class LiftAnimationSound : MonoBehaviour
{
    // http://docs.unity3d.com/Documentation/Components/AnimationEvents.html

    // BASIC volume of the prefab, set the value in the inspector
    public float volumePrefabBasic;

    // volume chosen by the user in the option menu (0..100)
    private float volumeUserOptionmenue;


	public LiftAnimationSound()
	{
        volumePrefabBasic = 0.125f;
        volumeUserOptionmenue = 50;
	}


	public void Awake ()
	{
        //what user wants to hear..
        if(PlayerPrefs.HasKey("SOUND_SENSIBILITY"))
            volumeUserOptionmenue = PlayerPrefs.GetInt("SOUND_SENSIBILITY");
        else
            volumeUserOptionmenue = 50; //default

        // A user setting of 50 gives the base value itself (0.125 * 2 * 50 / 100 = 0.125), and 100
        // doubles it.
        audio.volume = volumePrefabBasic * 2 * volumeUserOptionmenue / 100;
	}


	public void Update ()
	{
        if(!Globals.isEditMode)
            animation.Play();
        else
        {
            animation.Stop();
            if(audio)
                audio.Stop();
        }

        // This runs after the edit-mode branch, so the finish-level sequence silences the clip
        // even while the animation keeps playing.
        if(Globals.isSequenceFinishLevel)
            audio.Stop();
	}


	public void OnAniBeg()
	{
        if(audio)
        {
            // Stop before Play so that each animation event restarts the clip from its beginning.
            audio.Stop();
            audio.Play();
        }
	}
}
