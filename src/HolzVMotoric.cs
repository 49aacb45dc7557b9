/*
 * Drives a tilting object's animation and sound. Update calls Play whenever the object is not
 * busy, and Play picks the left or right tilt clip. The OnBegin/OnEnd handlers set and clear busy
 * and start or stop the audio. In edit mode this runs only with enablePlayInEditMode, and
 * NurEinmaligKippen blocks further tilts once one has begun.
 */
using UnityEngine;

[System.Serializable]
public class HolzVMotoric : MonoBehaviour
{
    public bool LinksKippen;

    public bool RechtsKippen;

    public bool NurEinmaligKippen;

    /// <summary>
    /// Defaults to false, so when both directions are allowed the first clip played is the left
    /// one.
    /// </summary>
    private bool tmp_IsLastPositionLeft;

    private bool tmp_EsWurdeBereitsGekippt;

    private bool busy;

    public bool enablePlayInEditMode;

    public float volumePrefabBasic;

    private float volumeUserOptionmenue;

    public HolzVMotoric()
    {
        LinksKippen = true;
        RechtsKippen = true;
        volumePrefabBasic = 0.212f;
        volumeUserOptionmenue = 50f;
    }

    public virtual void Awake()
    {
        // The volume is volumePrefabBasic × 2 × setting / 100. With the defaults of 0.212 and 50
        // this gives 0.212, and a setting of 100 gives 0.424.
        if (PlayerPrefs.HasKey("SOUND_SENSIBILITY"))
        {
            volumeUserOptionmenue = PlayerPrefs.GetInt("SOUND_SENSIBILITY");
        }
        else
        {
            volumeUserOptionmenue = 50f;
        }

        if (this.audio)
            this.audio.volume = volumePrefabBasic * 2f * volumeUserOptionmenue / 100f;
    }

    public virtual void Start()
    {
        tmp_EsWurdeBereitsGekippt = false;
    }

    public virtual void Update()
    {
        if (!Globals.isEditMode)
        {
            // busy is set only in the OnBegin handlers and cleared only in the OnEnd handlers, so
            // no clip is started while a tilt is in progress.
            if (!(tmp_EsWurdeBereitsGekippt && NurEinmaligKippen == true))
            {
                if (!busy)
                {
                    Play();
                }
            }
        }
        if (Globals.isEditMode == true && enablePlayInEditMode == true)
        {
            if (!(tmp_EsWurdeBereitsGekippt && NurEinmaligKippen == true))
            {
                if (!busy)
                {
                    Play();
                }
            }
        }

        // This mutes the audio on every frame of the finish sequence, and nothing in this class
        // raises the volume again.
        if (Globals.isSequenceFinishLevel)
        {
            this.audio.volume = 0f;
            return;
        }
    }

    public virtual void Play()
    {
        // With both directions enabled the clip alternates from the last side. With one enabled,
        // that side always plays, and with neither enabled nothing plays.
        if (LinksKippen && RechtsKippen)
        {
            if (!tmp_IsLastPositionLeft)
            {
                this.animation.Play("Ani_HolzV_Left");
            }
            else
            {
                this.animation.Play("Ani_HolzV_Right");
            }
        }
        else
        {
            if (LinksKippen && !RechtsKippen)
            {
                this.animation.Play("Ani_HolzV_Left");
                return;
            }
        }
        if (!LinksKippen && RechtsKippen)
        {
            this.animation.Play("Ani_HolzV_Right");
            return;
        }
    }

    public virtual void OnBegin_KippenLinks()
    {
        tmp_EsWurdeBereitsGekippt = true;
        tmp_IsLastPositionLeft = true;
        busy = true;
        this.audio.Play();
    }

    public virtual void OnEnd_KippenLinks()
    {
        busy = false;
        this.audio.Stop();
        return;
    }

    public virtual void OnBegin_KippenRechts()
    {
        tmp_EsWurdeBereitsGekippt = true;
        tmp_IsLastPositionLeft = false;
        busy = true;
        this.audio.Play();
    }

    public virtual void OnEnd_KippenRechts()
    {
        busy = false;
        this.audio.Stop();
        return;
    }

    /// <summary>
    /// Calling Stop before Play restarts the sound from its beginning.
    /// </summary>
    public virtual void OnComeBackReturning()
    {
        this.audio.Stop();
        this.audio.Play();
    }

    public virtual void Main()
    {
    }
}
