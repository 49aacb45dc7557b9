/*
 * A menu button that flies in 0.3 seconds after start, shows MenueMain.sMenue in lowercase, and
 * leaves for another scene when clicked. Awake primes its rotation and move clips to play backward
 * from their ends on layers 3 and 4, and Start plays them. A click on its own rigidbody, while
 * MenueMain.isButtonPressed is clear, claims that flag, plays the press clip and runs
 * OnButtonClicked. That coroutine mutes the camera audio, moves the camera back, fades out, and
 * after a second loads level1 once it can be streamed.
 */
using System.Collections;
using UnityEngine;

public class buttonHauptmenue : MonoBehaviour {

    public GameObject goText;

    int countBlinkButtonPressed = 0;
    TextMesh tm;

    public void Awake() {

        this.renderer.enabled = false;
        goText.renderer.enabled = false;

        this.animation["aniButtonRotation"].speed = -1;
        this.animation["aniButtonRotation"].layer = 3;
        this.animation["aniButtonRotation"].time = this.animation["aniButtonRotation"].length;

        this.animation["aniButtonMoveTopDown"].speed = -1.9f;
        this.animation["aniButtonMoveTopDown"].layer = 4;
        this.animation["aniButtonMoveTopDown"].time = this.animation["aniButtonMoveTopDown"].length;
    }

    public IEnumerator Start() {

        yield return new WaitForSeconds(0.3f);

        this.animation.Play("aniButtonRotation");
        this.animation.Play("aniButtonMoveTopDown");

        this.renderer.enabled = true;
        goText.renderer.enabled = true;

        tm = goText.GetComponent("TextMesh") as TextMesh;
        // Start writes sTutorial, but Update replaces it with sMenue from the first frame on which
        // tm is set.
        tm.text = MenueMain.sTutorial;
        tm.text = tm.text.ToLower();
    }
    public void Update() {

        RaycastHit hit = new RaycastHit();
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (tm) tm.text = MenueMain.sMenue;     // übersetzt die Schrift auf demm Button
        if (tm) tm.text = tm.text.ToLower();

        if (Input.GetButtonDown("Fire1") && !MenueMain.isButtonPressed) {

            if (Physics.Raycast(ray, out hit)) {

                if (hit.rigidbody && hit.rigidbody == this.rigidbody) {

                    MenueMain.isButtonPressed = true;

                    this.animation.Play("aniButtonPressed");
                    this.renderer.material.color = Color.red;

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

        // Volume 0 silences the camera's audio source without stopping it.
        Camera.main.audio.volume = 0;

        // Kamera transformieren
        Camera.main.animation["aniCamHautMenueBack"].speed = 0.75f;
        Camera.main.animation.Play("aniCamHautMenueBack");


        // The mask plane is optional; without an object carrying that tag, only the camera and the
        // fade animate.
        GameObject goPlane2 = GameObject.FindGameObjectWithTag("GUI_MASK_PLANE");
        if (goPlane2)
            goPlane2.animation.Play("aniShadowShadowBack");

        // Fader Object holen und fadeOut starten
        Fade scrFad = Camera.main.GetComponent("Fade") as Fade;
        scrFad.fadeOut();

        // Warten bis der Fader bei 1.0f angekommen ist
        yield return new WaitForSeconds(1.0f);

        // Warten bis alle Ladevorgange der Enstation Szene fertig sind
        for (; ; ) {
            if (Application.CanStreamedLevelBeLoaded((int)enuScenes.level1))
                break;
            yield return null;
        }

        Application.LoadLevel((int)enuScenes.level1);


    }
    public void ON_INFO_ANI_END() {
        countBlinkButtonPressed++;

        // Stopped on the third event call; the first two let the press clip keep playing.
        if (countBlinkButtonPressed == 3)
            this.animation.Stop("aniButtonPressed");
    }

    public void ON_ANI_IDLE_SIGNAL() {

    }

    public void ON_ANI_END_POSITION() {
    }

    public void Main() {
    }
}
