/*
 * A coin-count button that reads the score from a LockingStation and shows it as text. It stays
 * hidden until MenueMain.enableShowGUI turns true, then drops in once through the top-down clip. A
 * click on its own rigidbody, while MenueMain.isButtonPressed is clear, claims that flag, plays
 * the press clip and click sound, and after one second plays a coin-window sound. UpdateCoins
 * refreshes the count, and ShowGameObjects shows or hides the button together with its caption.
 */
using System.Collections;
using UnityEngine;

public class buttonBuyAds : MonoBehaviour {

    public GameObject goText;

    /// <summary>
    /// Makes the reveal in Update happen only once.
    /// </summary>
    bool started;
    TextMesh tm;

    int countBlinkButtonPressed = 0;

    public GameObject goLockingStation;
    LockingStation scrLockingStation;

    public void Awake() {

        if (goLockingStation == null)
            print("buttonBuyAds.js.Awake(): Finde go <goLockingStation> nicht!");

        // The lookups here only print when they fail, but the score read below needs both the
        // station object and its script.
        scrLockingStation = goLockingStation.GetComponent(typeof(LockingStation)) as LockingStation;
        if (scrLockingStation == null)
            print("buttonBuyAds.js.Awake(): Finde script <LockingStation> nicht!");

        tm = goText.GetComponent("TextMesh") as TextMesh;
        tm.text = scrLockingStation.getPunktestand().ToString();
        tm.text = tm.text.ToLower();

        this.renderer.enabled = false;
        goText.renderer.enabled = false;

        // Speed 0.7 stretches the drop-in, so a 1.0 second clip lasts about 1.43 seconds; layer 2
        // keeps it apart from the idle clip on layer 9.
        this.animation["aniTopDownButtonHM"].speed = 0.7f;
        this.animation["aniTopDownButtonHM"].layer = 2;

    }
    public void Start() {
        started = false;
        this.renderer.enabled = true;
        goText.renderer.enabled = true;
        countBlinkButtonPressed = 0;

        this.renderer.enabled = false;
        goText.renderer.enabled = false;
    }

    public void Update() {

        RaycastHit hit = new RaycastHit();
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

        // Because && short-circuits, the raycast runs only on a click while no button holds the
        // flag.
        if (Input.GetButtonDown("Fire1") && !MenueMain.isButtonPressed
            && Physics.Raycast(ray, out hit)
            && hit.rigidbody && hit.rigidbody == this.rigidbody) {

            MenueMain.isButtonPressed = true;

            this.animation.Play("aniButtonPressedNeu");
            this.renderer.material.color = Color.red;

            StartCoroutine(OnButtonClicked());
        }
        else {
            // Sobald die Szene fertig geladen wurde
            // Menue und Schriftzug einblenden
            if (!started && MenueMain.enableShowGUI) {
                started = true;

                this.renderer.enabled = true;
                goText.renderer.enabled = true;

                this.animation.Play("aniTopDownButtonHM");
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
                scrSoundManager.PlaySound((int)enuSound.ButtonClick);
        }
        else {
            print("Finde SOUND_MANAGER nicht");
        }
    }

    private IEnumerator OnButtonClicked() {

        PlayButtonSound();

        yield return new WaitForSeconds(1.0f);    // Button Rotation abwarten

        // Sound holen um Sound zu triggern
        GameObject go = null;
        SoundManager soundM = null;
        go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");

        soundM = go.GetComponent("SoundManager") as SoundManager;

        soundM.PlaySound((int)enuSound.buyCoinsWindowOpen);
    }

    public void ON_INFO_ANI_END() {
        countBlinkButtonPressed++;

        // Only the first animation-event call stops the press clip.
        if (countBlinkButtonPressed == 1)
            this.animation.Stop("aniButtonPressedNeu");
    }

    public void ON_ANI_IDLE_SIGNAL() {
        this.animation.Play("aniButtonIDLE");
    }

    public IEnumerator ON_ANI_END_POSITION() {
        // Layer 9 lets the idle clip play over the drop-in on layer 2; the idle clip then replays
        // 7 seconds after the end-position signal.
        this.animation["aniButtonIDLE"].layer = 9;

        yield return new WaitForSeconds(7);

        this.animation.Play("aniButtonIDLE");
    }
    public void UpdateCoins() {
        // Rewrites the caption from the station's current score, so a score of 250 shows as "250";
        // ToLower leaves digits unchanged.
        tm = goText.GetComponent("TextMesh") as TextMesh;
        tm.text = scrLockingStation.getPunktestand().ToString();
        tm.text = tm.text.ToLower();
    }

    public void ShowGameObjects(bool show) {
        if (show) {
            this.renderer.enabled = true;
            goText.renderer.enabled = true;
        }
        else {
            this.renderer.enabled = false;
            goText.renderer.enabled = false;
        }
    }
    public void Main() {
    }
}
