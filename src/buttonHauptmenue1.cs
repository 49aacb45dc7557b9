/*
 * Runs a main-menu button that drops into view once the menu GUI is enabled. When clicked, it
 * plays sounds, mutes the music, fades the camera out and starts MenueMain._yieldStartmenue. Its
 * label comes from MenueMain.sMenue. The static MenueMain.isButtonPressed flag it sets keeps any
 * button that checks it from taking another click. The level view buttons hide or show it through
 * ShowGameObjects, and animation events call the ON_ methods.
 */
using System;
using UnityEngine;


[Serializable]
public class buttonHauptmenue1 : MonoBehaviour
{
    public GameObject goText;

    private bool started;

    private TextMesh tm;

    private int countBlinkButtonPressed;

    public buttonHauptmenue1()
    {
    }

    public virtual void Awake()
    {
        // The label is copied from MenueMain.sMenue and lowercased, and both renderers stay hidden
        // until Update sees MenueMain.enableShowGUI.
        this.tm = this.goText.GetComponent("TextMesh") as TextMesh;
        this.tm.text = MenueMain.sMenue;
        this.tm.text = this.tm.text.ToLower();
        this.renderer.enabled = false;
        this.goText.renderer.enabled = false;
        this.animation["aniTopDownButtonHM"].speed = 1f;
        this.animation["aniTopDownButtonHM"].layer = 2;
    }

    public virtual void Start()
    {
        // Resets the intro flag and the blink counter, then repeats the label setup from Awake;
        // the enable/disable pair leaves both renderers hidden.
        this.started = false;
        this.renderer.enabled = true;
        this.goText.renderer.enabled = true;
        this.countBlinkButtonPressed = 0;
        this.tm = this.goText.GetComponent("TextMesh") as TextMesh;
        this.tm.text = MenueMain.sMenue;
        this.tm.text = this.tm.text.ToLower();
        this.renderer.enabled = false;
        this.goText.renderer.enabled = false;
    }

    public virtual void Update()
    {
        RaycastHit hit;
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // A click counts only if the ray under the mouse hits this object's own rigidbody and
        // MenueMain.isButtonPressed is still false; nothing in this class clears that flag again.
        if (Input.GetButtonDown("Fire1") && !MenueMain.isButtonPressed && Physics.Raycast(ray, out hit) && hit.rigidbody && hit.rigidbody == this.rigidbody)
        {
            MenueMain.isButtonPressed = true;
            this.animation.Play("aniButtonPressedNeu");
            this.renderer.material.color = Color.red;
            StartCoroutine_Auto(OnButtonClicked());
        }
        else if (this.started == false && MenueMain.enableShowGUI == true)
        {
            this.started = true;
            this.renderer.enabled = true;
            this.goText.renderer.enabled = true;
            this.animation.Play("aniTopDownButtonHM");
        }
    }

    private void PlayButtonSound()
    {
        // The sound manager is looked up by tag on every call; when it is missing, only a console
        // message is printed and no sound plays.
        GameObject goSoundManager = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
        if (goSoundManager)
        {
            SoundManager scrSoundManager = goSoundManager.GetComponent("SoundManager") as SoundManager;
            if (scrSoundManager)
                scrSoundManager.PlaySound((int)enuSound.ButtonClick);
        }
        else
            print("Finde SOUND_MANAGER nicht");
    }

    private System.Collections.IEnumerator OnButtonClicked()
    {
        PlayButtonSound();
        yield return new WaitForSeconds(1f);
        GameObject go = null;
        SoundManager soundM = null;
        MusicManager musicM2 = null;
        go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
        soundM = go.GetComponent("SoundManager") as SoundManager;
        soundM.PlaySound(2);
        go = GameObject.FindGameObjectWithTag("MUSIC_MANAGER");
        if (go == null)
            print("MenuMain: ERROR: Finde MUSIC_MANAGER nicht (Tag)");
        musicM2 = go.GetComponent("MusicManager") as MusicManager;
        if (musicM2 == null)
            print("MenuMain: ERROR: Finde keine MusicManager-Script");
        musicM2.Mute(true);
        Camera.main.audio.Stop();
        Fade fade = Camera.main.GetComponent("Fade") as Fade;
        fade.fadeOut();
        StartCoroutine_Auto(MenueMain._yieldStartmenue());
    }

    /// <summary>
    /// Animation event: only the first call after Start stops the pressed clip; later calls just
    /// raise the counter.
    /// </summary>
    public virtual void ON_INFO_ANI_END()
    {
        this.countBlinkButtonPressed++;
        if (this.countBlinkButtonPressed == 1)
            this.animation.Stop("aniButtonPressedNeu");
    }

    public virtual void ON_ANI_IDLE_SIGNAL()
    {
        this.animation.Play("aniButtonIDLE");
    }

    public virtual System.Collections.IEnumerator ON_ANI_END_POSITION()
    {
        // Puts the idle clip on layer 9, waits seven seconds, then plays it.
        this.animation["aniButtonIDLE"].layer = 9;
        yield return new WaitForSeconds(7f);
        this.animation.Play("aniButtonIDLE");
    }

    public virtual void ShowGameObjects(bool show)
    {
        if (show == true)
        {
            this.renderer.enabled = true;
            this.goText.renderer.enabled = true;
        }
        else
        {
            this.renderer.enabled = false;
            this.goText.renderer.enabled = false;
        }
    }

    public virtual void Main()
    {
    }
}
