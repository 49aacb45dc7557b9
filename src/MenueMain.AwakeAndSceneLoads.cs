/*
 * Sets up this menu and level controller each time a scene loads, and provides coroutines that
 * move between scenes. Awake seeds and reads PlayerPrefs settings and branches on _curLevelID: 0
 * is the start menu, -1 the level view and -2 the tutorial, while -13 stops early. It then loads
 * the button, flag and panel textures and sizes the icons to the screen. Start resets the
 * per-scene flags and adjusts objects in the tutorial. The static coroutines wait out a fixed
 * delay, poll each frame until the target scene can be streamed, and then load it.
 */
using UnityEngine;
using System.Collections;
using System;

public partial class MenueMain : MonoBehaviour
{
//-----------------------------------------------------------------------------------------	
//-----------------------------------------------------------------------------------------	

	public virtual void Awake ()
	{
		// These three string keys are written on every Awake, so any stored values are
		// overwritten.
		PlayerPrefs.SetString("KEY_NEWFREQ","777");
		PlayerPrefs.SetString("KEY_RIHU", "3*3=>9R9E9I9C9H9T9U9M");
		PlayerPrefs.SetString("KEY_MATRE","2*5=>10M10A10T10E10R10I10E");
		// A sleep timeout of -1 is Unity's SleepTimeout.NeverSleep, which keeps the screen from
		// dimming during play.
		Screen.sleepTimeout = -1;
		
		
		Camera.main.backgroundColor = Color.grey;
		
		// This runs after the three keys above are written, so DeleteAll erases them as well; the
		// flag is then cleared.
		if(deleteLevelProgressByStart){
			PlayerPrefs.DeleteAll();
			deleteLevelProgressByStart = false;
		}
		
		matButtonUnpressed = _matButtonUnpressed;
		
		// A positive inspector value is replaced by the build index of the loaded scene. Zero and
		// negative values such as -1, -2 and -13 are kept, because they are markers and not
		// indices.
		if(curLevelID>0)
			curLevelID = Application.loadedLevel;
		// The rest of Awake branches on these underscore copies rather than on the inspector
		// fields.
		_curLevelID = curLevelID;
		_numbersOfEditables = numbersOfEditables;
		
		_enableLevelProgressLimitation = enableLevelProgressLimitation;
		
		//---------------
		if(_curLevelID==0 && isFreeVersionAppWithAds==true)
		{
			// Coin balance and local-bought counters are created at 0 only when absent, so
			// existing balances survive. The session count is stored as 0 on the first start-menu
			// load and then rises by 1 on each later one, so after three loads it reads 2.
			PlayerPrefs.SetInt(keyFreeVersionWithAds,1);
			if(PlayerPrefs.HasKey(keyCoinsAccountBalance)){}
			else PlayerPrefs.SetInt(keyCoinsAccountBalance,0);
			
			if(PlayerPrefs.HasKey(keyCoinsLocalBoughts)){}
			else PlayerPrefs.SetInt(keyCoinsLocalBoughts,0);

			if(PlayerPrefs.HasKey(keySessionCount))PlayerPrefs.SetInt(keySessionCount, PlayerPrefs.GetInt(keySessionCount) + 1);
			else PlayerPrefs.SetInt(keySessionCount,0);
		}
		else if(_curLevelID==0 && isFreeVersionAppWithAds==false)	PlayerPrefs.DeleteKey(keyFreeVersionWithAds);
	
		
		// A level ID of -13 returns here, so the rectangle, textures, language strings, camera
		// lookup and icon size below are never set.
		if(_curLevelID == -13)return;
		if(_curLevelID==-1)//LevelView
		{
		  // On the first visit the inspector setting is saved as 1 or 0. After that, the stored
		  // value overrides whatever the inspector says.
		  if(!PlayerPrefs.HasKey("KEY_ENABLE_LEVEL_PROGRESS"))	
			{	
				if(enableLevelProgressLimitation)
					PlayerPrefs.SetInt("KEY_ENABLE_LEVEL_PROGRESS",1);
				else PlayerPrefs.SetInt("KEY_ENABLE_LEVEL_PROGRESS",0);
						
				_enableLevelProgressLimitation = enableLevelProgressLimitation;
			}
			else
			{
				int enableLevelProg = PlayerPrefs.GetInt("KEY_ENABLE_LEVEL_PROGRESS");
				if(enableLevelProg==0)
					enableLevelProgressLimitation = false;
				else enableLevelProgressLimitation = true;
				
				_enableLevelProgressLimitation = enableLevelProgressLimitation;
			}
		}
		//---------------
		reVV = new Rect(Screen.width/2-Screen.width/2/2-13+5,0,Screen.width/2+26-10,(Screen.height-6)/5*1.33f);
		initialOptionMenueSectionsHeigths();
		
		if(_curLevelID==-2)//Tutorial
			goFocusCam_InTutorial=GameObject.FindGameObjectWithTag("TUT_FACE_RECHTS");
		// The "as" cast leaves the field null when the camera has no SmoothFollow2D.
		scriptCamSmothFollow = Camera.main.GetComponent("SmoothFollow2D") as SmoothFollow2D;
		
		
		if(_curLevelID==-1)
		{
			if(PlayerPrefs.HasKey("MUSIC_SENSIBILITY"))
				volumeUserOptionmenue = PlayerPrefs.GetInt("MUSIC_SENSIBILITY");
			else volumeUserOptionmenue = 50;
			// At the default of 50 the factor 2*50/100 equals 1, giving exactly the base volume; a
			// setting of 100 doubles it.
			audio.volume = volumeBackgroundBasicLevelMenue*2*volumeUserOptionmenue/100;
		}
		
		if(_curLevelID==0)
		{
			SetCheckLanguage();

			if(PlayerPrefs.HasKey("MUSIC_SENSIBILITY"))
				volumeUserOptionmenue = PlayerPrefs.GetInt("MUSIC_SENSIBILITY");
			else volumeUserOptionmenue = 50;
			audio.volume = volumeBackgroundBasic*2*volumeUserOptionmenue/100;
			// A value of -1 tells ShowLevelView to initialise its shrinking box on the first frame
			// it draws.
			cdif = -1;


			// This file never removes the key, so the logo check runs only while the key is
			// absent, such as after a PlayerPrefs wipe.
			if(!PlayerPrefs.HasKey("LOGO_SHOWED_SESSION"))
			{
				PlayerPrefs.SetString("LOGO_SHOWED_SESSION", "1");
				SetCheckLogoLevel();
			}
			
			//Force show optionmneu
			if(PlayerPrefs.HasKey("KEY_LOAD_WITH_OPTIONS")){
				isShowingOptionMenue=true;
				PlayerPrefs.DeleteKey("KEY_LOAD_WITH_OPTIONS");
			}
			
			
			if(!PlayerPrefs.HasKey("TOUCH_SENSIBILITY_NEW"))
			{
				PlayerPrefs.SetString("TOUCH_SENSIBILITY_NEW","50");
				_oldSliderVal1 = 50;
				((Globals)Camera.main.GetComponent(typeof(Globals))).factorUserMove = _oldSliderVal1;
			}
			else 
			{
				int sensi = (int)Convert.ToDouble(PlayerPrefs.GetString("TOUCH_SENSIBILITY_NEW"));
				((Globals)Camera.main.GetComponent(typeof(Globals))).factorUserMove = sensi;
			}
			
			// Both keys are seeded with 50 before being read, so the sliders start at 50 rather
			// than the 0 that GetInt returns for a missing key.
			if(!PlayerPrefs.HasKey("MUSIC_SENSIBILITY"))
				PlayerPrefs.SetInt("MUSIC_SENSIBILITY",50);
			
			if(!PlayerPrefs.HasKey("SOUND_SENSIBILITY"))
				PlayerPrefs.SetInt("SOUND_SENSIBILITY",50);
			
			_oldSliderVal2 = PlayerPrefs.GetInt("MUSIC_SENSIBILITY");
			_oldSliderVal3 = PlayerPrefs.GetInt("SOUND_SENSIBILITY");
		}
		
		// Resources.Load followed by "as" gives null for any missing asset name, so a renamed file
		// shows up later as a missing texture.
		nearZoomTextureButton = Resources.Load("ButtonFar",typeof(Texture2D)) as Texture2D;
		farZoomTextureButton = Resources.Load("ButtonNear",typeof(Texture2D)) as Texture2D;
		
		reloadTextureButton = Resources.Load("ZoomButtonReload",typeof(Texture2D)) as Texture2D;
		listTextureButton = Resources.Load("ZoomButtonListe",typeof(Texture2D)) as Texture2D;
		homeTextureButton = Resources.Load("ZoomButtonHome",typeof(Texture2D)) as Texture2D;
		ballTextureButton = Resources.Load("ZoomButtonBall",typeof(Texture2D)) as Texture2D;
		ball2TextureButton = Resources.Load("ZoomButtonBall2",typeof(Texture2D)) as Texture2D;
		ballYTextureButton = Resources.Load("ZoomButtonBallYellow",typeof(Texture2D)) as Texture2D;
		replayTextureButton = Resources.Load("ZoomButtonReplay",typeof(Texture2D)) as Texture2D;
		
		texButtonRedLeft = Resources.Load("buttonRedLeft",typeof(Texture2D)) as Texture2D;
		texButtonBlackLeft = Resources.Load("buttonBlackLeft",typeof(Texture2D)) as Texture2D;
		texButtonRedRight = Resources.Load("buttonRedRight",typeof(Texture2D)) as Texture2D;
		texButtonBlackRight = Resources.Load("buttonBlackRight",typeof(Texture2D)) as Texture2D;
		
		texSliderBackGround = Resources.Load("SliderBackGround",typeof(Texture2D)) as Texture2D;
		texSliderInlay = Resources.Load("SliderInlay",typeof(Texture2D)) as Texture2D;
		texFlagge_DE = Resources.Load("Flagge_DE 1",typeof(Texture2D)) as Texture2D;
		texFlagge_RU = Resources.Load("Flagge_RU",typeof(Texture2D)) as Texture2D;
		texFlagge_EN = Resources.Load("Flagge_EN",typeof(Texture2D)) as Texture2D;
		texFlagge_SP = Resources.Load("Flagge_SP",typeof(Texture2D)) as Texture2D;
		texFlagge_FR = Resources.Load("Flagge_FR",typeof(Texture2D)) as Texture2D;
		texFlagge_IT = Resources.Load("flagge_IT_Dark",typeof(Texture2D)) as Texture2D;
		texFlagge_KO = Resources.Load("Flagge_KO",typeof(Texture2D)) as Texture2D;
		texFlaggeCredits = Resources.Load("buttonCredits 2",typeof(Texture2D)) as Texture2D;

		texLang_DE = Resources.Load("Knopf_DE",typeof(Texture2D)) as Texture2D;
		texLang_EN = Resources.Load("Knopf_EN",typeof(Texture2D)) as Texture2D;
		texLang_RU = Resources.Load("Knopf_RU",typeof(Texture2D)) as Texture2D;
		texLang_SP = Resources.Load("Knopf_SP",typeof(Texture2D)) as Texture2D;
		texLang_FR = Resources.Load("Knopf_FR",typeof(Texture2D)) as Texture2D;
		texLang_IT = Resources.Load("Knopf_IT",typeof(Texture2D)) as Texture2D;
		texLang_KO = Resources.Load("Knopf_KO",typeof(Texture2D)) as Texture2D;
		// The current language button starts as DE here, whatever curLanguage holds.
		texLangCurrent = texLang_DE;
		
		texPanelLeft = Resources.Load("LPANEL",typeof(Texture2D)) as Texture2D;
		texPanelRight = Resources.Load("RPANEL",typeof(Texture2D)) as Texture2D;
		
		playTexture = Resources.Load("buttonPlayYellow",typeof(Texture2D)) as Texture2D;
		pauseTexture = Resources.Load("buttonPauseYellow",typeof(Texture2D)) as Texture2D;


		// Values 0 through 9 choose the matching buttonN texture. Any other value, whether
		// negative or 10 and above, falls back to button0.
		if(numbersOfEditables==0)
			texNumEditables = Resources.Load("button0",typeof(Texture2D)) as Texture2D;
		else if(numbersOfEditables==1)
			texNumEditables = Resources.Load("button1",typeof(Texture2D)) as Texture2D;
		else if(numbersOfEditables==2)
			texNumEditables = Resources.Load("button2",typeof(Texture2D)) as Texture2D;
		else if(numbersOfEditables==3)
			texNumEditables = Resources.Load("button3",typeof(Texture2D)) as Texture2D;
		else if(numbersOfEditables==4)
			texNumEditables = Resources.Load("button4",typeof(Texture2D)) as Texture2D;
		else if(numbersOfEditables==5)
			texNumEditables = Resources.Load("button5",typeof(Texture2D)) as Texture2D;
		else if(numbersOfEditables==6)
			texNumEditables = Resources.Load("button6",typeof(Texture2D)) as Texture2D;
		else if(numbersOfEditables==7)
			texNumEditables = Resources.Load("button7",typeof(Texture2D)) as Texture2D;
		else if(numbersOfEditables==8)
			texNumEditables = Resources.Load("button8",typeof(Texture2D)) as Texture2D;
		else if(numbersOfEditables==9)
			texNumEditables = Resources.Load("button9",typeof(Texture2D)) as Texture2D;
		
		else texNumEditables = Resources.Load("button0",typeof(Texture2D)) as Texture2D;

		// For the start menu, SetCheckLanguage has already run by this point. sLevelView, used
		// just below, is read after this call.
		LoadLanguageStrings(curLanguage);
	
		if(_curLevelID==-1)
		{
			// The label is only written when an object carries this tag.
			GameObject goCurLevel = GameObject.FindGameObjectWithTag("TextLevelCur");
			if(goCurLevel!=null)
				goCurLevel.guiText.text = sLevelView;
		}
		
		float maxDL = 0;
		if(Screen.width>Screen.height)
			maxDL = Screen.width;
		else maxDL = Screen.height;
		// Icon size scales 73 pixels against an 800-pixel longer side. For example, 1280x720 gives
		// 1280/800*73 = 116.8.
		cxyAreaIcon=maxDL/800.0f*73;
	}
//-----------------------------------------------------------------------------------------
	public virtual void  Start ()
	{
		Globals.SaveCurrentTransformationOfObjects();
		// These per-scene flags are reset on every load, because _LoadLevel and other code can
		// leave them set.
		firstLoaded = true;
		isBlendOut = false;
		timeLastPlayIcon = Time.realtimeSinceStartup;
		
		enableShowGUI = false;
		fallowTheBallWithCam = false;
		preExit = false;
		isButtonPressed = false;//Ignorieren gedrueckte Buttons..
		_showGUISoundPlayed=false;
		Globals.curSelectedObjID=0;
		
		offDisp = 1300;
		offDisp2 = 1469;
		offDisp3 = 1300;
		// Tutorial-Hack: Edit-Modus an..
		if(_curLevelID==-2)
			Globals.isEditMode=true;
		else Globals.isEditMode=false;
		
		objectsHidden=false;
		flushTutSteps();
		_oneTimeTut4Fingers = false;
		_xOff = 0;

		// In the tutorial, both corner guards are pushed to z = 30 and the lights on three tagged
		// objects are switched off. Each lookup is null-checked, so a missing tag leaves the scene
		// unchanged.
		if(_curLevelID==-2)//Tutorial -> Hardfixing Lower Right Corner "guards" TAG_SR_RIGHT/TAG_SR_LEFT
		{
			GameObject guard = GameObject.FindGameObjectWithTag("TAG_SR_RIGHT");
			if(guard!=null)
			{
				Vector3 guardPos = guard.transform.position;
				guardPos.z = 30;
				guard.transform.position = guardPos;
			}
			
			guard = GameObject.FindGameObjectWithTag("TAG_SR_LEFT");
			if(guard!=null)
			{
				Vector3 guardPos = guard.transform.position;
				guardPos.z = 30;
				guard.transform.position = guardPos;
			}
			guard = GameObject.FindGameObjectWithTag("PIVOT_SCHWUNGHAMMER");
			if(guard!=null)
				guard.light.enabled = false;
			guard = GameObject.FindGameObjectWithTag("CONNECTOR");
			if(guard!=null)
				guard.light.enabled = false;
			guard = GameObject.FindGameObjectWithTag("TAG_SHOWROOM");
			if(guard!=null&&guard.light!=null)
				guard.light.enabled = false;

		}
		
		
	}
//-----------------------------------------------------------------------------------------
	void  ShowLevelView ()
	{
		GameObject goSoundManager = null;
		SoundManager scriptSM = null;
		
		// The box starts almost closed and opens as cdif shrinks toward 0. At height 480, cdif
		// starts at 234, giving a box of height 480-6-468 = 6. At 60 fps one frame subtracts about
		// 1.67, which truncates to 232.
		if(enableSunBlendBox&&enableShowGUI)
		{
			if(cdif==-1)
					cdif=dif=(int)(Screen.height/2) - 6;
			GUI.Box(new Rect(3+cdif,3+cdif,Screen.width-6-cdif*2,Screen.height-6-cdif*2),"");
			if(cdif>0)
				cdif = (int)(cdif-(100)*Time.deltaTime);
			else cdif=0;
		}
		
		// The sound plays once per scene, because Start clears _showGUISoundPlayed.
		if(!_showGUISoundPlayed)
		{
			goSoundManager = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
			scriptSM = goSoundManager.GetComponent("SoundManager") as SoundManager;
			scriptSM.PlaySound(5);
			_showGUISoundPlayed = true;
		}
	}
//-----------------------------------------------------------------------------------------
	public static IEnumerator _LoadLevel (int nLevel)
	{
		// The sequence is: play a click sound, mute the music, hide the GUI, fade out, and silence
		// the camera after 0.2 s. The load happens after 1.3 s in all, which matches the other
		// coroutines.
		GameObject go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
		SoundManager soundM = go.GetComponent("SoundManager") as SoundManager;
		soundM.PlaySound(1);
		
		go = GameObject.FindGameObjectWithTag("MUSIC_MANAGER");
		MusicManager musicM = go.GetComponent("MusicManager") as MusicManager;
		musicM.Mute(true);
		
		enableShowGUI = false;
		
		
		Fade scrFade = Camera.main.GetComponent("Fade") as Fade;
		scrFade.fadeOut();
		yield return new WaitForSeconds (.2f);
		Camera.main.audio.volume = 0;
		yield return new WaitForSeconds (1.1f);

		
		// Indices above levelMaxInLevelMenue fall back to the level view scene.
		if(nLevel<=levelMaxInLevelMenue){
			// The loop yields one frame at a time until the streamed scene is available.
			for (;;) {if (Application.CanStreamedLevelBeLoaded(nLevel)){break;} yield return null;}
			Application.LoadLevel(nLevel);
		}else{
			print("unknown Level");
			for (;;) {if (Application.CanStreamedLevelBeLoaded("ROBOX_LEVELVIEW")){break;} yield return null;}
			Application.LoadLevel("ROBOX_LEVELVIEW");		
		}
	}
	
	/// <summary>
	/// The id is loaded as given, with no range check.
	/// </summary>
	public static IEnumerator _yieldLevelId(int id)
	{
		yield return new WaitForSeconds (1.3f);
		for (;;) {if (Application.CanStreamedLevelBeLoaded(id)){break;} yield return null;}
		Application.LoadLevel(id);
	}
	
	public static IEnumerator _yieldStartmenue()
	{
		yield return new WaitForSeconds (1.3f);
		
		GameObject go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
		// The sound manager is silenced before the start menu (index 0) is loaded.
		go.audio.volume = 0;//ausgetont..
		for (;;) {if (Application.CanStreamedLevelBeLoaded(0)){break;} yield return null;}
		Application.LoadLevel(0);
	}
	
	public static IEnumerator _yieldLevels()
	{
		yield return new WaitForSeconds (1.3f);
		// The scene one index past levelMaxInLevelMenue is the one loaded here for the level list.
		for (;;) {if (Application.CanStreamedLevelBeLoaded(levelMaxInLevelMenue+1)){break;} yield return null;}
		Application.LoadLevel(levelMaxInLevelMenue+1);
	}
	
	public static IEnumerator _yieldTutorial()
	{
		yield return new WaitForSeconds (1.3f);
		for (;;) {if (Application.CanStreamedLevelBeLoaded("ROBOX_TUTORIAL")){break;} yield return null;}
		Application.LoadLevel("ROBOX_TUTORIAL");
	}
	
	public static IEnumerator _yieldExit()
	{
		yield return new WaitForSeconds (1.3f);
		// Application.Quit has no effect inside the Unity editor.
		Application.Quit();
	}
	
	public virtual void muteMusic ()
	{
		// A missing object or component is reported with a print, but execution still continues to
		// the Mute call.
		GameObject goMusicManager = GameObject.FindGameObjectWithTag("MUSIC_MANAGER");
		if(goMusicManager == null)
			 MonoBehaviour.print("MenuMain: ERROR: Finde MUSIC_MANAGER nicht (Tag)");
		MusicManager scriptMM = goMusicManager.GetComponent("MusicManager") as MusicManager;
		if(scriptMM == null) MonoBehaviour.print("MenuMain: ERROR: Finde keine MusicManager-Script");

		scriptMM.Mute(true);
	}
	
//-----------------------------------------------------------------------------------------
	public virtual void ShowLevelViewGOButtons ()
	{
	}

	/// <summary>
	/// Unlike the static loaders, this coroutine is an instance method, so it has to be started on
	/// a MenueMain object.
	/// </summary>
	IEnumerator _yieldCredits()
	{
		yield return new WaitForSeconds (1.3f);
		for (;;) {if (Application.CanStreamedLevelBeLoaded("ROBOX_CREDITS")){break;} yield return null;}
		Application.LoadLevel("ROBOX_CREDITS");
	}
}
