/*
 * A menu button that stays hidden for 0.9 seconds and then flies in by playing its rotation and
 * top-down clips backward. Update rewrites its localised caption on every frame. A click on its
 * own rigidbody, while no other button holds the shared MenueMain.isButtonPressed flag, claims
 * that flag, plays the press clip, sends the three sibling buttons back and runs OnButtonClicked.
 * That coroutine waits 0.5 seconds, moves the camera and all four buttons, clears the logo key in
 * PlayerPrefs, fades out and hands off to MenueMain._yieldExit.
 */
using System.Collections;
using UnityEngine;

public class buttonBeenden : MonoBehaviour {

    public GameObject goButtonStart;
    public GameObject goButtonTutorial;
    public GameObject goButtonOptionen;
    public GameObject goText;

    /// <summary>
    /// Counts the ON_INFO_ANI_END calls; the press clip is stopped on the first call, and later
    /// calls only raise the count.
    /// </summary>
    int countBlinkButtonPressed = 0;
    TextMesh tm;

    public void Awake() {
        this.renderer.enabled = false;
        goText.renderer.enabled = false;

        // A negative speed, with time set to the clip length, makes Play run the clip from its end
        // back to its start; layers 7 and 8 let rotation and movement run together rather than one
        // replacing the other.
        this.animation["aniButtonRotation"].speed = -1;
        this.animation["aniButtonRotation"].layer = 7;
        this.animation["aniButtonRotation"].time = this.animation["aniButtonRotation"].length;

        // At speed -1.9 the move clip runs backward 1.9 times as fast, so a 1.0 second clip takes
        // about 0.53 seconds.
        this.animation["aniButtonMoveTopDown"].speed = -1.9f;
        this.animation["aniButtonMoveTopDown"].layer = 8;
        this.animation["aniButtonMoveTopDown"].time = this.animation["aniButtonMoveTopDown"].length;
    }

    public IEnumerator Start() {

        // Renderers stay off from Awake until this delay ends, so the button only appears as its
        // entrance begins.
        yield return new WaitForSeconds(0.9f);

        this.animation.Play("aniButtonRotation");
        this.animation.Play("aniButtonMoveTopDown");

        this.renderer.enabled = true;
        goText.renderer.enabled = true;

        tm = goText.GetComponent("TextMesh") as TextMesh;
        tm.text = MenueMain.sBeenden;

        // Sprachen ohne "nouns" müssn kleingeschrieben werden
        // Japanisch und chinesisch brauchen keine
        if (MenueMain.curLanguage == (int)MenueMain.enuTermLanguage.Japanese
            || MenueMain.curLanguage == (int)MenueMain.enuTermLanguage.ChineseSimplified) {
        }
        else {
            tm.text = tm.text.ToLower();
        }
    }

    public void Update() {

        RaycastHit hit = new RaycastHit();
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        // The caption is rewritten on every frame from MenueMain.sBeenden, so a language change
        // shows at once; tm is null until Start's delay ends, hence the checks.
        if (tm) tm.text = MenueMain.sBeenden;

        // Sprachen ohne "nouns" müssn kleingeschrieben werden
        // Japanisch und chinesisch brauchen keine
        if (MenueMain.curLanguage == (int)MenueMain.enuTermLanguage.Japanese
            || MenueMain.curLanguage == (int)MenueMain.enuTermLanguage.ChineseSimplified) {

            if (tm) tm.fontSize = 17;
        }
        else {
            if (tm) tm.fontSize = 13;
            // Lowercasing has to follow the rewrite above, or the unchanged string would be shown
            // for that frame.
            if (tm) tm.text = tm.text.ToLower();
        }

        if (Input.GetButtonDown("Fire1") && !MenueMain.isButtonPressed) {

            // Only a hit whose rigidbody is this button's own counts; clicks on empty space or on
            // other objects do nothing.
            if (Physics.Raycast(ray, out hit)) {

                if (hit.rigidbody && hit.rigidbody == this.rigidbody) {

                    // Setting the shared flag first makes every button that checks it ignore later
                    // clicks.
                    MenueMain.isButtonPressed = true;

                    this.animation.Play("aniButtonPressed");
                    this.renderer.material.color = Color.red;

                    goButtonStart.animation.Play("aniButtonButlerBack");
                    goButtonTutorial.animation.Play("aniButtonButlerBack");
                    goButtonOptionen.animation.Play("aniButtonButlerBack");

                    StartCoroutine(OnButtonClicked());
                }
            }
        }
    }

    private void PlayButtonSound() {
        // Sound Manager raussuchen
        GameObject goSoundManager = GameObject.FindGameObjectWithTag("SOUND_MANAGER2");

        // Sound "Button gedrückt" abspieln
        if (goSoundManager) {
            SoundManager scrSoundManager = goSoundManager.GetComponent("SoundManager") as SoundManager;

            if (scrSoundManager)
                scrSoundManager.PlaySound((int)enuSound.ButtonClick);
        }
        else {
            print("Finde SOUND_MANAGER nicht");
        }
    }

    private IEnumerator OnButtonClicked() {

        PlayButtonSound();

        yield return new WaitForSeconds(0.5f);    // Button Rotation abwarten

        // Kamera transformieren
        Camera.main.animation["aniCamHautMenueBack"].speed = 0.75f;
        Camera.main.animation.Play("aniCamHautMenueBack");

        // Kamera Sound stoppen
        Camera.main.audio.Stop();

        // Buttons in Originalposition fahren
        this.animation["aniButtonMoveTopDown"].speed = 1.9f;
        this.animation["aniButtonMoveTopDown"].time = 0;
        this.animation.Play("aniButtonMoveTopDown");

        goButtonOptionen.animation["aniButtonMoveTopDown"].speed = 1.9f;
        goButtonOptionen.animation["aniButtonMoveTopDown"].time = 0;
        goButtonOptionen.animation.Play("aniButtonMoveTopDown");

        goButtonTutorial.animation["aniButtonMoveTopDown"].speed = 1.9f;
        goButtonTutorial.animation["aniButtonMoveTopDown"].time = 0;
        goButtonTutorial.animation.Play("aniButtonMoveTopDown");

        goButtonStart.animation["aniButtonMoveTopDown"].speed = 1.9f;
        goButtonStart.animation["aniButtonMoveTopDown"].time = 0;
        goButtonStart.animation.Play("aniButtonMoveTopDown");

        // Fader starten
        Fade scrFad = Camera.main.GetComponent("Fade") as Fade;

        // damit er bei App Restart wieder angezeigt wird
        PlayerPrefs.DeleteKey("LOGO_SHOWED_SESSION");
        PlayerPrefs.Save();

        scrFad.fadeOut();

        // Exit
        MenueMain.preExit = true;
        // The exit coroutine is owned by this component, so Unity stops it if this object is
        // disabled or destroyed.
        StartCoroutine(MenueMain._yieldExit());
    }
    public void ON_INFO_ANI_END() {
        countBlinkButtonPressed++;

        if (countBlinkButtonPressed == 1)
            this.animation.Stop("aniButtonPressed");
    }

    public void ON_ANI_IDLE_SIGNAL() {
        // Each idle signal starts its own coroutine, so two signals within 5 seconds play the
        // start button's idle clip twice.
        StartCoroutine(_yieldIDLE());
    }
    public IEnumerator _yieldIDLE() {
        yield return new WaitForSeconds(5);

        goButtonStart.animation.Play("aniButtonIDLE");
    }
    public void ON_ANI_END_POSITION() {
    }

    public void Main() {
    }
}
