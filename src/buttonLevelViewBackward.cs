/*
 * Steps the level-selection menu back one page. It decrements the shared MenueMain.levelSetCurr,
 * tells each of the first twelve entries of goButtonList to show the previous page, and refreshes
 * lock state and prices. Awake decides once, from the components on goButtonList[0], whether the
 * list holds ButtonLevelView or ButtonLevelViewAds buttons, and every later page call goes to that
 * type. The button is visible and clickable only while the page index is above zero. In the free
 * or ads setup, stepping back also hides the store promotion that buttonLevelViewForward shows on
 * its final page, and it shows the other menu buttons again.
 */
using System;
using UnityEngine;


[Serializable]
public class buttonLevelViewBackward : MonoBehaviour
{
    public GameObject goText;

    public string sText;

    public float secondsStartDelay;

    public GameObject[] goButtonList;

    private int countBlinkButtonPressed;

    private bool blockingClick;

    private ButtonLevelViewAds scrAds;

    private ButtonLevelView comp;

    private bool _isAdsLevelView;

    private GameObject goLockingStation;

    private LockingStation scrLockingStation;

    public GameObject goPlaneSellPlayStore;

    public GameObject goPlaneIconPlayStore;

    public GameObject goTextBeschreibung;

    public GameObject goPfeil_L1;

    public GameObject goPfeil_L2;

    public GameObject goPfeil_L3;

    public GameObject goPfeil_R1;

    public GameObject goPfeil_R2;

    public GameObject goPfeil_R3;

    public buttonTrailerAds scrButtonTrailerAds;

    public buttonMoreAds scrButtonMoreAds;

    public buttonBuyAds scrButtonBuyAds;

    public buttonHauptmenue1 scrButtonHauptmenue;

    public GeldAnzeige scrGeldanzeige;

    public GameObject goLight;

    private Light theLight;

    public LockPlanes scrLockPlaneA;

    public LockPlanes scrLockPlaneB;

    public LockPlanes scrLockPlaneC;

    public buttonLevelViewBackward()
    {
    }

    public virtual void Awake()
    {
        // The locking station is optional: when no object of that name exists, goLockingStation
        // stays null and OnButtonClicked skips both locking calls.
        this.goLockingStation = GameObject.Find("LOCKING_STATION");
        if (this.goLockingStation != null)
            this.scrLockingStation = this.goLockingStation.GetComponent(typeof(LockingStation)) as LockingStation;
        this.renderer.enabled = false;
        this.goText.renderer.enabled = false;
        // Resets the shared page index to the first page whenever this button wakes.
        MenueMain.levelSetCurr = 0;
        this.comp = this.goButtonList[0].GetComponent("ButtonLevelView") as ButtonLevelView;
        this.scrAds = this.goButtonList[0].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
        // Exactly one of the two button types is expected on goButtonList[0]; having both or
        // neither logs an error and falls back to the non-ads path.
        if (this.comp == null && this.scrAds)
            this._isAdsLevelView = true;
        else if (this.comp && this.scrAds == null)
            this._isAdsLevelView = false;
        else
        {
            this._isAdsLevelView = false;
            print("buttonLevelViewBackward.js.Awake(): Fehler in Scriptlogik!");
        }
        // The ads view starts with the promo light off; among the code shown, only the forward
        // button's final-page branch turns it on.
        this.theLight = this.goLight.GetComponent("Light") as Light;
        if (this._isAdsLevelView == true)
        {
            this.theLight.enabled = false;
        }
    }

    public virtual void Start()
    {
        // On page 0 there is nothing to go back to, so the button starts hidden.
        if (MenueMain.levelSetCurr <= 0)
        {
            this.renderer.enabled = false;
            this.goText.renderer.enabled = false;
        }
        this.countBlinkButtonPressed = 0;
        TextMesh tm = this.goText.GetComponent("TextMesh") as TextMesh;
        tm.text = this.sText.ToString();
        tm.text = tm.text.ToLower();
    }

    public virtual void Update()
    {
        // Visibility follows the shared page index every frame, so this button appears as soon as
        // the forward button moves past page 0.
        if (MenueMain.levelSetCurr <= 0)
        {
            this.renderer.enabled = false;
            this.goText.renderer.enabled = false;
        }
        else
        {
            this.renderer.enabled = true;
            this.goText.renderer.enabled = true;
            // blockingClick debounces: after a click, clicks are ignored for half a second until
            // BlockClicking clears the flag again.
            if (this.blockingClick)
                return;
            RaycastHit hit;
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            // The ray must hit this object's own rigidbody; hits on objects without a rigidbody
            // are ignored.
            if (Input.GetButtonDown("Fire1") && Physics.Raycast(ray, out hit) && hit.rigidbody && hit.rigidbody == this.rigidbody)
            {
                this.blockingClick = true;
                StartCoroutine_Auto(BlockClicking());
                this.animation.Play("aniLevelButtonForward");
                OnButtonClicked();
            }
        }
    }

    private System.Collections.IEnumerator BlockClicking()
    {
        yield return new WaitForSeconds(0.5f);
        this.blockingClick = false;
    }

    private void OnButtonClicked()
    {
        // Decrement, then clamp. From page 1 the index becomes 0 and the page refresh runs. From
        // page 0 it would become -1, is reset to 0, and nothing else happens: no sound, no
        // refresh.
        MenueMain.levelSetCurr--;
        if (MenueMain.levelSetCurr < 0)
            MenueMain.levelSetCurr = 0;
        else
        {
            GameObject goSoundManager = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
            SoundManager scrSoundManager = goSoundManager.GetComponent("SoundManager") as SoundManager;
            scrSoundManager.PlaySound(5);
            // Temporary unlocks are cleared before the buttons redraw for the new page.
            if (this.goLockingStation)
                this.scrLockingStation.ResetTemporaryUnlocks();
            // goButtonList must hold at least twelve entries, each carrying the component type
            // chosen in Awake; OnPagePreview is called on them in index order.
            if (this._isAdsLevelView == false)
            {
                this.comp = this.goButtonList[0].GetComponent("ButtonLevelView") as ButtonLevelView;
                this.comp.OnPagePreview();
                this.comp = this.goButtonList[1].GetComponent("ButtonLevelView") as ButtonLevelView;
                this.comp.OnPagePreview();
                this.comp = this.goButtonList[2].GetComponent("ButtonLevelView") as ButtonLevelView;
                this.comp.OnPagePreview();
                this.comp = this.goButtonList[3].GetComponent("ButtonLevelView") as ButtonLevelView;
                this.comp.OnPagePreview();
                this.comp = this.goButtonList[4].GetComponent("ButtonLevelView") as ButtonLevelView;
                this.comp.OnPagePreview();
                this.comp = this.goButtonList[5].GetComponent("ButtonLevelView") as ButtonLevelView;
                this.comp.OnPagePreview();
                this.comp = this.goButtonList[6].GetComponent("ButtonLevelView") as ButtonLevelView;
                this.comp.OnPagePreview();
                this.comp = this.goButtonList[7].GetComponent("ButtonLevelView") as ButtonLevelView;
                this.comp.OnPagePreview();
                this.comp = this.goButtonList[8].GetComponent("ButtonLevelView") as ButtonLevelView;
                this.comp.OnPagePreview();
                this.comp = this.goButtonList[9].GetComponent("ButtonLevelView") as ButtonLevelView;
                this.comp.OnPagePreview();
                this.comp = this.goButtonList[10].GetComponent("ButtonLevelView") as ButtonLevelView;
                this.comp.OnPagePreview();
                this.comp = this.goButtonList[11].GetComponent("ButtonLevelView") as ButtonLevelView;
                this.comp.OnPagePreview();
            }
            else
            {
                this.scrAds = this.goButtonList[0].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
                this.scrAds.OnPagePreview();
                this.scrAds = this.goButtonList[1].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
                this.scrAds.OnPagePreview();
                this.scrAds = this.goButtonList[2].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
                this.scrAds.OnPagePreview();
                this.scrAds = this.goButtonList[3].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
                this.scrAds.OnPagePreview();
                this.scrAds = this.goButtonList[4].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
                this.scrAds.OnPagePreview();
                this.scrAds = this.goButtonList[5].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
                this.scrAds.OnPagePreview();
                this.scrAds = this.goButtonList[6].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
                this.scrAds.OnPagePreview();
                this.scrAds = this.goButtonList[7].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
                this.scrAds.OnPagePreview();
                this.scrAds = this.goButtonList[8].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
                this.scrAds.OnPagePreview();
                this.scrAds = this.goButtonList[9].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
                this.scrAds.OnPagePreview();
                this.scrAds = this.goButtonList[10].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
                this.scrAds.OnPagePreview();
                this.scrAds = this.goButtonList[11].GetComponent("ButtonLevelViewAds") as ButtonLevelViewAds;
                this.scrAds.OnPagePreview();
                // In the ads view, the three lock planes also recompute their displayed prices for
                // the new page.
                this.scrLockPlaneA.UpdatePrice();
                this.scrLockPlaneB.UpdatePrice();
                this.scrLockPlaneC.UpdatePrice();
            }
            // Lockings are checked only after every button has switched page, so the check runs
            // against the new page.
            if (this.goLockingStation)
                this.scrLockingStation.CheckLockings();
            // The quotient levelMaxInLevelMenue / levelSetCount is the index at which the forward
            // button hides and shows its promotion. For example, with a quotient of 4, stepping
            // back from 4 to 3 lands here and leaves the promo page.
            if (MenueMain.levelSetCurr < MenueMain.levelMaxInLevelMenue / MenueMain.levelSetCount)
            {
                // The promo elements are touched only when the free-version PlayerPrefs key exists
                // or this is the ads view, the same test the forward button uses before showing
                // them.
                if (PlayerPrefs.HasKey(MenueMain.keyFreeVersionWithAds) || this._isAdsLevelView)
                {
                    // Reverses the forward button's final-page state. Store planes, description,
                    // arrows and light are hidden and their animations stopped. Colliders are
                    // disabled so the hidden planes take no clicks, and the other menu buttons and
                    // the money display are shown again.
                    this.goPlaneSellPlayStore.renderer.enabled = false;
                    this.goPlaneIconPlayStore.renderer.enabled = false;
                    this.goPlaneSellPlayStore.collider.enabled = false;
                    this.goPlaneIconPlayStore.collider.enabled = false;
                    this.goTextBeschreibung.renderer.enabled = false;
                    this.goPlaneSellPlayStore.animation.Stop();
                    this.goPfeil_L1.renderer.enabled = false;
                    this.goPfeil_L1.animation.Stop();
                    this.goPfeil_L2.renderer.enabled = false;
                    this.goPfeil_L2.animation.Stop();
                    this.goPfeil_L3.renderer.enabled = false;
                    this.goPfeil_L3.animation.Stop();
                    this.goPfeil_R1.renderer.enabled = false;
                    this.goPfeil_R1.animation.Stop();
                    this.goPfeil_R2.renderer.enabled = false;
                    this.goPfeil_R2.animation.Stop();
                    this.goPfeil_R3.renderer.enabled = false;
                    this.goPfeil_R3.animation.Stop();
                    this.scrButtonTrailerAds.ShowGameObjects(true);
                    this.scrButtonMoreAds.ShowGameObjects(true);
                    this.scrButtonBuyAds.ShowGameObjects(true);
                    this.scrButtonHauptmenue.ShowGameObjects(true);
                    this.scrGeldanzeige.ShowGameObjects(true);
                    this.theLight.enabled = false;
                    this.goLight.animation.Stop();
                }
            }
        }
    }

    /// <summary>
    /// Empty handlers: events with these names that reach this object do nothing.
    /// </summary>
    public virtual void ON_INFO_ANI_END()
    {
    }

    public virtual void ON_ANI_IDLE_SIGNAL()
    {
    }

    public virtual void ON_ANI_END_POSITION()
    {
    }

    public virtual void Main()
    {
    }
}
