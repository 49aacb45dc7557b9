/*
 * Runs the same idle-triggered tilt cycle with the LeftDown and RightDown clips. Update calls Play
 * when not busy, Play alternates sides or picks the enabled one, and the OnBegin/OnEnd handlers
 * set busy and control the audio. Awake applies speedAnimation to both clips, and the volume is
 * not scaled by any player setting.
 */
using UnityEngine;

[System.Serializable]
public class HolzVMotoricDown : MonoBehaviour
{
    public bool LinksKippen;

    public bool RechtsKippen;

    public bool NurEinmaligKippen;

    private bool tmp_IsLastPositionLeft;

    private bool tmp_EsWurdeBereitsGekippt;

    private bool busy;

    public bool enablePlayInEditMode;

    public float speedAnimation;

    public HolzVMotoricDown()
    {
        LinksKippen = true;
        RechtsKippen = true;
        speedAnimation = 1f;
    }

    public virtual void Awake()
    {
        // Both clips must exist in the Animation component; a speed of 1 plays normally and 2
        // finishes in half the time.
        this.animation["Ani_HolzV_LeftDown"].speed = speedAnimation;
        this.animation["Ani_HolzV_RightDown"].speed = speedAnimation;
    }

    public virtual void Start()
    {
        tmp_EsWurdeBereitsGekippt = false;
    }

    public virtual void Update()
    {
        if (!Globals.isEditMode)
        {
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
            // A one-shot object (NurEinmaligKippen) stops here once any OnBegin handler has run,
            // and busy blocks restarts until an OnEnd handler clears it.
            if (!(tmp_EsWurdeBereitsGekippt && NurEinmaligKippen == true))
            {
                if (!busy)
                {
                    Play();
                }
            }
        }
        // Sets the volume to 0 on every frame during the finish sequence, and nothing here
        // restores it.
        if (Globals.isSequenceFinishLevel)
        {
            this.audio.volume = 0f;
            return;
        }
    }

    public virtual void Play()
    {
        if (LinksKippen && RechtsKippen)
        {
            // tmp_IsLastPositionLeft starts as false, so an object allowed to tip both ways goes
            // left first, then right, and so on.
            if (!tmp_IsLastPositionLeft)
            {
                this.animation.Play("Ani_HolzV_LeftDown");
            }
            else
            {
                this.animation.Play("Ani_HolzV_RightDown");
            }
        }
        else
        {
            if (LinksKippen && !RechtsKippen)
            {
                this.animation.Play("Ani_HolzV_LeftDown");
                return;
            }
        }
        if (!LinksKippen && RechtsKippen)
        {
            this.animation.Play("Ani_HolzV_RightDown");
            return;
        }
    }

    public virtual void OnBegin_KippenLinks()
    {
        // Stopping first makes the sound restart from its beginning on each tilt, even if the
        // previous one is still playing.
        this.audio.Stop();
        this.audio.Play();
        tmp_EsWurdeBereitsGekippt = true;
        tmp_IsLastPositionLeft = true;
        busy = true;
    }

    public virtual void OnEnd_KippenLinks()
    {
        this.audio.Stop();
        busy = false;
        return;
    }

    public virtual void OnBegin_KippenRechts()
    {
        this.audio.Stop();
        this.audio.Play();
        tmp_EsWurdeBereitsGekippt = true;
        tmp_IsLastPositionLeft = false;
        busy = true;
    }

    public virtual void OnEnd_KippenRechts()
    {
        this.audio.Stop();
        busy = false;
        return;
    }

    public virtual void Main()
    {
    }
}
