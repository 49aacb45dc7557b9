/*
 * Declares the state of the MenueMain menu component. Per-instance fields can be set from the
 * inspector. Static fields are shared by every instance and keep their values across scene loads,
 * and the static localized strings start as null. SetCheckLanguage picks the UI language on the
 * first run, saves it through SetLanguage under the PlayerPrefs key "KEY_LANG", then passes the
 * result to LoadLanguageStrings. SetCheckLogoLevel keeps a call counter under "LOGO_SHOWED" and
 * loads the "ROBOX_Logo" scene once per showLogoEveryNLoadings calls.
 * initialOptionMenueSectionsHeigths places three option sections below the visible screen, and the
 * constructor derives the icon slide range from field initializer values.
 */
using UnityEngine;

public partial class MenueMain : MonoBehaviour {
    /// <summary>
    /// Static, so one value is shared by every MenueMain and survives scene loads. Unity never
    /// serializes static fields, so this attribute, like the same one on every static below, does
    /// not change what gets saved.
    /// </summary>
    [System.NonSerialized]
    public static bool  running;
    /// <summary>
    /// Unity serializes public instance fields like this one, so a value set in the inspector
    /// replaces the initializer when the component is loaded.
    /// </summary>
    public float cxArea = 200;
    public float cyArea = 200;
    /// <summary>
    /// Also read by the constructor to derive yStart and yDiff; the worked numbers are given there.
    /// </summary>
    public float cxyAreaIcon = 73;
    /// <summary>
    /// Separate storage from the static _curLevelID below; assigning one leaves the other
    /// unchanged.
    /// </summary>
    public int curLevelID;
    [System.NonSerialized]
    public static int  _curLevelID;
    private bool firstLoaded ;
    [System.NonSerialized]
    public static bool  isBlendOut = false;
    [System.NonSerialized]
    public static int  levelSetCount = 12;
    [System.NonSerialized]
    public static int  levelSetCurr = 0;
    [System.NonSerialized]
    public static int  levelMaxInLevelMenue = 24;
    /// <summary>
    /// Starts at the DE entry. SetCheckLanguage saves this value unchanged when
    /// preferSystemLanguage is false and no language has been stored yet.
    /// </summary>
    [System.NonSerialized]
    public static int  curLanguage = (int)Language.DE;
    public Texture2D playTextureButton = null;
    public Texture2D pauseTextureButton = null;
    private double timeLastPlayIcon = 0;
    private bool showPlayIcon;
    public double timeBlinkPlayIcon = 1.0f;
    private bool enableLevelLimit = true;
    private int maxNextLevels = 2;
    private string nameOfUser;

    public string version;

    [System.NonSerialized]
    public static bool  isShowingOptionMenue = false;
    [System.NonSerialized]
    public static int  curTutorialLesson;
        private bool  objectsHidden;

    [System.NonSerialized]
    public static Vector3  _camPosLast = new Vector3(0, 0, -13);
    [System.NonSerialized]
    public static int  _stateCamSmoth = 1;

    [System.NonSerialized]
    public static int  _numbersOfEditables = -1;

        //BASIC TUTORIAL BOOLS ---------------------------------------
        private bool tut_01_FinishStep1 = false;
        /// <summary>
        /// Together with tut_01_FinishStep1 above, there are 21 step flags in all, each starting
        /// false. flushTutSteps sets every one of them back to false in a single call.
        /// </summary>
        private bool tut_01_FinishStep2 = false;
        private bool tut_01_FinishStep3 = false;
        private bool tut_01_FinishStep4 = false;
        private bool tut_01_FinishStep5 = false;
        private bool tut_01_FinishStep6 = false;
        private bool tut_01_FinishStep7 = false;
        private bool tut_01_FinishStep8 = false;
        private bool tut_01_FinishStep9 = false;
        private bool tut_01_FinishStep10 = false;
        private bool tut_01_FinishStep11 = false;
        private bool tut_01_FinishStep12 = false;
        private bool tut_01_FinishStep13 = false;
        private bool tut_01_FinishStep14 = false;
        private bool tut_01_FinishStep15 = false;
        private bool tut_01_FinishStep16 = false;
        private bool tut_01_FinishStep17 = false;
        private bool tut_01_FinishStep18 = false;
        private bool tut_01_FinishStep19 = false;
        private bool tut_01_FinishStep20 = false;
        private bool tut_01_FinishStep21 = false;

    public Texture2D texFragezeichen = null;
    /// <summary>
    /// A public GUIStyle, so Unity serializes it and its settings come from the inspector.
    /// </summary>
    public GUIStyle emptyGUIStyle;

        /// <summary>
        /// Threshold for the LOGO_SHOWED counter in SetCheckLogoLevel. With the default 10, the
        /// logo scene loads on one call in every ten. With 1 or less, the count reaches the
        /// threshold on the call right after a showing, so the logo loads every second call.
        /// </summary>
        public int showLogoEveryNLoadings = 10;

        private int _secondsCurPlayed = 0;
        private bool _countingSeconds = false;
        private int _countingSecondsRun = 0;

    /// <summary>
    /// Runs at construction, after the field initializers, so it reads yEnd = 20 and cxyAreaIcon =
    /// 73 from them. That gives yStart = (int)(20 - 73) = -53 and yDiff = 20 - (-53) = 73. Unity
    /// applies inspector values after construction, so an edited cxyAreaIcon does not reach these
    /// two fields.
    /// </summary>
    public MenueMain() {
        yStart = (int)(yEnd - cxyAreaIcon);
        // The cast truncates toward zero, so a fractional cxyAreaIcon such as 73.5 gives yStart =
        // (int)(-53.5) = -53 and yDiff = 73.
        yDiff = yEnd - yStart;
    }

    /// <summary>
    /// Clears all 21 tutorial step flags in one pass, leaving no step marked finished.
    /// </summary>
    private void flushTutSteps() {
        tut_01_FinishStep1 = false;
        tut_01_FinishStep2 = false;
        tut_01_FinishStep3 = false;
        tut_01_FinishStep4 = false;
        tut_01_FinishStep5 = false;
        tut_01_FinishStep6 = false;
        tut_01_FinishStep7 = false;
        tut_01_FinishStep8 = false;
        tut_01_FinishStep9 = false;
        tut_01_FinishStep10 = false;
        tut_01_FinishStep11 = false;
        tut_01_FinishStep12 = false;
        tut_01_FinishStep13 = false;
        tut_01_FinishStep14 = false;
        tut_01_FinishStep15 = false;
        tut_01_FinishStep16 = false;
        tut_01_FinishStep17 = false;
        tut_01_FinishStep18 = false;
        tut_01_FinishStep19 = false;
        tut_01_FinishStep20 = false;
        tut_01_FinishStep21 = false;
    }

        
        
    /// <summary>
    /// Empty and virtual, so a call does nothing unless a subclass overrides it.
    /// </summary>
    public virtual void OnEndAniLevBegCamMove() {
    }

    //LAN ---------------------------------
    
        
    public bool preferSystemLanguage = true; 
        
   /// <summary>
   /// Updates the shared static value and writes it to PlayerPrefs under "KEY_LANG". That stored
   /// key is what makes later SetCheckLanguage calls skip language detection. It does not reload
   /// any strings; SetCheckLanguage calls LoadLanguageStrings after it.
   /// </summary>
   public virtual void SetLanguage( int lang ){
        curLanguage = lang;
        PlayerPrefs.SetInt("KEY_LANG",curLanguage);
    }
        
    /// <summary>
    /// Without a stored "KEY_LANG", it picks a language and saves it through SetLanguage. Otherwise
    /// it reads the stored value into curLanguage and writes nothing back.
    /// </summary>
    public virtual void SetCheckLanguage() {
        if (!PlayerPrefs.HasKey("KEY_LANG")) {
			// With preferSystemLanguage set, six system languages map to their own entries, and
			// any other, Italian for example, falls back to EN. When it is cleared, the current
			// static value, DE by default, is saved as it is.
			if(preferSystemLanguage){
	            if (Application.systemLanguage == SystemLanguage.German)SetLanguage((int)Language.DE);
	            else if (Application.systemLanguage == SystemLanguage.English)SetLanguage((int)Language.EN);
	            else if (Application.systemLanguage == SystemLanguage.Korean)SetLanguage((int)Language.KO);
	            else if (Application.systemLanguage == SystemLanguage.French)SetLanguage((int)Language.FR);
	            else if (Application.systemLanguage == SystemLanguage.Spanish)SetLanguage((int)Language.SP);
	            else if (Application.systemLanguage == SystemLanguage.Russian)SetLanguage((int)Language.RU);
	            else SetLanguage((int)Language.EN);
			}else SetLanguage(curLanguage);
        }else curLanguage = PlayerPrefs.GetInt("KEY_LANG");
        // Runs on both branches after curLanguage has its final value, so the strings are loaded
        // for the same language that is stored.
        LoadLanguageStrings(curLanguage);
    }
    //--------------------------------------

    public virtual void SetCheckLogoLevel() {
        // A missing key means the logo is due. Trace with the default threshold of 10: call 1
        // finds no key, stores 1 and loads the logo. Calls 2 to 9 store 2 to 9. Call 10 computes
        // 10, which reaches the threshold, and deletes the key. Call 11 finds no key and loads the
        // logo again.
        if (!PlayerPrefs.HasKey("LOGO_SHOWED")) {
            // Written before the scene load starts, so the next call counts up from 1.
            PlayerPrefs.SetInt("LOGO_SHOWED", 1);
            // Spins on the calling thread until Unity reports that the logo scene can be loaded;
            // no frame advances while it loops.
            while (true) {
                if (Application.CanStreamedLevelBeLoaded("ROBOX_Logo")) break;
            }
            Application.LoadLevel("ROBOX_Logo");
        } else {
            int a = PlayerPrefs.GetInt("LOGO_SHOWED");
            ++a;
            // Deleting the key rather than resetting it sends the next call into the first branch,
            // which shows the logo.
            if (a >= showLogoEveryNLoadings) PlayerPrefs.DeleteKey("LOGO_SHOWED");
            else PlayerPrefs.SetInt("LOGO_SHOWED", a);
        }
    }

    /// <summary>
    /// Places the three option sections below the visible screen at increasing depths and sets the
    /// panel offset to the full screen width. For a 1024 by 768 screen: A = 768, B = (int)(768 *
    /// 1.3f) = 998, C = (int)(768 * 1.7f) = 1305, and deltaCXOptionMenuePanels = 1024. Screen is
    /// read at call time, so later resolution changes are not reflected until it runs again.
    /// </summary>
    public virtual void initialOptionMenueSectionsHeigths() {
        posY_SectionA = Screen.height;
        posY_SectionB = (int)(Screen.height * 1.3f);
        posY_SectionC = (int)(Screen.height * 1.7f);
        deltaCXOptionMenuePanels = Screen.width;
    }

    //OM -----------------------------
        private Transform target = null;
        private float smoothTime = 0.9F;
    #pragma warning disable
    private float zPosCamNearObj = -10.3f;
    #pragma warning restore
    private Vector3 velocity = Vector3.zero;

    /// <summary>
    /// Private and without SerializeField, so Unity does not fill these textures from the
    /// inspector; they stay null until code assigns them.
    /// </summary>
    private Texture2D nearZoomTextureButton = null;
    private Texture2D farZoomTextureButton = null;
    private Texture2D reloadTextureButton = null;
    private Texture2D listTextureButton = null;
    private Texture2D homeTextureButton = null;

    private Texture2D ballTextureButton = null;
    private Texture2D ball2TextureButton = null;
    private Texture2D ballYTextureButton = null;

    private Texture2D replayTextureButton = null;
    private Texture2D texturStartmenueSchatten = null;
    private Texture2D texSliderBackGround = null;
    private Texture2D texSliderInlay = null;
    private Texture2D texNumEditables = null;

    private Texture2D texFlagge_DE = null;
    private Texture2D texFlagge_RU = null;
    private Texture2D texFlagge_EN = null;
    private Texture2D texFlagge_SP = null;
    private Texture2D texFlagge_FR = null;
    private Texture2D texFlagge_IT = null;
    private Texture2D texFlagge_KO = null;

    private Texture2D texPanelLeft = null;
    private Texture2D texPanelRight = null;

    private Texture2D texFlaggeCredits = null;

    private Texture2D texLangCurrent = null;
    private Texture2D texLang_DE = null;
    private Texture2D texLang_RU = null;
    private Texture2D texLang_EN = null;
    private Texture2D texLang_FR = null;
    private Texture2D texLang_SP = null;
    private Texture2D texLang_IT = null;
    private Texture2D texLang_KO = null;

    private Texture2D playTexture = null;
    private Texture2D pauseTexture = null;

    [System.NonSerialized]
    public static bool  enableShowGUI = false;
    private int _xOff = 0;

        private float speedGUIButtons = 1.5f;
        /// <summary>
        /// The fixed end value the constructor measures from. For a whole-number cxyAreaIcon, yDiff
        /// equals that number whatever yEnd is. Changing yEnd only shifts yStart.
        /// </summary>
        private int yEnd = 20;
        private int yStart;
        private int yDiff;
        private int _yOff = 0;


    [System.NonSerialized]
    public static bool  fallowTheBallWithCam = false;

    private Vector3 _nextTarget = new Vector3(0, 0, -10);
    private bool _moveToHome = false;

    [System.NonSerialized]
    public static bool  preExit = false;

    private bool logoShowed = false;
    private bool _replayClicked = false;
    private float _oldTutHeightLabel;

    private int _oldSliderVal1;
    private int _oldSliderVal2;
    private int _oldSliderVal3;

    [System.NonSerialized]
    public static Material matButtonUnpressed = null;
    /// <summary>
    /// The inspector-set instance material. It is stored apart from the static matButtonUnpressed
    /// above, and setting one does not change the other.
    /// </summary>
    public Material _matButtonUnpressed = null;

    private Texture2D texButtonRedLeft = null;
    private Texture2D texButtonBlackLeft = null;

    private Texture2D texButtonRedRight = null;
    private Texture2D texButtonBlackRight = null;

    private bool isButtonPressedAMinus = false;
    private bool isButtonPressedAPlus = false;

    private bool isButtonPressedBMinus = false;
    private bool isButtonPressedBPlus = false;

    private bool isButtonPressedCMinus = false;
    private bool isButtonPressedCPlus = false;
    private float timeStampLastButtonPressed;
    private float timeForRedButtonPressed = 0.23f;
    private bool isButtonPressedGeneral = false;

    /// <summary>
    /// This value and the next three start at 0 and get their screen-based values when
    /// initialOptionMenueSectionsHeigths runs.
    /// </summary>
    [System.NonSerialized]
    public static int  posY_SectionA = 0;

    [System.NonSerialized]
    public static int  posY_SectionB = 0;

    [System.NonSerialized]
    public static int  posY_SectionC = 0;

    [System.NonSerialized]
    public static int  deltaCXOptionMenuePanels = 0;

        

    /// <summary>
    /// Static layout rectangles shared by every instance. Rect is a struct, so each field holds its
    /// own value, which is all zeros until assigned.
    /// </summary>
    [System.NonSerialized]
    public static Rect  _reScrollA;
    [System.NonSerialized]
    public static Rect  _reScrollB;
    [System.NonSerialized]
    public static Rect  _reScrollC;

    [System.NonSerialized]
    public static Rect  _reLabelA;
    [System.NonSerialized]
    public static Rect  _reLabelB;
    [System.NonSerialized]
    public static Rect  _reLabelC;

    [System.NonSerialized]
    public static Rect  _reButtonMinusA;
    [System.NonSerialized]
    public static Rect  _reButtonPlusA;

    [System.NonSerialized]
    public static Rect  _reButtonMinusB;
    [System.NonSerialized]
    public static Rect  _reButtonPlusB;

    [System.NonSerialized]
    public static Rect  _reButtonMinusC;
    [System.NonSerialized]
    public static Rect  _reButtonPlusC;

    [System.NonSerialized]
    public static Rect  _reSliderA;
    [System.NonSerialized]
    public static Rect  _reSliderInlayA;
    [System.NonSerialized]
    public static Rect  _reSliderB;
    [System.NonSerialized]
    public static Rect  _reSliderInlayB;
    [System.NonSerialized]
    public static Rect  _reSliderC;
    [System.NonSerialized]
    public static Rect  _reSliderInlayC;
    [System.NonSerialized]
    public static Rect  re;
    [System.NonSerialized]
    public static Rect  reBox;
    [System.NonSerialized]
    public static Rect  reBox2;
    [System.NonSerialized]
    public static Rect  rePanelLeft;
    [System.NonSerialized]
    public static Rect  rePanelRight;
    //--------------------------------

    [System.NonSerialized]
    public static float  oldSpeedAnimationXXX;
        [System.NonSerialized]
        public static float  oldSpeedAnimationXXXShadow;
    [System.NonSerialized]
    public static float  oldSpeedButtonIDLE;
    [System.NonSerialized]
    public static float  oldSpeedXXXPlaneFrequence;

    [System.NonSerialized]
    public static bool  _seqenceEndOptionMenue = false;
    private float volumeBackgroundBasic = 0.292f;
    private float volumeBackgroundBasicLevelMenue = 0.193f;
    private float volumeUserOptionmenue = 50;

    [System.NonSerialized]
    public static int  screenLongSide;




    /// <summary>
    /// Public, so the inspector can set it. It is separate from the static _numbersOfEditables,
    /// which has the same starting value of -1.
    /// </summary>
    public int numbersOfEditables = -1;
    


    public bool enableLevelProgressLimitation = false;
    /// <summary>
    /// Static counterpart of the inspector field above it; the two hold their values independently.
    /// </summary>
    [System.NonSerialized]
    public static bool _enableLevelProgressLimitation;


    /// <summary>
    /// One hit rectangle per language, seven in all. Each stays a zero-sized rectangle at the
    /// origin until assigned.
    /// </summary>
    private Rect reLangIcon_DE ;
    private Rect reLangIcon_RU ;
    private Rect reLangIcon_EN ;
    private Rect reLangIcon_FR;
    private Rect reLangIcon_SP;
    private Rect reLangIcon_IT;
    private Rect reLangIcon_KO;

    private float offDisp = 1300;
    private float offDisp2 = 1469;
    private float offDisp3 = 1300;

    private Rect reFlaggeCredits ;

    private Rect reLangButton;

    private bool showFlaggen = false;

    private bool _ignoreA = false;

    [System.NonSerialized]
    public static bool  _hidingA = false;

    private GameObject goFocusCam_InTutorial;

    public bool deleteLevelProgressByStart = false;
    [System.NonSerialized]
    public static bool isButtonPressed;

    //Score------------
    private  string keyCoinsAccountBalance = "$T$A$P$J$O$Y$%";

    private  string keyCoinsLocalBoughts = "$T$A$P$B$O$U$G$H$T$S%";

    public bool isFreeVersionAppWithAds;

    [System.NonSerialized]
    public static string keyFreeVersionWithAds = "$F$r$e$e$V$W$A%";

    private string keySessionCount = "sessionCount";
    private SmoothFollow2D scriptCamSmothFollow;
    [System.NonSerialized]
    public static bool enableSunBlendBox = false;
    private bool _showGUISoundPlayed = false;

    private int xM_L;
    private int xM_R;
    private int xDiff;
    //----------------------------

    
    public GUISkin myGUISkin ;

    private Vector3 pos = new Vector3(0, 0, 0);
    private Vector3 targetPosition = new Vector3(0, 0, 0);

    private GameObject objSel = null;
    private float dist = 0;
    private float sliderVal = 0;
    private bool  toggleVal =false;

    private int _slider = 0;
    private float _oldLabelHeight;
    private int _oldValSlider1;
    private int _oldValSlider2;
    private int _oldValSlider3;
    //----------------------------------

    private Rect reVV = new Rect(0,0,0,0);
    private bool enableBlendeOptionMenue = false;

    [System.NonSerialized]
    public static bool  _panelSoundPlayed = false;

    [System.NonSerialized]
    public static int dif;
    [System.NonSerialized]
    public static int cdif = -1;
    [System.NonSerialized]
    public static int heightBut = 47;
    [System.NonSerialized]
    public static int heigthLab = 25;
    [System.NonSerialized]
    public static float fact = 1;

    private bool _blendeSoundPlayed = false;

    private bool _musicTutPlayed = false;

    /// <summary>
    /// Static UI strings shared by every instance. They start as null, so reading one before it is
    /// assigned yields null.
    /// </summary>
    [System.NonSerialized]
    public static string sOK;
    [System.NonSerialized]
    public static string sStart;
    [System.NonSerialized]
    public static string sStop;
    [System.NonSerialized]
    public static string sMenue;
    [System.NonSerialized]
    public static string sLevel;
    [System.NonSerialized]
    public static string sTutorial;

    [System.NonSerialized]
    public static string sOptionen;
    [System.NonSerialized]
    public static string sBeenden;
    [System.NonSerialized]
    public static string sHallo;
    [System.NonSerialized]
    public static string sNeuladen;
    [System.NonSerialized]
    public static string sReplay;
    [System.NonSerialized]
    public static string sLoading;
    [System.NonSerialized]
    public static string sLevelView;
    [System.NonSerialized]
    public static string sFinish;

    [System.NonSerialized]
    public static string sExit;
    [System.NonSerialized]
    public static string sSensibilitaet;
    [System.NonSerialized]
    public static string sMin;
    [System.NonSerialized]
    public static string sMax;
    [System.NonSerialized]
    public static string sFast;
    [System.NonSerialized]
    public static string sSlow;
    [System.NonSerialized]
    public static string sMusicVol;
    [System.NonSerialized]
    public static string sSoundVol;
    [System.NonSerialized]
    public static string sTime;

    /// <summary>
    /// Together with sTutOverview, six lesson title strings, sTutLess1 to sTutLess6.
    /// </summary>
    [System.NonSerialized]
    public static string sTutOverview;
    [System.NonSerialized]
    public static string sTutLess1;
    [System.NonSerialized]
    public static string sTutLess2;
    [System.NonSerialized]
    public static string sTutLess3;
    [System.NonSerialized]
    public static string sTutLess4;
    [System.NonSerialized]
    public static string sTutLess5;
    [System.NonSerialized]
    public static string sTutLess6;

    //LESSON 1 -----
    [System.NonSerialized]
    public static string sTutLess1_Step1;
    /// <summary>
    /// With the Step1 field above, lesson 1 has seven step strings, Step1 to Step7.
    /// </summary>
    [System.NonSerialized]
    public static string sTutLess1_Step2;
    [System.NonSerialized]
    public static string sTutLess1_Step3;
    [System.NonSerialized]
    public static string sTutLess1_Step4;
    [System.NonSerialized]
    public static string sTutLess1_Step5;
    [System.NonSerialized]
    public static string sTutLess1_Step6;
    [System.NonSerialized]
    public static string sTutLess1_Step7;

    //LESSON 2 -----
    [System.NonSerialized]
    public static string sTutLess2_Step1;
    /// <summary>
    /// With the Step1 field above, lesson 2 runs to 21 step strings, Step1 to Step21, the same
    /// count as the tut_01_FinishStep flags.
    /// </summary>
    [System.NonSerialized]
    public static string sTutLess2_Step2;

    [System.NonSerialized]
    public static string sTutLess2_Step3;
    [System.NonSerialized]
    public static string sTutLess2_Step4;
    [System.NonSerialized]
    public static string sTutLess2_Step5;
    [System.NonSerialized]
    public static string sTutLess2_Step6;
    [System.NonSerialized]
    public static string sTutLess2_Step7;
    [System.NonSerialized]
    public static string sTutLess2_Step8;
    [System.NonSerialized]
    public static string sTutLess2_Step9;
    [System.NonSerialized]
    public static string sTutLess2_Step10;
    [System.NonSerialized]
    public static string sTutLess2_Step11;
    [System.NonSerialized]
    public static string sTutLess2_Step12;
    [System.NonSerialized]
    public static string sTutLess2_Step13;
    [System.NonSerialized]
    public static string sTutLess2_Step14;
    [System.NonSerialized]
    public static string sTutLess2_Step15;
    [System.NonSerialized]
    public static string sTutLess2_Step16;
    [System.NonSerialized]
    public static string sTutLess2_Step17;
    [System.NonSerialized]
    public static string sTutLess2_Step18;

    [System.NonSerialized]
    public static string sTutLess2_Step19;
    [System.NonSerialized]
    public static string sTutLess2_Step20;
    [System.NonSerialized]
    public static string sTutLess2_Step21;



    //LESSON 3 -----
    [System.NonSerialized]
    public static string sTutLess3_Step1;
    [System.NonSerialized]
    public static string sTutLess3_Step2;

    [System.NonSerialized]
    public static string sTutLess3_Step3;

    /// <summary>
    /// Declares Step4 to Step6 in one statement, so this one attribute applies to all three fields.
    /// Lesson 3 has six step strings in all.
    /// </summary>
    [System.NonSerialized]
    public static string sTutLess3_Step4,
        sTutLess3_Step5,
        sTutLess3_Step6;

    //LESSON 4 -----
    [System.NonSerialized]
    public static string sTutLess4_Step1,
        sTutLess4_Step2,
        sTutLess4_Step3,
        sTutLess4_Step4,
        sTutLess4_Step5,

        sTutLess4_Step6,
        sTutLess4_Step7,
        sTutLess4_Step8,
        sTutLess4_Step9,
        sTutLess4_Step10;
    /// <summary>
    /// The lesson 4 statement above declares Step1 to Step10 together, so its single attribute
    /// covers all ten strings. This private flag starts false.
    /// </summary>
    private bool  _oneTimeTut4Fingers;


    //------------------------------------------
    [System.NonSerialized]
    public static string sLevelQuest;
    /// <summary>
    /// The level quest text is held as sLevelQuest plus three parts, each a separate static string.
    /// </summary>
    [System.NonSerialized]
    public static string sLevelQuest_Part1;
    [System.NonSerialized]
    public static string sLevelQuest_Part2;
    [System.NonSerialized]
    public static string sLevelQuest_Part3;
    [System.NonSerialized]
    public static string sFreed;
    [System.NonSerialized]
    public static string sShooted;

    //Icon Names
    [System.NonSerialized]
    public static string sNeuesObjekt;
    [System.NonSerialized]
    public static string sClose;
    [System.NonSerialized]
    public static string sFunktion;

    [System.NonSerialized]
    public static string sDontShowFuture;

    /// <summary>
    /// Each s_SR_ entry is a base string plus three strings suffixed _F1 to _F3. There are fifteen
    /// such groups, sixty strings in all, each null until assigned.
    /// </summary>
    [System.NonSerialized]
    public static string s_SR_Spindelmotor;
    [System.NonSerialized]
    public static string s_SR_Spindelmotor_F1;
    [System.NonSerialized]
    public static string s_SR_Spindelmotor_F2;
    [System.NonSerialized]
    public static string s_SR_Spindelmotor_F3;
    [System.NonSerialized]
    public static string s_SR_Sprungblech;
    [System.NonSerialized]
    public static string s_SR_Sprungblech_F1;
    [System.NonSerialized]
    public static string s_SR_Sprungblech_F2;
    [System.NonSerialized]
    public static string s_SR_Sprungblech_F3;
    [System.NonSerialized]
    public static string s_SR_Schwunghammer;
    [System.NonSerialized]
    public static string s_SR_Schwunghammer_F1;
    [System.NonSerialized]
    public static string s_SR_Schwunghammer_F2;
    [System.NonSerialized]
    public static string s_SR_Schwunghammer_F3;
    [System.NonSerialized]
    public static string s_SR_Sender;
    [System.NonSerialized]
    public static string s_SR_Sender_F1;
    [System.NonSerialized]
    public static string s_SR_Sender_F2;
    [System.NonSerialized]
    public static string s_SR_Sender_F3;
    [System.NonSerialized]
    public static string s_SR_Spindelwippe;
    [System.NonSerialized]
    public static string s_SR_Spindelwippe_F1;
    [System.NonSerialized]
    public static string s_SR_Spindelwippe_F2;
    [System.NonSerialized]
    public static string s_SR_Spindelwippe_F3;
    [System.NonSerialized]
    public static string s_SR_VMotor;
    [System.NonSerialized]
    public static string s_SR_VMotor_F1;
    [System.NonSerialized]
    public static string s_SR_VMotor_F2;
    [System.NonSerialized]
    public static string s_SR_VMotor_F3;
    [System.NonSerialized]
    public static string s_SR_Transporter;
    [System.NonSerialized]
    public static string s_SR_Transporter_F1;
    [System.NonSerialized]
    public static string s_SR_Transporter_F2;
    [System.NonSerialized]
    public static string s_SR_Transporter_F3;
    [System.NonSerialized]
    public static string s_SR_Drehteller;
    [System.NonSerialized]
    public static string s_SR_Drehteller_F1;
    [System.NonSerialized]
    public static string s_SR_Drehteller_F2;
    [System.NonSerialized]
    public static string s_SR_Drehteller_F3;
    [System.NonSerialized]
    public static string s_SR_Rotor;
    [System.NonSerialized]
    public static string s_SR_Rotor_F1;
    [System.NonSerialized]
    public static string s_SR_Rotor_F2;
    [System.NonSerialized]
    public static string s_SR_Rotor_F3;
    [System.NonSerialized]
    public static string s_SR_Gabelwaage;
    [System.NonSerialized]
    public static string s_SR_Gabelwaage_F1;
    [System.NonSerialized]
    public static string s_SR_Gabelwaage_F2;
    [System.NonSerialized]
    public static string s_SR_Gabelwaage_F3;
    [System.NonSerialized]
    public static string s_SR_Gabelmotor;
    [System.NonSerialized]
    public static string s_SR_Gabelmotor_F1;
    [System.NonSerialized]
    public static string s_SR_Gabelmotor_F2;
    [System.NonSerialized]
    public static string s_SR_Gabelmotor_F3;
    [System.NonSerialized]
    public static string s_SR_Schiebebruecke;
    [System.NonSerialized]
    public static string s_SR_Schiebebruecke_F1;
    [System.NonSerialized]
    public static string s_SR_Schiebebruecke_F2;
    [System.NonSerialized]
    public static string s_SR_Schiebebruecke_F3;
    [System.NonSerialized]
    public static string s_SR_Exzenter;
    [System.NonSerialized]
    public static string s_SR_Exzenter_F1;
    [System.NonSerialized]
    public static string s_SR_Exzenter_F2;
    [System.NonSerialized]
    public static string s_SR_Exzenter_F3;
    [System.NonSerialized]
    public static string s_SR_Drehbruecke;
    [System.NonSerialized]
    public static string s_SR_Drehbruecke_F1;
    [System.NonSerialized]
    public static string s_SR_Drehbruecke_F2;
    [System.NonSerialized]
    public static string s_SR_Drehbruecke_F3;
    [System.NonSerialized]
    public static string s_SR_Barke;
    [System.NonSerialized]
    public static string s_SR_Barke_F1;
    [System.NonSerialized]
    public static string s_SR_Barke_F2;
    [System.NonSerialized]
    public static string s_SR_Barke_F3;

    /// <summary>
    /// Eight sell texts, sellText0 to sellText7, each in its own static field.
    /// </summary>
    [System.NonSerialized]
    public static string sellText0;
    [System.NonSerialized]
    public static string sellText1;
    [System.NonSerialized]
    public static string sellText2;
    [System.NonSerialized]
    public static string sellText3;
    [System.NonSerialized]
    public static string sellText4;
    [System.NonSerialized]
    public static string sellText5;
    [System.NonSerialized]
    public static string sellText6;
    [System.NonSerialized]
    public static string sellText7;
    /// <summary>
    /// Like the other static strings, these sell labels and the two status labels after them start
    /// as null.
    /// </summary>
    [System.NonSerialized]
    public static string s_sellDuHast;
    [System.NonSerialized]
    public static string s_sellCoins;
    [System.NonSerialized]
    public static string s_Gesperrt;
    [System.NonSerialized]
    public static string s_Freigeschaltet;

    /// <summary>
    /// The last two static strings in the class, also null until assigned.
    /// </summary>
    [System.NonSerialized]
    public static string sTrailer;
    [System.NonSerialized]
    public static string sMore;

}
