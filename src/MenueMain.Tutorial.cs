/*
 * Draws the tutorial screen of MenueMain with Unity's immediate-mode GUI, rebuilding it on every
 * call: a list of lessons when curTutorialLesson is 0, and an instruction panel with an OK button
 * for the current step otherwise. Progress lives in fields. curTutorialLesson picks the lesson,
 * objectsHidden records that the lesson's scene staging has run, and the tut_01_FinishStep flags
 * pick the step, with the earliest true flag in each else-if chain winning. OK handlers play sound
 * 13 and start clips on shared Globals objects. Most also call flushTutSteps, then set the next
 * step flag directly or pass the next step number to _yieldTutCurFinishDelay. Finishing a lesson
 * writes CUR_TUT_INDEX to PlayerPrefs, which the overview reads to highlight the next lesson, and
 * then loads a scene; all sizes come from the screen's longer side measured against 480, 600, 1024
 * and 1800.
 */
using UnityEngine;

public partial class MenueMain : MonoBehaviour
{
	/// <summary>
	/// Builds the whole tutorial screen in one pass: shared layout first, then a return button,
	/// then either the lesson list or the current lesson's step panel. Its GUI.Box and GUI.Button
	/// calls only work while Unity runs OnGUI, and a button returns true on the call that handles
	/// its click. When enableShowGUI is false it returns early, after the backdrop and the overview
	/// or menu button have been drawn.
	/// </summary>
	void ShowLevelTutorial()
	{
		// Title size used for buttons; every use casts it to int, so the effective size is 20.
		float cyFontsizeTit = 20.25f;
		
		// The sound manager is looked up by tag on every call, not cached between calls.
		GameObject goSoundManager = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
		if (goSoundManager == null) print("Globals(1180): kein Soundmanager gefunden");
		// The component is fetched by its type name as a string, and the as cast yields null
		// instead of throwing when the found component is not a SoundManager.
		SoundManager SndMngM = goSoundManager.GetComponent("SoundManager") as SoundManager;
		
		// _musicTutPlayed is a field and nothing in this method sets it back to false, so sound 12
		// starts on the first call only.
		if (!_musicTutPlayed)
		{
			_musicTutPlayed = true;
			// Sound indices are passed as plain numbers to SoundManager; the same numbers recur
			// below for the same kinds of events, 9 for leaving, 11 for lesson staging and 13 for
			// OK clicks.
			SndMngM.PlaySound(12);
		}
		
		// Set:
		GUI.skin.button.fontStyle = FontStyle.Normal;
		// These button settings go to whatever skin is active on entry; myGUISkin is assigned only
		// further down, after the overview and menu buttons have already been drawn with the
		// settings made here.
		GUI.skin.button.fontSize = (int)cyFontsizeTit;
		GUI.color = Color.white;
		
		// Inset 3 pixels on every side: on an 800x600 screen it spans x 3 to 797 and y 3 to 597,
		// the same area as myRect5 below.
		Rect myRect = new Rect(3,3,Screen.width - 6, Screen.height - 6); //ganzer Hintergrund
		GUI.skin.button.fontSize = (int)cyFontsizeTit;

		
		// The longer screen side drives every size choice below, so portrait and landscape get the
		// same sizes; for 1280x720 in either orientation it is 1280.
		int curLongSide2 = 0;
		if (Screen.width > Screen.height)
			curLongSide2 = Screen.width;
		else
			curLongSide2 = Screen.height;
		
		// Labels shrink to size 14 with a 23 pixel fixed height when the longer side is 600 or
		// less; larger screens leave the label style unchanged at this point.
		if (curLongSide2 <= 600)
		{
			//Kleinere Auflösung:
			GUI.skin.label.fontSize = 14;
			GUI.skin.label.fixedHeight = 23;
		}


		Rect myRect5 = new Rect(3,3,Screen.width - 6, Screen.height - 6); //gesamter Hintergrund
		// A centred column half the screen wide plus 13 pixels on each side: for width 800 it
		// starts at 400 - 200 - 13 = 187 and is 426 wide, ending at 613; the integer divisions
		// round odd widths down.
		Rect myRect6 = new Rect(Screen.width / 2 - Screen.width / 2 / 2 - 13, 0, Screen.width / 2 + 26, Screen.height); //50% width mittleres slot

		// Drawn whenever a lesson is active, before the enableShowGUI check, so the full-screen
		// backdrop stays up even while the rest of the GUI is hidden.
		if (curTutorialLesson != 0)
			GUI.Box(myRect, ""); //ein Uebergang vom TUTORIAL Background Panel vom Menue bzw In Game Tutorial
		
		//Overview:
		if (enableShowGUI && curTutorialLesson == 0)
		{
			// In the overview with the GUI shown, three boxes stack up: the full backdrop, the
			// centre column and a header strip inside the column.
			GUI.Box(myRect, ""); //Gesamt
			GUI.Box(myRect6, ""); //Main Fenster
			// The header strip is inset 5 pixels inside the column and is (height - 6) / 5 * 1.33
			// tall; for height 600 that is 594 / 5 * 1.33, about 158 pixels.
			GUI.Box(new Rect(myRect6.xMin + 5, myRect6.yMin + 5, myRect6.width - 10, myRect5.height / 5 * 1.33f), ""); //overview
		}
		// While a lesson runs, the button drawn here returns to the lesson overview; with lesson 0
		// the else branch draws a button back to the main menu instead.
		if (curTutorialLesson > 0)
		{
			//Adjust GUI Controls for Display:
			if (curLongSide2 <= 480)
			{
				// Longer sides of 480 or less get 35 pixel buttons with size 17; larger screens
				// get 50 pixels and the title size of 20.
				GUI.skin.button.fixedHeight = 35;
				GUI.skin.button.fontSize = 17;
			}
			else
			{
				GUI.skin.button.fixedHeight = 50;
				GUI.skin.button.fontSize = (int)cyFontsizeTit;
			}
			
			//Übersicht-Overview:
			if (GUI.Button(new Rect(myRect6.xMin + 50, myRect6.yMin + Screen.height / 5 * 0.34f, myRect6.width - 100, 50), sTutOverview))
			{
				// Hides the GUI and clears the lesson so the overview takes over; objectsHidden
				// goes false so that the staging branch of whichever lesson is picked next runs
				// again.
				enableShowGUI = false;
				objectsHidden = false;
				curTutorialLesson = 0;
				flushTutSteps();

				
				// Sound 9 plays both here and on the main menu button below, the two ways out of
				// the current view.
				SndMngM.PlaySound(9);
				
				// The coroutine is started after the state reset above, so its first part, which
				// runs inside StartCoroutine, already sees lesson 0 and the GUI hidden.
				StartCoroutine(_yieldTutorial());
			}
		}
		else
		{
			// Reached when curTutorialLesson is 0 or below. The size checks are not exclusive: at
			// a longer side of 1920 both the 1024 and the 1800 blocks run and the later one wins,
			// giving height 100 and size 50.
			if (curLongSide2 <= 480)
				GUI.skin.button.fixedHeight = 35;
			
			if (curLongSide2 >= 1024)
			{
				GUI.skin.button.fixedHeight = 70;
				GUI.skin.button.fontSize = 30;
			}
			if (curLongSide2 >= 1800)
			{
				GUI.skin.button.fixedHeight = 100;
				GUI.skin.button.fontSize = 50;
			}
			
			
			//Hauptmenue Zurückbutton:
			if (GUI.Button(new Rect(myRect6.xMin + 50, myRect6.yMin + Screen.height / 5 * 0.5f, myRect6.width - 100, 50), sMenue))
			{
				// Leaves the tutorial for the start menu: lesson and staging state are reset,
				// SetStop is called, the main camera's Fade component fades out, and only then
				// does _yieldStartmenue start.
				curTutorialLesson = 0;
				objectsHidden = false;
				flushTutSteps();
				SetStop();
				
				SndMngM.PlaySound(9);

				// Camera.main is the camera tagged MainCamera; the Fade component is looked up on
				// it by name at click time.
				Fade _FadeScript = Camera.main.GetComponent("Fade") as Fade;				
				_FadeScript.fadeOut();
				
				StartCoroutine(_yieldStartmenue());
			}
		}
		
		
		//Menueslot Tutorial:
		Rect myRect2 = new Rect(Screen.width / 2 - cxArea*2 / 2, Screen.height / 5 * 1.5f, cxArea*2, Screen.height);
		// myRect2 starts at 30% of the screen height (Screen.height / 5 * 1.5), and setting yMax
		// keeps that top while pinning the bottom to the screen edge, making it 70% tall; for a
		// 600 pixel high screen it runs from y 180 to 600, height 420, and it is cxArea * 2 wide,
		// centred.
		myRect2.yMax = Screen.height;
		
		// The same area narrowed by 13 pixels on each side, the inner width the lesson buttons
		// use.
		Rect myRect4 = new Rect(myRect2);
		myRect4.xMin += 13;
		myRect4.xMax -= 13;
		
		// One tenth of myRect2's height, the unit all row spacing below is measured in; a height
		// of 420 gives 42.
		int cyHeightBtns = (int)(myRect2.height / 10);
		
		
		Rect myRect2_play = new Rect();
		// When myGUISkin is set, every style change from here on goes to it rather than to the
		// skin the buttons above were drawn with.
		if (myGUISkin != null) GUI.skin = myGUISkin;
		
		
		//Level-Slot:
		myRect2_play = new Rect(myRect4);
		// The first row is one unit tall at the top of myRect4; with the 600 pixel example it
		// covers y 180 to 222. Each button below first moves this row down, so no button is drawn
		// at this starting position.
		myRect2_play.yMax = myRect2_play.yMin + cyHeightBtns;
		
		Rect myRect2_lvl = new Rect(myRect2_play);
		myRect2_lvl.xMin -= 13;
		myRect2_lvl.xMax += 13;
		// The lesson frame starts 0.77 units below the row (1.1 * 0.7) and is 4.95 units tall (1.1
		// * 4.5); with a unit of 42 it spans about y 212.3 to 420.2, which holds the four lesson
		// buttons spaced 1.1 units apart.
		myRect2_lvl.yMin += cyHeightBtns * 1.1f * 0.7f;
		myRect2_lvl.yMax = myRect2_lvl.yMin + cyHeightBtns * 1.1f * 4.5f;
		
		//Design-Slot:
		Rect myRect2_des = new Rect(myRect2_play);
		myRect2_des.xMin -= 13;
		myRect2_des.xMax += 13;
		// The second frame starts 6.6 units below the row and is 2.75 units tall; with a unit of
		// 42 it spans about y 457.2 to 572.7, holding the fifth and sixth buttons.
		myRect2_des.yMin += cyHeightBtns * 1.1f * 6;
		myRect2_des.yMax = myRect2_des.yMin + cyHeightBtns * 1.1f * 2.5f;
				
		
		//Menue hidden? ausblenden:
		if (!enableShowGUI)
			return;
		

		
		// Everything from here on is skipped when enableShowGUI is false. The longer side is
		// computed again with >= instead of >, which only differs for a square screen, where both
		// pick the same value.
		curLongSide2 = 0;
		if (Screen.width >= Screen.height)
			curLongSide2 = Screen.width;
		else
			curLongSide2 = Screen.height;
		
		// Button styles are set afresh on every call; the 1024 and 1800 blocks below override them
		// in turn, so a longer side of 1920 ends with size 40 and height 70.
		if (curLongSide2 <= 600)
		{
			//Kleinere Auflösung:
			GUI.skin.button.fontSize = 16;
			GUI.skin.button.fixedHeight = 23;
		}
		else
		{
			GUI.skin.button.fontSize = (int)cyFontsizeTit;
			GUI.skin.button.fixedHeight = 35;
		}
		
		if (curLongSide2 >= 1024)
		{
			GUI.skin.button.fontSize = 35;
			GUI.skin.button.fixedHeight = 50;
			
			// Wide screens widen all three slot rects by 100 pixels per side at 1024 and by
			// another 100 at 1800, 200 per side in total for a longer side of 1800 or more.
			myRect2_lvl.xMin -= 100;
			myRect2_lvl.xMax += 100;
			myRect2_des.xMin -= 100;
			myRect2_des.xMax += 100;
			myRect2_play.xMin -= 100;
			myRect2_play.xMax += 100;
		}
		if (curLongSide2 >= 1800)
		{
			GUI.skin.button.fontSize = 40;
			GUI.skin.button.fixedHeight = 70;
			
			myRect2_lvl.xMin -= 100;
			myRect2_lvl.xMax += 100;
			myRect2_des.xMin -= 100;
			myRect2_des.xMax += 100;
			myRect2_play.xMin -= 100;
			myRect2_play.xMax += 100;
		}
		
		
		
		
		
		
		//Tutorial-Übersicht:
		if (curTutorialLesson == 0)
		{
			// Edit mode is set on every call while the overview shows, and again when lesson 1 is
			// picked below.
			Globals.isEditMode = true;
			

			GUI.Box(myRect2_lvl, ""); //Tut-Level-Frame
			GUI.Box(myRect2_des, ""); //Tut-Überschrift und anwählbare Tut-Liste
			
			//PlayerPrefs:
			if (!PlayerPrefs.HasKey("CUR_TUT_INDEX")) PlayerPrefs.SetInt("CUR_TUT_INDEX", 1);
			// CUR_TUT_INDEX defaults to 1 on first run; finishing lessons 1 to 4 writes 2, 3, 4
			// and 5. The button whose number matches is tinted red and the others grey, and the
			// value is read again on every call.
			int tutIndex = PlayerPrefs.GetInt("CUR_TUT_INDEX");
			

			
			//1. Tut {bewegen}:
			if (tutIndex == 1)
				GUI.color = Color.red;
			else
				GUI.color = Color.grey;
			
			// Each lesson button moves the row down 1.1 units before it is drawn, so with a unit
			// of 42 the first button sits at y 226.2, the second at 272.4, the third at 318.6 and
			// the fourth at 364.8.
			myRect2_play.yMin += cyHeightBtns * 1.1f;
			myRect2_play.yMax += cyHeightBtns * 1.1f;
			// Picking a lesson only sets curTutorialLesson; the lesson's staging branch then runs
			// on the next call, provided objectsHidden is still false from the reset done when the
			// overview was opened.
			if (GUI.Button(myRect2_play, sTutLess1))
			{
				curTutorialLesson = 1;
				Globals.isEditMode = true;
			}
			
			
			//2. Tut {Obj hinzufügen}:
			if (tutIndex == 2)
				GUI.color = Color.red;
			else
				GUI.color = Color.grey;
			
			myRect2_play.yMin += cyHeightBtns * 1.1f;
			myRect2_play.yMax += cyHeightBtns * 1.1f;
			if (GUI.Button(myRect2_play, sTutLess2))
				curTutorialLesson = 2;
			
			
			//3. Tut {Stem}:
			if (tutIndex == 3)
				GUI.color = Color.red;
			else
				GUI.color = Color.grey;
			
			myRect2_play.yMin += cyHeightBtns * 1.1f;
			myRect2_play.yMax += cyHeightBtns * 1.1f;
			if (GUI.Button(myRect2_play, sTutLess3))
				curTutorialLesson = 3;
			
			
			//4. Tut {Lvl 1}:
			if (tutIndex == 4)
				GUI.color = Color.red;
			else
				GUI.color = Color.grey;
			
			myRect2_play.yMin += cyHeightBtns * 1.1f;
			myRect2_play.yMax += cyHeightBtns * 1.1f;
			if (GUI.Button(myRect2_play, sTutLess4))
				curTutorialLesson = 4;
			
			
			//5. Tut {Fingers}:
			if (tutIndex == 5)
				GUI.color = Color.red;
			else
				GUI.color = Color.grey;
			
			// A 2.5 unit gap, 105 pixels with a unit of 42, moves the fifth button out of the
			// lesson frame into the second frame, at y 469.8, with the sixth following at 516.
			myRect2_play.yMin += cyHeightBtns * 2.5f;
			myRect2_play.yMax += cyHeightBtns * 2.5f;
			if (GUI.Button(myRect2_play, sTutLess5))
			{
				// Lessons 5 and 6 are not run by this method: their buttons keep the lesson at 0
				// and open an external page with Application.OpenURL.
				curTutorialLesson = 0;
				
				//Tut-Video auf Youtube-Channel:
				Application.OpenURL("http://www.youtube.com/user/SampleStudioChannel");
			}
			
			//6. Tut {Lvl 2}:
			if (tutIndex == 6)
				GUI.color = Color.red;
			else
				GUI.color = Color.grey;
			
			myRect2_play.yMin += cyHeightBtns * 1.1f;
			myRect2_play.yMax += cyHeightBtns * 1.1f;
			if (GUI.Button(myRect2_play, sTutLess6))
			{
				curTutorialLesson = 0;
				
				Application.OpenURL("http://www.sample-studio.example");
			}
			
			// Puts the tint back to white so later GUI calls are not drawn red or grey.
			GUI.color = Color.white;
		}
		
		
		
		//Tutorial-Modus:
		else
		 if (curTutorialLesson != 0)
		{
			// Assigning null to GUI.skin makes Unity fall back to its built-in default skin, so
			// the lesson panels below are drawn without myGUISkin.
			GUI.skin = null;
			
			int myXLabel = 0;
			int myYLabel = 0;
			int myHeight = 0;
			int myWLabel = 0;
			float cfzoom = 1;
			
			// Base label style for the panels, 90 pixels fixed height and size 22; the height is
			// saved below and put back once the step has drawn.
			GUI.skin.label.fixedHeight = 90;
			GUI.skin.label.fontSize = 22;
			
			// Panel left edge, one eighth of the width: for 800 it is 400 - 2400 / 4 / 2 = 100,
			// and myWLabel below is 600.
			myXLabel = Screen.width / 2 - Screen.width * 3 / 4 / 2;
			myYLabel = 113;
			myHeight = 100; //H
			
			// Panel position and size by longer side: 480 or less moves the top up to 67 with a
			// height of 75, and 481 to 1023 keeps a top of 113 and a height of 100.
			if (curLongSide2 <= 480)
			{
				myYLabel = 67;
				myHeight = 75; //H
			}
			else
			 if (curLongSide2 >= 1024 && curLongSide2 < 1800)
			{
				// Scaled by the longer side over 800: at 1280 the factor is 1.6, so the top is 67
				// * 1.6 + 20 = 127.2, cut to 127, and cfzoom is 1.6 * 1.3 = 2.08, which scales the
				// OK button.
				myYLabel = (int)(67f * (curLongSide2 / 800.0f) + 20); //H
				cfzoom = curLongSide2 / 800.0f * 1.3f;
			}
			else
			 if (curLongSide2 >= 1800)
			{
				// The same scaling without the 20 pixel offset and with a larger zoom: at 1920 the
				// top is 67 * 2.4 = 160.8, cut to 160, and cfzoom is 2.4 * 1.5 = 3.6.
				myYLabel = (int)(67f * (curLongSide2 / 800.0f)); //H
				cfzoom = curLongSide2 / 800.0f * 1.5f;
			}
			
			myWLabel = Screen.width * 3 / 4; //W

			// Saved after the panel style is set, so the restore at the end of the lesson branch
			// leaves the label at this height for later GUI calls.
			_oldTutHeightLabel = GUI.skin.label.fixedHeight;
			GUI.skin.label.alignment = TextAnchor.MiddleCenter;
			
			
			
			//Tutorial 1:
			if (curTutorialLesson == 1)
			{
				// The first call of a lesson sees objectsHidden false and only stages the scene:
				// hide and positioning clips, edit mode, sound 11. No panel is drawn on that call,
				// and lesson 1 sets no step flag here, so its step 1 panel shows only once that
				// flag is set elsewhere.
				if (!objectsHidden)
				{
					Globals.Obj01.animation.Play("Tut_Obj01_Hide");
					Globals.Obj03.animation.Play("Tut_Obj03_Hide");
					Globals.Obj04.animation.Stop();
					// Obj04's clips are all stopped and the hide clip is moved to layer -4 before
					// it plays, which places it below clips on layer 0 when Unity blends animation
					// layers.
					Globals.Obj04.animation["Tut_Obj04_Hide"].layer = -4;
					Globals.Obj04.animation.Play("Tut_Obj04_Hide");
					Globals.Obj05.animation.Play("Tut_Obj05_Hide"); //Energi
					Globals.Obj02.animation.Play("Tut_Obj02_Hide");
					Globals.Obj00.animation.Play("Tut_1_Obj00_Positioning");
					Globals.Obj06.animation.Play("Tut_1_Obj06_Positioning");
					
					// Edit mode is off for lesson 1, whereas the staging of lessons 2, 3 and 4
					// turns it on.
					Globals.isEditMode = false;
					objectsHidden = true;
					
					
					
					// Setting objectsHidden just above sends the following calls into the step
					// branches.
					SndMngM.PlaySound(11);

				}
				else if (tut_01_FinishStep1)
				{
					// The text box starts half a panel height right of myXLabel, and the
					// question-mark box, myHeight square, sits to its left with a 5 pixel gap; for
					// width 800 and height 100 the text box runs x 150 to 750 and the icon x 45 to
					// 145.
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);

					GUI.color = Color.yellow;
					// Only this step sets the button style's fixed height, to 38 * cfzoom; later
					// steps set the font size alone and keep whatever height the style already
					// has.
					GUI.skin.button.fixedHeight = 38 * cfzoom;
					// The OK button is centred on x = width - myXLabel and sits 20 * cfzoom below
					// the panel: at 800x600 with cfzoom 1 it is 90x38 at x 655, y 233.
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom /2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						SndMngM.PlaySound(13);
						// This handler sets no step flag itself; steps 2 and 3 of this lesson
						// likewise only flush and start clips.
						flushTutSteps();
						
						Globals.Obj00.animation.Play("Tut_1_Obj00_Positioning2");
						Globals.Obj06.animation.Play("Tut_1_Obj06_Positioning2");
						Globals.Obj02.animation.Play("Tut_1_Obj02_Positioning2");
					}
					GUI.color = Color.white;
					
					
					// Panel text size: 23 by default, 14 at a longer side of 480 or less, and 14
					// scaled by the longer side over 800 from 1024 up, so 1280 gives 22.4, cut to
					// 22, and 1920 gives 33.
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					// On small screens the text moves up 15 pixels for this label; myYLabel is a
					// local recomputed on each call, so the shift back after the label only keeps
					// the value straight for the rest of this call.
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess1_Step1);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep2)
				{
					// From step 2 on, only the OK button's font size is set; its height stays
					// whatever the style already holds.
					GUI.skin.button.fontSize = 27; //ok
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);

					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						SndMngM.PlaySound(13);
						flushTutSteps();
						
						Globals.Obj01.animation.Play("Tut_1_Obj01_Positioning2");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 10, myYLabel + 7, myWLabel - 20, myHeight - 14), sTutLess1_Step2);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep3)
				{
					GUI.skin.button.fontSize = 27; //ok
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						SndMngM.PlaySound(13);
						flushTutSteps();
						
						Globals.Obj02.animation.Play("Tut_1_Obj02_Positioning3");
						Globals.Obj03.animation.Play("Tut_1_Obj03_Positioning3");
						Globals.Obj01.animation.Play("Tut_1_Obj01_Positioning3");
						Globals.Obj00.animation.Play("Tut_1_Obj00_Positioning3");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 10, myYLabel + 7, myWLabel - 20, myHeight - 14), sTutLess1_Step3);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep4)
				{
					GUI.skin.button.fontSize = 27; //ok
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						SndMngM.PlaySound(13);
						flushTutSteps();
						
						// Setting step 5 here, after flushTutSteps, is what moves this lesson on;
						// the same click hides four objects and brings three others in.
						tut_01_FinishStep5 = true;
						Globals.Obj02.animation.Play("aniHIdeTut1");
						Globals.Obj03.animation.Play("aniHideTut1-R");
						Globals.Obj01.animation.Play("aniHideTut1-Brett");
						Globals.Obj00.animation.Play("aniHideTut1-Ball");
						Globals.Obj09.animation.Play("aniComeInTut1-Home");
						Globals.Obj10.animation.Play("aniComeInTut1-Level");
						Globals.Obj11.animation.Play("aniComeInTut1-Reload");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 10, myYLabel + 7, myWLabel - 20, myHeight - 14), sTutLess1_Step4);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep5)
				{
					GUI.skin.button.fontSize = 27; //ok
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						SndMngM.PlaySound(13);
						flushTutSteps();
						
						tut_01_FinishStep6 = true;
						Globals.Obj10.animation.Play("aniBlinkTut1");
						// Jumping to the end of a clip and giving it a negative speed plays it
						// backwards: Obj09's come-in runs in reverse at twice normal speed and
						// Obj11's at 2.3 times, while Obj10 starts blinking.
						Globals.Obj09.animation["aniComeInTut1-Home"].time = Globals.Obj09.animation["aniComeInTut1-Home"].length;
						Globals.Obj09.animation["aniComeInTut1-Home"].speed = -2.0f;
						Globals.Obj09.animation.Play("aniComeInTut1-Home");
						Globals.Obj11.animation["aniComeInTut1-Reload"].time = Globals.Obj11.animation["aniComeInTut1-Reload"].length;
						Globals.Obj11.animation["aniComeInTut1-Reload"].speed = -2.3f;
						Globals.Obj11.animation.Play("aniComeInTut1-Reload");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 10, myYLabel + 7, myWLabel - 20, myHeight - 14), sTutLess1_Step5);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep6)
				{
					GUI.skin.button.fontSize = 27; //ok
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						SndMngM.PlaySound(13);
						flushTutSteps();
						
						tut_01_FinishStep7 = true;
						// Obj10 is stopped first so its blink clip ends, then its come-in clip is
						// played backwards from its last frame at 1.3 times speed.
						Globals.Obj10.animation.Stop();
						Globals.Obj10.animation["aniComeInTut1-Level"].time = Globals.Obj10.animation["aniComeInTut1-Level"].length;
						Globals.Obj10.animation["aniComeInTut1-Level"].speed = -1.3f;
						Globals.Obj10.animation.Play("aniComeInTut1-Level");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 10, myYLabel + 7, myWLabel - 20, myHeight - 14), sTutLess1_Step6);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep7)
				{
					GUI.skin.button.fontSize = 27; //ok
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						// Lesson 1 ends here: the GUI is hidden, the lesson cleared and
						// CUR_TUT_INDEX set to 2 so the overview highlights lesson 2 next, and
						// then the tutorial scene is loaded again.
						enableShowGUI = false;
						SndMngM.PlaySound(13);
						curTutorialLesson = 0;
						PlayerPrefs.SetInt("CUR_TUT_INDEX", 2);
						// Spins until Application.CanStreamedLevelBeLoaded reports the scene as
						// available, then Application.LoadLevel replaces the current scene with
						// it.
						while(!Application.CanStreamedLevelBeLoaded("ROBOX_TUTORIAL"))
						{
						}
						Application.LoadLevel("ROBOX_TUTORIAL");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 10, myYLabel + 7, myWLabel - 20, myHeight - 14), sTutLess1_Step7);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
			}
			else
			
			
			//Tutoral 2
			if (curTutorialLesson == 2)
			{
				// Lesson 2 staging hides six objects, turns edit mode on, shows the Planex object
				// if the scene has one, and starts two clips on Obj01.
				if (!objectsHidden)
				{
					Globals.Obj03.animation.Play("Tut_Obj03_Hide");
					Globals.Obj04.animation.Stop();
					Globals.Obj04.animation["Tut_Obj04_Hide"].layer = -4;
					Globals.Obj04.animation.Play("Tut_Obj04_Hide");
					Globals.Obj05.animation.Play("Tut_Obj05_Hide"); //Energi
					Globals.Obj02.animation.Play("Tut_Obj02_Hide");
					Globals.Obj06.animation.Play("Tut_Obj06_Hide");
					
					Globals.isEditMode = true;
					
					Globals.Obj00.animation.Play("Tut_Obj00_Hide");
					
					
					GameObject oMp= GameObject.Find("Planex");
					if (oMp)
						oMp.renderer.enabled = true;
					
					// Animation.Play stops other clips on the same layer by default, so putting
					// the positioning clip on layer 1 and the blink clip on layer 2 lets both run
					// at once.
					Globals.Obj01.animation["ani_tut2Pos"].layer = 1;
					Globals.Obj01.animation.Play("ani_tut2Pos");
					Globals.Obj01.animation["aniBlinktut"].layer = 2;
					Globals.Obj01.animation.Play("aniBlinktut");
					
					
					
					
					//Animateicon: Snd play!
					objectsHidden = true;
					
					SndMngM.PlaySound(11);
				}
				else if (tut_01_FinishStep1)
				{
					// Edit mode is forced on at every call in steps 1 to 4 of this lesson.
					Globals.isEditMode = true;
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						// The click hides Planex, shows the first child of the mover, scaler and
						// rotator helpers, starts their animations and moves on to step 2.
						flushTutSteps();
					
						SndMngM.PlaySound(13);
						GameObject oMp = GameObject.Find("Planex");
						oMp.animation.Stop();
						if (oMp)
							oMp.renderer.enabled = false;
						
						
						Globals.ObjEditMover.transform.GetChild(0).renderer.enabled = true;
						Globals.ObjEditScalor.transform.GetChild(0).renderer.enabled = true;
						Globals.ObjEditRotator.transform.GetChild(0).renderer.enabled = true;
						
						Globals.ObjEditMover.animation.Play();
						Globals.ObjEditScalor.animation.Play();
						Globals.ObjEditRotator.animation.Play();
						
						tut_01_FinishStep2 = true;
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step1);
					if (curLongSide2 <= 480)
						myYLabel += 15;
					
					
					// Planex's default clip is played on every call while step 1 shows;
					// Animation.Play on a clip that is already playing leaves it running without
					// rewinding.
					GameObject oMp1= GameObject.Find("Planex");
					if (oMp1)
						oMp1.animation.Play();
				}
				else if (tut_01_FinishStep2)
				{
					Globals.isEditMode = true;
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						// Only the mover's helper stays visible going into step 3.
						Globals.ObjEditScalor.transform.GetChild(0).renderer.enabled = false;
						Globals.ObjEditRotator.transform.GetChild(0).renderer.enabled = false;
						
						tut_01_FinishStep3 = true;
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step2);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep3)
				{
					Globals.isEditMode = true;
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					// Until OK is clicked, the else branch replays Obj01's aniTut2_posNew clip on
					// every call; the click stops that clip, puts Obj01 at fixed coordinates and
					// starts the scaling demonstration.
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						Globals.ObjEditMover.transform.GetChild(0).renderer.enabled = false;
						Globals.ObjEditScalor.transform.GetChild(0).renderer.enabled = true;
						Globals.ObjEditRotator.transform.GetChild(0).renderer.enabled = false;
						
						// Transform position and rotation are handed out as struct copies, so each
						// block copies the value, changes one component and assigns it back.
						Globals.Obj01.animation.Stop("aniTut2_posNew");
						{ Vector3 udDummy = Globals.Obj01.transform.position; udDummy.x = -0.1186161f; Globals.Obj01.transform.position = udDummy; }
						{ Vector3 udDummy = Globals.Obj01.transform.position; udDummy.y = 2.587082f; Globals.Obj01.transform.position = udDummy; }
						{ Quaternion udDummy = Globals.Obj01.transform.rotation; udDummy.z = 0; Globals.Obj01.transform.rotation = udDummy; }

						// The scaler helper is detached from its parent before its move clip
						// plays, so its transform no longer follows the former parent.
						Globals.ObjEditScalor.transform.parent = null;
						
						Globals.ObjEditScalor.animation.Play("aniTut2ScalorMove");
						Globals.Obj01.animation.Play("aniTut2Scale");
						
						
						// The arrow object is optional: it is shown and animated only when
						// GameObject.Find returns it.
						GameObject go = GameObject.Find("Pfeil-Plane");
						if (go)
						{
							go.renderer.enabled = true;
							go.animation.Play("aniTut2_Pfeil");
						}
					}
					else
						Globals.Obj01.animation.Play("aniTut2_posNew");
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step3);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep4)
				{
					Globals.isEditMode = true;
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						Globals.ObjEditMover.transform.GetChild(0).renderer.enabled = false;
						Globals.ObjEditScalor.transform.GetChild(0).renderer.enabled = false;
						Globals.ObjEditRotator.transform.GetChild(0).renderer.enabled = true;
						
						// After the scaler clip stops, Obj01's x scale is set to 16.37135 before
						// the rotation clip starts.
						Globals.ObjEditScalor.animation.Stop("aniTut2ScalorMove");
						{ Vector3 udDummy = Globals.Obj01.transform.localScale; udDummy.x = 16.37135f; Globals.Obj01.transform.localScale = udDummy; }
						
						Globals.Obj01.animation.Play("aniTut2_Rotate");
						
						
						// The arrow is reused: its position and Euler angles are set one axis at a
						// time before it is shown again.
						GameObject go = GameObject.Find("Pfeil-Plane");
						if (go)
						{
							{ Vector3 udDummy = go.transform.position; udDummy.x = 11.08f; go.transform.position = udDummy; }
							{ Vector3 udDummy = go.transform.position; udDummy.y = 2.3078f; go.transform.position = udDummy; }

							{ Quaternion udDummy = go.transform.rotation; Vector3 udEuler = udDummy.eulerAngles; udEuler.x = -90; udDummy.eulerAngles = udEuler; go.transform.rotation = udDummy; }
							{ Quaternion udDummy = go.transform.rotation; Vector3 udEuler = udDummy.eulerAngles; udEuler.y = 1.52684f; udDummy.eulerAngles = udEuler; go.transform.rotation = udDummy; }
							{ Quaternion udDummy = go.transform.rotation; Vector3 udEuler = udDummy.eulerAngles; udEuler.z = -360; udDummy.eulerAngles = udEuler; go.transform.rotation = udDummy; }
							
							go.renderer.enabled = true;
							go.animation.Play("aniTut2_Pfeil");
						}
						GameObject oMp= GameObject.Find("Planex");
						oMp.animation.Stop();
						oMp.renderer.enabled = false;
						
						// Step 4 hands over to step 5 once Planex has been stopped and hidden.
						tut_01_FinishStep5 = true;
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					// For longer sides from 481 to 1024 the text size drops to 20, overriding the
					// size picked above; at exactly 1024 it also replaces the scaled 17 (14 * 1024
					// / 800 = 17.92, cut to 17).
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step4);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep5)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						Globals.Obj12.animation.Stop();
						{ Vector3 udDummy = Globals.Obj12.transform.position; udDummy.z = Globals.Obj12.transform.position.z + 10; Globals.Obj12.transform.position = udDummy; }
						// _ignoreA is set to true on this click, and nothing in this method clears
						// it.
						_ignoreA = true;

						GameObject go2 = GameObject.Find("Pfeil-Plane");
						if (go2)
						{
							go2.renderer.enabled = false;
							go2.animation.Stop("aniTut2_Pfeil");
						}

						Globals.Obj01.animation.Stop("aniTut2_Rotate");
						Globals.Obj14.renderer.enabled = false;
						
						Globals.ObjEditMover.transform.GetChild(0).renderer.enabled = false;
						Globals.ObjEditScalor.transform.GetChild(0).renderer.enabled = true;
						Globals.ObjEditRotator.transform.GetChild(0).renderer.enabled = false;
						
						{ Vector3 udDummy = Globals.Obj01.transform.position; udDummy.x = -0.1186161f; Globals.Obj01.transform.position = udDummy; }
						{ Vector3 udDummy = Globals.Obj01.transform.position; udDummy.y = 2.587082f; Globals.Obj01.transform.position = udDummy; }
						{ Quaternion udDummy = Globals.Obj01.transform.rotation; udDummy.z = 0; Globals.Obj01.transform.rotation = udDummy; }
						
						// Obj13's clone clip runs at 1.7 times speed, and the click then moves on
						// to step 6.
						Globals.Obj14.renderer.enabled = true;
						Globals.Obj13.animation["aniClone"].speed = 1.7f;
						Globals.Obj13.animation.Play("aniClone");
						
						tut_01_FinishStep6 = true;
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step5);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep6)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						// From here lesson 2 moves on through _yieldTutCurFinishDelay; in every
						// call in this method the second argument is the number of the step after
						// the current one, here 7.
						StartCoroutine(_yieldTutCurFinishDelay(0.5f, 7));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step6);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep7)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						
						Globals.Obj13.animation.Stop();
						Globals.Obj13.animation["aniCloneBreak"].speed = 1.7f;
						Globals.Obj13.animation.Play("aniCloneBreak");
						// _hidingA is set on this click while Obj13's break clip plays at 1.7
						// times speed.
						_hidingA = true;
						
						StartCoroutine(_yieldTutCurFinishDelay(1f, 8));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step7);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep8)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						Globals.Obj13.animation.Stop();
						
						{ Vector3 udDummy = Globals.Obj13.transform.position; udDummy.z = 30; Globals.Obj13.transform.position = udDummy; }
						Globals.Obj14.renderer.enabled = false;
						// The three helper renderer lines run after Globals.hideEditHelpers, so
						// whatever that call hides, the mover's first child ends up visible and
						// the other two hidden.
						Globals.hideEditHelpers();
						Globals.ObjEditMover.transform.GetChild(0).renderer.enabled = true;
						Globals.ObjEditScalor.transform.GetChild(0).renderer.enabled = false;
						Globals.ObjEditRotator.transform.GetChild(0).renderer.enabled = false;
						
						// The aniFingerClone component on Obj13 is fetched by name and told to
						// stop scaling before the board clips start.
						aniFingerClone _aniFClone = Globals.Obj13.GetComponent("aniFingerClone") as aniFingerClone;
						_aniFClone.OnStopScale();
						
						Globals.Obj01.animation.Play("aniDrehenBrett");
						Globals.Obj03.animation.Play("aniBalkenShow");
						Globals.Obj02.animation.Play("aniBrettLinksNeu");
						
						StartCoroutine(_yieldTutCurFinishDelay(1.5f, 9));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step8);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep9)
				{
					{ Vector3 udDummy = Globals.Obj01.transform.localScale; udDummy.x = 16.37135f; Globals.Obj01.transform.localScale = udDummy; }

					// The x scale write just above runs on every call while step 9 shows, and
					// again inside the click handler, setting Obj01's x scale to 16.37135 each
					// time.
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						Globals.Obj01.animation.Stop("aniDrehenBrett");

						{ Vector3 udDummy = Globals.Obj01.transform.localScale; udDummy.x = 16.37135f; Globals.Obj01.transform.localScale = udDummy; }


						// The LED objects are found by tag at click time; FindGameObjectWithTag
						// returns a single object for a tag.
						GameObject goLedR = GameObject.FindGameObjectWithTag("LED_ROT");
						goLedR.transform.renderer.enabled = true;
						Globals.Obj01.animation.Play("aniBrettNeu");
						
						StartCoroutine(_yieldTutCurFinishDelay(2.5f, 10));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step9);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep10)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						{ Quaternion udDummy = Globals.Obj01.transform.rotation; udDummy.z = 0; Globals.Obj01.transform.rotation = udDummy; }

						GameObject goLedR = GameObject.FindGameObjectWithTag("LED_ROT");
						goLedR.transform.renderer.enabled = false;
						
						Globals.Obj02.animation.Play("aniBalkenHide-L");
						Globals.Obj03.animation.Play("aniBalkenHide-R");
						// Stop without a clip name stops every clip on Obj01, including those
						// started in earlier steps.
						Globals.Obj01.animation.Stop();
						
						GameObject goLed = GameObject.FindGameObjectWithTag("LED_GRUEN");
						goLed.transform.renderer.enabled = true;
						goLed = GameObject.FindGameObjectWithTag("LED_AUS");
						// LED_ROT is hidden earlier in this same handler and shown again here, so
						// after the click all three LEDs are visible.
						goLed.transform.renderer.enabled = true;
						goLed = GameObject.FindGameObjectWithTag("LED_ROT");
						goLed.transform.renderer.enabled = true;
						
						StartCoroutine(_yieldTutCurFinishDelay(0.3f, 11));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step10);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep11)
				{
					{ Quaternion udDummy = Globals.Obj01.transform.rotation; udDummy.z = 0; Globals.Obj01.transform.rotation = udDummy; }

					// The rotation reset just above is applied on every call while step 11 shows,
					// as it is in steps 12 and 20.
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						
						GameObject goLed1 = GameObject.FindGameObjectWithTag("LED_GRUEN");
						// Each LED's blink clip is stopped by name and its renderer hidden before
						// the board clip and the beam clip start.
						goLed1.transform.animation.Stop("aniBlinkRotate");
						goLed1.transform.renderer.enabled = false;
						goLed1 = GameObject.FindGameObjectWithTag("LED_AUS");
						goLed1.transform.animation.Stop("aniBlinkScale");
						goLed1.transform.renderer.enabled = false;
						goLed1 = GameObject.FindGameObjectWithTag("LED_ROT");
						goLed1.transform.animation.Stop("aniBlinkMove");
						goLed1.transform.renderer.enabled = false;
						
						Globals.Obj01.animation.Play("aniBrettHoch");
						Globals.Obj03.animation.Play("aniBalkenShow2");
						
						StartCoroutine(_yieldTutCurFinishDelay(0.3f, 12));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step11);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep12)
				{
					{ Quaternion udDummy = Globals.Obj01.transform.rotation; udDummy.z = 0; Globals.Obj01.transform.rotation = udDummy; }

					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						GameObject goLedR = GameObject.FindGameObjectWithTag("LED_ROT");
						goLedR.transform.renderer.enabled = true;
						// Stopping every clip first means the break-through clip is not blended
						// with clips left running from earlier steps.
						Globals.Obj01.animation.Stop();
						Globals.Obj01.animation.Play("aniBrettDurchschlag");
						
						StartCoroutine(_yieldTutCurFinishDelay(0.5f, 13));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step12);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep13)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						Globals.Obj01.animation.Stop();
						{ Vector3 udDummy = Globals.Obj01.transform.position; udDummy.y = 7; Globals.Obj01.transform.position = udDummy; }
						{ Quaternion udDummy = Globals.Obj01.transform.rotation; udDummy.z = 0; Globals.Obj01.transform.rotation = udDummy; }
						// freezeRotation keeps rigidbody physics from rotating Obj01 while
						// aniBrettUmfahren moves it; steps 14 and 15 set it again on every call.
						Globals.Obj01.transform.rigidbody.freezeRotation = true;
						Globals.Obj01.animation.Play("aniBrettUmfahren");

						StartCoroutine(_yieldTutCurFinishDelay(0.3f, 14));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step13);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep14)
				{
					Globals.Obj01.transform.rigidbody.freezeRotation = true;
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						Globals.Obj03.animation.Play("aniBalkenHide-R");

						Globals.Obj01.animation.Stop("aniBrettUmfahren");
						{ Vector3 udDummy = Globals.Obj01.transform.position; udDummy.x = -0.1186f; Globals.Obj01.transform.position = udDummy; }
						{ Vector3 udDummy = Globals.Obj01.transform.position; udDummy.y = 7; Globals.Obj01.transform.position = udDummy; }
						
						GameObject goLedR = GameObject.FindGameObjectWithTag("LED_ROT");
						goLedR.transform.renderer.enabled = true;
						
						StartCoroutine(_yieldTutCurFinishDelay(1.3f, 15));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step14);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep15)
				{
					Globals.Obj01.transform.rigidbody.freezeRotation = true;
					// smothMoveToTutorialBrett is called on every call while step 15 shows, not
					// just once.
					smothMoveToTutorialBrett(Globals.Obj01);
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						GameObject goLed2 = GameObject.FindGameObjectWithTag("LED_ROT_EXT");
						goLed2.transform.renderer.enabled = true;
						goLed2.transform.animation.Play("aniBlinkPlusMinus");
						goLed2 = GameObject.FindGameObjectWithTag("LED_GRUEN_EXT");
						goLed2.transform.renderer.enabled = true;
						
						StartCoroutine(_yieldTutCurFinishDelay(0.7f, 16));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step15);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep16)
				{
					// Step 16 calls the Near variant on every call instead, and step 17 goes back
					// to the plain one.
					smothMoveToTutorialBrettNear(Globals.Obj01);
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						GameObject goLed2 = GameObject.FindGameObjectWithTag("LED_GRUEN_EXT");
						goLed2.transform.renderer.enabled = true;
						goLed2.transform.animation.Play("aniBlinkPlusMinus");
						goLed2 = GameObject.FindGameObjectWithTag("LED_ROT_EXT");
						goLed2.transform.animation.Stop("aniBlinkPlusMinus");
						
						StartCoroutine(_yieldTutCurFinishDelay(0.7f, 17));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step16);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep17)
				{
					smothMoveToTutorialBrett(Globals.Obj01);
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						GameObject goLed2 = GameObject.FindGameObjectWithTag("LED_GRUEN_EXT");
						goLed2.transform.renderer.enabled = true;
						// Both blink clips run at half speed; the red one is stopped before Play,
						// and Animation.Stop rewinds a clip, so it starts over from its first
						// frame.
						goLed2.transform.animation["aniBlinkPlusMinus"].speed = 0.5f;
						goLed2.transform.animation.Play("aniBlinkPlusMinus");
						goLed2 = GameObject.FindGameObjectWithTag("LED_ROT_EXT");
						goLed2.transform.renderer.enabled = true;
						goLed2.transform.animation["aniBlinkPlusMinus"].speed = 0.5f;
						goLed2.transform.animation.Stop("aniBlinkPlusMinus");
						goLed2.transform.animation.Play("aniBlinkPlusMinus");
						
						StartCoroutine(_yieldTutCurFinishDelay(0.7f, 18));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step17);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep18)
				{
					// Step 18 calls the Standart variant on every call while it shows.
					smothMoveToTutorialBrettStandart(Globals.Obj01);
					
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						GameObject goLedTmp = GameObject.FindGameObjectWithTag("LED_GRUEN_EXT");
						goLedTmp.transform.animation.Stop("aniBlinkPlusMinus");
						goLedTmp.animation["aniBlinkPlusMinus"].time = 0.1f;
						goLedTmp = GameObject.FindGameObjectWithTag("LED_ROT_EXT");
						goLedTmp.transform.animation.Stop("aniBlinkPlusMinus");
						goLedTmp.animation["aniBlinkPlusMinus"].time = 0.1f;
						
						goLedTmp = GameObject.FindGameObjectWithTag("LED_GRUEN");
						goLedTmp.transform.renderer.enabled = true;
						goLedTmp = GameObject.FindGameObjectWithTag("LED_ROT");
						goLedTmp.transform.renderer.enabled = false;
						
						// The turn clip is set to half speed before it plays, and step 19 follows
						// via the coroutine.
						Globals.Obj01.animation["aniBrettDrehen"].speed = 0.5f;
						Globals.Obj01.animation.Play("aniBrettDrehen");
						
						StartCoroutine(_yieldTutCurFinishDelay(1.5f, 19));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step18);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep19)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						GameObject oLedLrd = GameObject.FindGameObjectWithTag("LED_GRUEN_EXT");
						oLedLrd.animation["aniBlinkPlusMinus"].time = 0.1f;
						oLedLrd.animation.Stop("aniBlinkPlusMinus");
						oLedLrd = GameObject.FindGameObjectWithTag("LED_ROT_EXT");
						oLedLrd.animation["aniBlinkPlusMinus"].time = 0.1f;
						oLedLrd.animation.Stop("aniBlinkPlusMinus");

						Globals.Obj01.animation.Stop("aniBrettDrehen");
						// Obj13's abort clip starts once the turn clip has stopped, and Obj14 is
						// shown again on the same click.
						Globals.Obj13.animation.Play("aniCloneAbort");
						{ Quaternion udDummy = Globals.Obj01.transform.rotation; udDummy.z = 0; Globals.Obj01.transform.rotation = udDummy; }

						oLedLrd = GameObject.FindGameObjectWithTag("LED_ROT");
						oLedLrd.renderer.enabled = false;
						Globals.Obj14.renderer.enabled = true;

						StartCoroutine(_yieldTutCurFinishDelay(0.7f, 20));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step19);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep20)
				{
					{ Quaternion udDummy = Globals.Obj01.transform.rotation; udDummy.z = 0; Globals.Obj01.transform.rotation = udDummy; }

					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						Globals.Obj13.animation.Stop("aniCloneAbort");
						
						Globals.Obj13.renderer.enabled = false;
						Globals.Obj01.animation.Play("aniBrettFallen");
						
						// All four LEDs and Obj14 are hidden, leaving only the falling board clip
						// running before the final step.
						GameObject goLedHelpers = GameObject.FindGameObjectWithTag("LED_GRUEN");
						goLedHelpers.renderer.enabled = false;
						goLedHelpers = GameObject.FindGameObjectWithTag("LED_ROT");
						goLedHelpers.renderer.enabled = false;
						goLedHelpers = GameObject.FindGameObjectWithTag("LED_GRUEN_EXT");
						goLedHelpers.renderer.enabled = false;
						goLedHelpers = GameObject.FindGameObjectWithTag("LED_ROT_EXT");
						goLedHelpers.renderer.enabled = false;
						Globals.Obj14.renderer.enabled = false;
						
						StartCoroutine(_yieldTutCurFinishDelay(0.7f, 21));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					if (curLongSide2 <= 1024 && curLongSide2 > 480)
						GUI.skin.label.fontSize = 20;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step20);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep21)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						SndMngM.PlaySound(13);
						// Lesson 2 ends like lesson 1: the GUI is hidden, CUR_TUT_INDEX becomes 3
						// and the tutorial scene is loaded again.
						enableShowGUI = false;
						flushTutSteps();
						
						Globals.Obj01.animation.Stop("aniBrettFallen");
	
						curTutorialLesson = 0;
						PlayerPrefs.SetInt("CUR_TUT_INDEX", 3);
						while(!Application.CanStreamedLevelBeLoaded("ROBOX_TUTORIAL"))
						{
						}
						Application.LoadLevel("ROBOX_TUTORIAL");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess2_Step21);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
			}
			
			//Tutorial Stem:
			else
			 if (curTutorialLesson == 3)
			{
				// Lesson 3 staging hides the same objects as lesson 2 plus Obj01, turns edit mode
				// on and, unlike lessons 1 and 2, sets step 1 itself.
				if (!objectsHidden)
				{
					Globals.Obj01.animation.Play("Tut_Obj01_Hide");
					Globals.Obj03.animation.Play("Tut_Obj03_Hide");
					Globals.Obj04.animation["Tut_Obj04_Hide"].layer = -4;
					Globals.Obj04.animation.Play("Tut_Obj04_Hide");
					Globals.Obj05.animation.Play("Tut_Obj05_Hide"); //Energi
					Globals.Obj02.animation.Play("Tut_Obj02_Hide");
					Globals.Obj00.animation.Play("Tut_Obj00_Hide");
					Globals.Obj06.animation.Play("Tut_Obj06_Hide");
					
					Globals.isEditMode = true;
					
					objectsHidden = true;
					tut_01_FinishStep1 = true;
					// Obj08 and Obj07 start their pause and play clips as the scene for step 1.
					Globals.Obj08.animation.Play("aniTut3Pause");
					Globals.Obj07.animation.Play("aniTut3Play");
					
					SndMngM.PlaySound(11);
				}
				else if (tut_01_FinishStep1)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						
						tut_01_FinishStep2 = true;
						
						// Obj08 switches from its plain clip to the blinking one, and step 2 is
						// set in the same handler.
						Globals.Obj08.animation.Stop();
						Globals.Obj08.animation.Play("aniTut3PauseBlink");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess3_Step1);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep2)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						
						tut_01_FinishStep3 = true;
						Globals.Obj08.animation.Stop();
						// Obj08 is stopped and its blink clip's time set to 0.01, while Obj07
						// takes over blinking.
						Globals.Obj08.animation["aniTut3PauseBlink"].time = 0.01f;
						Globals.Obj07.animation.Play("aniTut3PlayBlink");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess3_Step2);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep3)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						
						tut_01_FinishStep4 = true;
						
						Globals.Obj07.animation.Stop();
						// The first children of Obj07 and Obj08 are hidden, the positioning clips
						// from lesson 1 are reused and edit mode is turned off for this step.
						Globals.Obj07.transform.GetChild(0).renderer.enabled = false;
						Globals.Obj08.transform.GetChild(0).renderer.enabled = false;
						Globals.Obj00.animation.Play("Tut_1_Obj00_Positioning");
						Globals.Obj06.animation.Play("Tut_1_Obj06_Positioning");
						
						Globals.isEditMode = false;
						
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess3_Step3);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep4)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						
						tut_01_FinishStep5 = true;
						
						Globals.Obj00.animation.Play("Tut_Obj00_Hide");
						Globals.Obj06.animation.Play("Tut_Obj06_Hide");
						
						// Obj08's first child is shown again and Obj08 placed at x = -1, while
						// Obj00 and Obj06 play their hide clips.
						Globals.Obj08.transform.GetChild(0).renderer.enabled = true; //Spheres
						{ Vector3 udDummy = Globals.Obj08.transform.position; udDummy.x = -1; Globals.Obj08.transform.position = udDummy; }
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess3_Step4);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep5)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						Globals.Obj08.transform.GetChild(0).renderer.enabled = false;
						// Step 6 of this lesson is reached only through the coroutine, after
						// Obj08's first child is hidden.
						StartCoroutine(_yieldTutCurFinishDelay(0.7f, 6));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess3_Step5);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep6)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						enableShowGUI = false;

						SndMngM.PlaySound(13);
						
						flushTutSteps();
						
						curTutorialLesson = 0;
						objectsHidden = false;
						
						// The objects named Play-Gelb and Pause-Gelb are hidden before the reload,
						// and CUR_TUT_INDEX becomes 4.
						GameObject oPlayPfeil = GameObject.Find("Play-Gelb");
						oPlayPfeil.renderer.enabled = false;
						oPlayPfeil = GameObject.Find("Pause-Gelb");
						oPlayPfeil.renderer.enabled = false;
						
						PlayerPrefs.SetInt("CUR_TUT_INDEX", 4);
						while(!Application.CanStreamedLevelBeLoaded("ROBOX_TUTORIAL"))
						{
						}
						Application.LoadLevel("ROBOX_TUTORIAL");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess3_Step6);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
			}
			
			//Tutorial Level 1:
			else
			 if (curTutorialLesson == 4)
			{
				if (!objectsHidden)
				{
					// Lesson 4 stages nothing visible: it only turns edit mode on, marks staging
					// done, sets step 1 and plays sound 11.
					Globals.isEditMode = true;
					
					objectsHidden = true;
					tut_01_FinishStep1 = true;
					
					SndMngM.PlaySound(11);
				}
				else if (tut_01_FinishStep1)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						
						// The main camera plays its lesson clip and the arrow, if present, starts
						// its round clip; this handler sets no step flag.
						Camera.main.animation.Play("Ani_Tut4");


						GameObject goPtxt = GameObject.Find("Pfeil-Plane");
						if (goPtxt)
						{
							goPtxt.renderer.enabled = true;
							goPtxt.animation.Play("aniTut4_PfeilRound");
						}
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess4_Step1);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep2)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						// Step 3 is set and the arrow hidden on the click.
						tut_01_FinishStep3 = true;
						
						GameObject goPTxt3 = GameObject.Find("Pfeil-Plane");
						if (goPTxt3)
						{
							goPTxt3.renderer.enabled = false;
							goPTxt3.animation.Stop("aniTut2_Pfeil");
						}
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess4_Step2);
					if (curLongSide2 <= 480)
						myYLabel += 15;
					
					// This block runs on every call while step 2 shows, after the panel: it stops
					// the round clip, resets the arrow's position and angles and plays
					// aniTut2_Pfeil.
					GameObject goPtxt4 = GameObject.Find("Pfeil-Plane");
					if (goPtxt4)
					{
						goPtxt4.animation.Stop("aniTut4_PfeilRound"); //Restaure
						{ Vector3 udDummy = goPtxt4.transform.position; udDummy.x = 0; goPtxt4.transform.position = udDummy; }
						{ Vector3 udDummy = goPtxt4.transform.position; udDummy.y = 2.3078f; goPtxt4.transform.position = udDummy; }
						
						{ Quaternion udDummy = goPtxt4.transform.rotation; Vector3 udEuler = udDummy.eulerAngles; udEuler.x = -90; udDummy.eulerAngles = udEuler; goPtxt4.transform.rotation = udDummy; }
						{ Quaternion udDummy = goPtxt4.transform.rotation; Vector3 udEuler = udDummy.eulerAngles; udEuler.y = 1.52684f; udDummy.eulerAngles = udEuler; goPtxt4.transform.rotation = udDummy; }
						{ Quaternion udDummy = goPtxt4.transform.rotation; Vector3 udEuler = udDummy.eulerAngles; udEuler.z = 0; udDummy.eulerAngles = udEuler; goPtxt4.transform.rotation = udDummy; }
						
						goPtxt4.animation.Play("aniTut2_Pfeil");
					}
				}
				else if (tut_01_FinishStep3)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						// Only the camera zoom clip starts here; no step flag is set.
						Camera.main.animation.Play("AniTut4_Zoom");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess4_Step3);
					if (curLongSide2 <= 480)
						myYLabel += 15;
				}
				else if (tut_01_FinishStep4)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						// Step 5 is set without any scene change; the finger demonstration below
						// runs on every call while step 4 shows.
						tut_01_FinishStep5 = true;

						SndMngM.PlaySound(13);
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess4_Step4);
					if (curLongSide2 <= 480)
						myYLabel += 15;

					// Both finger objects are optional: when found, each plays Ani_ObjEditable and
					// the plane found by the matching name is shown.
					GameObject oFing = GameObject.Find("ShowUser-L");
					if (oFing)
					{
						oFing.animation.Play("Ani_ObjEditable");
						GameObject.Find("Plane-L").renderer.enabled = true;
					}
					oFing = GameObject.Find("ShowUser-R");
					if (oFing)
					{
						oFing.animation.Play("Ani_ObjEditable");
						GameObject.Find("Plane-R").renderer.enabled = true;
					}
				}
				else if (tut_01_FinishStep5)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						tut_01_FinishStep6 = true;
						
						SndMngM.PlaySound(13);

						GameObject oFing = GameObject.Find("ShowUser-L");
						if (oFing)
						{
							// The side clips of both fingers are stopped and their planes hidden,
							// then both extension LEDs blink and the red LED is shown.
							oFing.animation.Stop("AniFingerL");
							GameObject.Find("Plane-L").renderer.enabled = false;
						}
						oFing = GameObject.Find("ShowUser-R");
						if (oFing)
						{
							oFing.animation.Stop("AniFingerR");
							GameObject.Find("Plane-R").renderer.enabled = false;
						}
						
						GameObject goLed2 = GameObject.FindGameObjectWithTag("LED_GRUEN_EXT");
						goLed2.transform.renderer.enabled = true;
						goLed2.transform.animation.Play("aniBlinkPlusMinus");
						goLed2 = GameObject.FindGameObjectWithTag("LED_ROT_EXT");
						goLed2.transform.renderer.enabled = true;
						goLed2.transform.animation.Play("aniBlinkPlusMinus");
						goLed2 = GameObject.FindGameObjectWithTag("LED_ROT");
						goLed2.transform.renderer.enabled = true;
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess4_Step5);
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					
					//Zoom On:
					if (!_oneTimeTut4Fingers)
					{
						// _oneTimeTut4Fingers makes this block run on the first call of step 5
						// only; step 10 clears it so a later run of the lesson repeats it. It
						// swaps both fingers to their side clips and reverses the camera zoom.
						_oneTimeTut4Fingers = true;
						
						GameObject go2F = GameObject.Find("ShowUser-L");
						if (go2F)
						{
							go2F.animation.Stop("Ani_ObjEditable");
							go2F.animation.Play("AniFingerL"); //Side: L
						}
						
						go2F = GameObject.Find("ShowUser-R");
						if (go2F)
						{
							go2F.animation.Stop("Ani_ObjEditable");
							go2F.animation.Play("AniFingerR"); //Side: R
						}
						
						// Speed -1 with the time set to the clip's length plays AniTut4_Zoom
						// backwards from its last frame, undoing the zoom started in step 3.
						Camera.main.animation["AniTut4_Zoom"].speed = -1;
						Camera.main.animation["AniTut4_Zoom"].time = Camera.main.animation["AniTut4_Zoom"].length;
						Camera.main.animation.Play("AniTut4_Zoom");

					}
				}
				else if (tut_01_FinishStep6)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						GameObject oLed2 = GameObject.FindGameObjectWithTag("LED_GRUEN_EXT");
						oLed2.transform.renderer.enabled = false;
						oLed2 = GameObject.FindGameObjectWithTag("LED_ROT_EXT");
						oLed2.transform.renderer.enabled = false;
						oLed2 = GameObject.FindGameObjectWithTag("LED_ROT");
						oLed2.transform.renderer.enabled = false;
						
						// The three LEDs are hidden before step 7 is requested through the
						// coroutine.
						StartCoroutine(_yieldTutCurFinishDelay(1.0f, 7));
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess4_Step6);
					if (curLongSide2 <= 480)
						myYLabel -= 15;
				}
				else if (tut_01_FinishStep7)
				{
					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						tut_01_FinishStep8 = true;
						
						SndMngM.PlaySound(13);

						// Two spiral objects are hidden, and the object tagged ForbittenCollision
						// is shown blinking at 2.3 times speed.
						GameObject oErrS1 = GameObject.FindGameObjectWithTag("ANI_SPIRALE");
						oErrS1.renderer.enabled = false;
						oErrS1 = GameObject.FindGameObjectWithTag("ANI_SPIRALE_MITTE");
						oErrS1.renderer.enabled = false;

						oErrS1 = GameObject.FindGameObjectWithTag("ForbittenCollision");
						oErrS1.renderer.enabled = true;
						oErrS1.animation["aniXBlink"].speed = 2.3f;
						oErrS1.animation.Play("aniXBlink");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess4_Step7);
					if (curLongSide2 <= 480)
						myYLabel -= 15;
				}
				else if (tut_01_FinishStep8)
				{
					// smothMoveToHome is called on every call in steps 8 and 9.
					smothMoveToHome();

					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						tut_01_FinishStep9 = true;
						SndMngM.PlaySound(13);

						// The blinking mark moves from the ForbittenCollision object to the
						// ErrorLight object, and Obj00 plays its jump-in clip at 1.3 times speed.
						GameObject oErrS2 = GameObject.FindGameObjectWithTag("ForbittenCollision");
						oErrS2.renderer.enabled = false;
						oErrS2.animation.Stop();
						oErrS2 = GameObject.FindGameObjectWithTag("ErrorLight");
						oErrS2.renderer.enabled = true;
						oErrS2.animation["aniXBlink"].speed = 2.3f;
						oErrS2.animation.Play("aniXBlink");
						
						Globals.Obj00.animation["aniBallJumpin"].speed = 1.3f;
						Globals.Obj00.animation.Play("aniBallJumpin");
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess4_Step8);
					if (curLongSide2 <= 480)
						myYLabel -= 15;
				}
				else if (tut_01_FinishStep9)
				{
					smothMoveToHome();

					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						flushTutSteps();
						
						SndMngM.PlaySound(13);

						GameObject oErrS3 = GameObject.FindGameObjectWithTag("ErrorLight");
						oErrS3.renderer.enabled = false;
						oErrS3.animation.Stop();
						
						// A staged sequence: six coroutines get the arguments 1, 5, 6, 9.5, 13.5
						// and 15.5, and step 10 is requested with 13, so if these are delays in
						// one unit, step 10 can appear before the last two run.
						StartCoroutine(_yield_ES_Hauptbeleuchtung(1.0f));
						StartCoroutine(_yield_ES_Spotlights(5.0f));
						StartCoroutine(_yield_ES_SpotlightWeiss(6.0f));
						// Obj00's clips are stopped and it is placed at z = 30.
						Globals.Obj00.animation.Stop();
						{ Vector3 udDummy = Globals.Obj00.transform.position; udDummy.z = 30; Globals.Obj00.transform.position = udDummy; }
						
						StartCoroutine(_yield_ES_Ball(9.5f));
						StartCoroutine(_yield_ES_BallGelbL(13.5f));
						StartCoroutine(_yield_ES_BallGelbR(15.5f));
						
						StartCoroutine(_yieldTutCurFinishDelay(13f, 10));
						// The main camera's AudioSource starts playing on the same click.
						Camera.main.audio.Play();
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess4_Step9);
					if (curLongSide2 <= 480)
						myYLabel -= 15;
				}
				else if (tut_01_FinishStep10)
				{
					// Step 10 calls smothMoveToTutorialBrett with goFocusCam_InTutorial on every
					// call.
					smothMoveToTutorialBrett(goFocusCam_InTutorial);

					GUI.Box(new Rect(myXLabel + myHeight / 2, myYLabel, myWLabel, myHeight), "");
					GUI.Box(new Rect(myXLabel - myHeight / 2 - 5, myYLabel, myHeight, myHeight), texFragezeichen);
					
					GUI.color = Color.yellow;
					if (GUI.Button(new Rect(Screen.width - myXLabel - (90 * cfzoom / 2), myYLabel + myHeight + 20 * cfzoom, 90 * cfzoom, 38 * cfzoom), sOK))
					{
						enableShowGUI = false;
						flushTutSteps();
						
						SndMngM.PlaySound(13);
						curTutorialLesson = 0;
						objectsHidden = false;
						
						// Ending lesson 4 writes KEY_LOAD_WITH_OPTIONS, sets CUR_TUT_INDEX to 5
						// and sets isShowingOptionMenue, then loads build index 0, the first scene
						// in the build settings, rather than the tutorial scene.
						PlayerPrefs.SetString("KEY_LOAD_WITH_OPTIONS", "ja");
						PlayerPrefs.SetInt("CUR_TUT_INDEX", 5);
						isShowingOptionMenue = true;
						
						while(!Application.CanStreamedLevelBeLoaded(0))
						{
						}
						Application.LoadLevel(0);
					}
					GUI.color = Color.white;
					
					GUI.skin.label.fontSize = 23;
					if (curLongSide2 <= 480)
						GUI.skin.label.fontSize = 14;
					else
					 if (curLongSide2 >= 1024)
						GUI.skin.label.fontSize = (int)(14f * curLongSide2 / 800.0f);
					else
						GUI.skin.label.fontSize = 23;
					
					if (curLongSide2 <= 480)
						myYLabel -= 15;
					GUI.Label(new Rect(myXLabel + myHeight / 2 + 5, myYLabel + 7, myWLabel - 10, myHeight - 10), sTutLess4_Step10);
					if (curLongSide2 <= 480)
						myYLabel += 15;
					
					// Cleared on every call while step 10 shows, so the one-time finger block runs
					// again the next time the lesson reaches step 5.
					_oneTimeTut4Fingers = false; // Reset
				}
			}
			
			
			// Puts the label height back to the value saved before the lesson branches ran.
			GUI.skin.label.fixedHeight = _oldTutHeightLabel;
		}
	}
}
