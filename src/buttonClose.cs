/*
 * A close button for a show-room object. It activates goShowRoom 0.3 seconds after start and shows
 * its lowercased caption, which is refreshed on every frame from MenueMain.sClose. A click on its
 * own rigidbody plays the press clip and a switching sound. OnButtonClicked then waits a second,
 * finds the four border objects by tag and plays their exit clips, clears
 * Globals.isShowRoomShowing and deactivates the show room two seconds later. It checks
 * MenueMain.isButtonPressed but never sets it.
 */
using System.Collections;
using UnityEngine;

public class buttonClose : MonoBehaviour {

    public GameObject goShowRoom;
    public GameObject goText;

    int countBlinkButtonPressed = 0;
    TextMesh tm;

    public void Awake() {

        this.renderer.enabled = false;
        goText.renderer.enabled = false;
    }

    public IEnumerator Start() {

        // The show room and the button appear together after this delay; until then tm is null and
        // Update skips the caption.
        yield return new WaitForSeconds(0.3f);

        goShowRoom.SetActive(true);
        this.renderer.enabled = true;
        goText.renderer.enabled = true;

        tm = goText.GetComponent("TextMesh") as TextMesh;
        tm.text = MenueMain.sClose;
        tm.text = tm.text.ToLower();
    }
    public void Update() {

        RaycastHit hit = new RaycastHit();
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        if (tm) tm.text = MenueMain.sClose;
        if (tm) tm.text = tm.text.ToLower();

        if (Input.GetButtonDown("Fire1") && !MenueMain.isButtonPressed) {

            if (Physics.Raycast(ray, out hit)) {

                if (hit.rigidbody && hit.rigidbody == this.rigidbody) {

                    this.animation.Play("aniSR_ButtonPressed");
                    this.renderer.material.color = Color.red;

                    StartCoroutine(OnButtonClicked());
                }
            }
        }
    }

    private void PlayButtonSound() {
        // Sound Manager raussuchen
        GameObject goSoundManager = GameObject.FindGameObjectWithTag("SOUND_MANAGER");

        // Sound "Button gedrückt" abspieln
        if (goSoundManager) {
            SoundManager scrSoundManager = goSoundManager.GetComponent("SoundManager") as SoundManager;

            if (scrSoundManager)
                scrSoundManager.PlaySound((int)enuSound.FGSwitching);
        }
        else {
            print("Finde SOUND_MANAGER nicht");
        }
    }

    private IEnumerator OnButtonClicked() {

        PlayButtonSound();

        yield return new WaitForSeconds(1.0f);    // Button Rotation abwarten

        GameObject go = null;

        // Border 4: "Links"
        go = GameObject.FindGameObjectWithTag("TAG_SR_LEFT");
        go.animation.Play("aniSR_Left");

        // Border 5: "Rechts"
        go = GameObject.FindGameObjectWithTag("TAG_SR_RIGHT");
        go.animation.Play("aniSR_Right");

        // Border 2: "Oben"
        go = GameObject.FindGameObjectWithTag("TAG_SR_TOP");
        go.animation.Play("aniSR_Oben");

        // Border 3: "Unten"
        go = GameObject.FindGameObjectWithTag("TAG_SR_BOTTOM");
        go.animation.Play("aniSR_Unten");

        // The flag is cleared before the 2 second wait, so it already reads false while the
        // borders are still animating.
        Globals.isShowRoomShowing = false;

        // Warten bis alle Animations durch sind
        yield return new WaitForSeconds(2.0f);

        // Deactivating only after the wait lets the border clips finish first.
        goShowRoom.SetActive(false);

    }
    public void ON_INFO_ANI_END() {
        countBlinkButtonPressed++;

        // The press clip keeps playing through the first two event calls and is stopped on the
        // third.
        if (countBlinkButtonPressed == 3)
            this.animation.Stop("aniSR_ButtonPressed");
    }

    public void ON_ANI_IDLE_SIGNAL() {
    }

    public void ON_ANI_END_POSITION() {
    }

    public void Main() {
    }
}
