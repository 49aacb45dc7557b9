/*
 * Draws and animates an options screen with Unity's immediate-mode GUI. It has three value rows:
 * touch sensitivity, music volume and sound volume. Each row has a minus button, a plus button and
 * a bar, and each value is persisted in PlayerPrefs. ShowOptionMenue runs once per GUI pass and
 * advances every animation by Time.deltaTime. It first grows a box, slides the rows and side
 * panels into place and keeps state in fields between calls. Each pass it rebuilds the row
 * rectangles through initialRectsOptionButtons and then splits them into buttons and bars.
 * Pressing the sMenue button starts an exit sequence that slides everything off screen.
 */
using System;
using UnityEngine;

public partial class MenueMain : MonoBehaviour {
	/// <summary>
	/// Each value is read from PlayerPrefs at the start of its row, changed by a click if one
	/// happens, drawn, and written back in the same call. The stored prefs, not the fields, carry
	/// the values from one call to the next.
	/// </summary>
	public virtual void ShowOptionMenue () {
		// _panelSoundPlayed is also set when the sMenue button is pressed, so no new panel-sound
		// coroutine starts after that.
		if (!_panelSoundPlayed) StartCoroutine(_yieldSoundPanels());

		GUI.Box (reBox, string.Empty);
		GUI.Box (reBox2, string.Empty);
		//die rote Box
		float notVisibleFillment = 3 * (100 * Time.deltaTime);
		GUI.Box (new Rect (reBox2.xMin + 5, reBox2.yMin + 5, reBox2.width - 10, reBox.height / 5 * 1.33f), string.Empty);
		//die blaue Box
		bool blueBoxFilled = false;
		// The box reVV first widens by notVisibleFillment on both sides until its left edge
		// reaches 0. It then grows downward at about 3.14 times that rate until it reaches the
		// screen bottom. Only then is blueBoxFilled true, which is what lets the row captions
		// appear. At 60 fps, deltaTime is about 0.0167, so each side moves about 5 px per frame
		// and the bottom about 15.7 px.
		if (enableBlendeOptionMenue) {
			// The flag makes sound 3 play only once, on the first call with the fade enabled.
			if (!_blendeSoundPlayed) {
				_blendeSoundPlayed = true;
				GameObject go = GameObject.FindGameObjectWithTag ("SOUND_MANAGER2");
				if (go == null)
					print ("MenueMain(1489): kein Soundmanager gefunden");
				SoundManager sm = go.GetComponent ("SoundManager") as SoundManager;
				sm.PlaySound (3);
			}
			
			if (reVV.xMin > 0) {
				reVV.xMin -= notVisibleFillment;
				reVV.xMax += notVisibleFillment;
			} else if (reVV.yMax < Screen.height) {
				reVV.yMax += notVisibleFillment * 3.1415f;
			} else
				blueBoxFilled = true;
			
			GUI.Box (reVV, string.Empty);
		} else
			StartCoroutine(yieldBlende());
		//starte sequenz "intro_blende"

		bool buttonPressed = false;
		
		//anpassung der größe an displaygroesse...
		int max;
		// max is the longer screen side, so the size tiers below give the same result in portrait
		// and landscape.
		if (Screen.width > Screen.height) {
			max = Screen.width;
		} else {
			max = Screen.height;
		}

		// GUI.skin is shared by all GUI code, so these size changes stay in force until they are
		// set again. The sizes are 50 px high and 27 pt below 1024, 70/30 from 1024, and 100/50
		// from 1800.
		GUI.skin.button.fontSize = 27;
		// Saved here so the label height can be put back at the end of the method.
		_oldLabelHeight = GUI.skin.label.fixedHeight;
		GUI.skin.label.fontSize = 20;
		GUI.skin.label.fixedHeight = 30;
		GUI.skin.button.fixedHeight = 50;
		if (max >= 1024) {
			GUI.skin.button.fixedHeight = 70;
			GUI.skin.button.fontSize = 30;
		}
		if (max >= 1800) {
			GUI.skin.button.fixedHeight = 100;
			GUI.skin.button.fontSize = 50;
		}
		
		// This is the exit button. It switches on _seqenceEndOptionMenue, which stops the
		// slide-in, hides the row captions and "+"/"-" labels, and starts the slide-out below.
		if (GUI.Button (new Rect (reBox2.xMin + 50, reBox2.yMin + Screen.height / 5 * 0.5f, reBox2.width - 100, GUI.skin.button.fixedHeight), sMenue)) {
			//starte sequenz
			GameObject go = GameObject.FindGameObjectWithTag ("SOUND_MANAGER2");
			if (go == null)
				print ("MenueMain(1497): kein Soundmanager gefunden");
			SoundManager sm = go.GetComponent ("SoundManager") as SoundManager;
			sm.PlaySound (1);
			offDisp = 333;
			offDisp2 = 432.9f;
			_seqenceEndOptionMenue = true;
			_panelSoundPlayed = true;
			StartCoroutine(_yieldEndOptionMenue());
			buttonPressed = true;
			
		}
		// This smaller button height is set after the exit button has been drawn, so it does not
		// change that button's size.
		if (max <= 480)
			GUI.skin.button.fixedHeight = 20;
		else
			GUI.skin.button.fixedHeight = 35;
		if (max >= 1024)
			GUI.skin.label.fontSize = 20;
		if (max >= 1800)
			GUI.skin.label.fontSize = 30;
		

		// The rows slide up toward 0 in three speed bands, fastest above a quarter of the screen
		// height. For example, section A moves at 300 px/s while posY is at least height/4, at 150
		// px/s down to height/8, and at 20 px/s after that. The int cast drops the fraction of
		// each new position.
		if (!buttonPressed && !_seqenceEndOptionMenue) {
			//die hoch geht
			if (posY_SectionA >= Screen.height / 4)
				posY_SectionA = (int)(posY_SectionA - 300 * Time.deltaTime);
			else if (posY_SectionA >= Screen.height / 8)
				posY_SectionA = (int)(posY_SectionA - 150 * Time.deltaTime);
			else
				posY_SectionA = (int)(posY_SectionA - 20 * Time.deltaTime);
			// A large frame time can step below zero, so the position is clamped to 0.
			if (posY_SectionA < 0)
				posY_SectionA = 0;
			if (posY_SectionB >= Screen.height / 4)
				posY_SectionB = (int)(posY_SectionB - 250 * Time.deltaTime);
			else if (posY_SectionB >= Screen.height / 8)
				posY_SectionB = (int)(posY_SectionB - 85 * Time.deltaTime);
			else
				posY_SectionB = (int)(posY_SectionB - 20 * Time.deltaTime);
			if (posY_SectionB < 0)
				posY_SectionB = 0;
			if (posY_SectionC >= Screen.height / 4)
				posY_SectionC = (int)(posY_SectionC - 200 * Time.deltaTime);
			else if (posY_SectionC >= Screen.height / 8)
				posY_SectionC = (int)(posY_SectionC - 90 * Time.deltaTime);
			else
				posY_SectionC = (int)(posY_SectionC - 20 * Time.deltaTime);
			if (posY_SectionC < 0)
				posY_SectionC = 0;
			
			
			//panel wird nach links geschupst
			if (deltaCXOptionMenuePanels > 0)
				deltaCXOptionMenuePanels = (int)(deltaCXOptionMenuePanels - 300 * Time.deltaTime);
		} else if (_seqenceEndOptionMenue && deltaCXOptionMenuePanels < Screen.width) {
			//koordinaten werden von der seite abgefahren
			deltaCXOptionMenuePanels = (int)(deltaCXOptionMenuePanels + 200 * Time.deltaTime);
			
			// During the exit, all three rows move down at the same 500 px/s while the panels move
			// outward. This stops once deltaCXOptionMenuePanels reaches the screen width.
			posY_SectionA = (int)(posY_SectionA + 500 * Time.deltaTime);
			posY_SectionB = (int)(posY_SectionB + 500 * Time.deltaTime);
			posY_SectionC = (int)(posY_SectionC + 500 * Time.deltaTime);
		}

		// The rectangles are rebuilt from posY each call, so the edge splits and pixel shifts
		// applied below do not build up over frames.
		initialRectsOptionButtons();

		
		
		Texture2D texButton = null;
		//left buttons
		_reButtonMinusA.xMax = _reButtonMinusA.xMin + _reButtonMinusA.width / 2;
		_reButtonPlusA.xMin = _reButtonMinusA.xMax;
		_reButtonMinusA.xMax = _reButtonMinusA.xMin + _reButtonMinusA.width / 2;
		_reButtonPlusA.xMin = _reButtonPlusA.xMax - _reButtonPlusA.width / 2;
		_reButtonMinusB.xMax = _reButtonMinusB.xMin + _reButtonMinusB.width / 2;
		_reButtonPlusB.xMin = _reButtonMinusB.xMax;
		_reButtonMinusB.xMax = _reButtonMinusB.xMin + _reButtonMinusB.width / 2;
		_reButtonPlusB.xMin = _reButtonPlusB.xMax - _reButtonPlusB.width / 2;
		_reButtonMinusC.xMax = _reButtonMinusC.xMin + _reButtonMinusC.width / 2;
		_reButtonPlusC.xMin = _reButtonMinusC.xMax;
		_reButtonMinusC.xMax = _reButtonMinusC.xMin + _reButtonMinusC.width / 2;
		_reButtonPlusC.xMin = _reButtonPlusC.xMax - _reButtonPlusC.width / 2;

		// The bar fills the gap between the buttons with a 1 px margin, and the inlay is inset by
		// another 7 px. Continuing the example, the bar spans 201..399 and the inlay spans
		// 208..392.
		_reSliderA.xMin = _reButtonMinusA.xMax + 1;
		_reSliderA.xMax = _reButtonPlusA.xMin - 1;
		_reSliderInlayA = new Rect(_reSliderA);
		_reSliderInlayA.xMin += 7;
		_reSliderInlayA.xMax -= 7;
		_reSliderB.xMin = _reButtonMinusB.xMax + 1;
		_reSliderB.xMax = _reButtonPlusB.xMin - 1;
		_reSliderInlayB = new Rect(_reSliderB);
		_reSliderInlayB.xMin += 7;
		_reSliderInlayB.xMax -= 7;
		_reSliderC.xMin = _reButtonMinusC.xMax + 1;
		_reSliderC.xMax = _reButtonPlusC.xMin - 1;
		_reSliderInlayC = new Rect(_reSliderC);
		_reSliderInlayC.xMin += 7;
		_reSliderInlayC.xMax -= 7;
		//left panel
		rePanelLeft.xMin = 5 - deltaCXOptionMenuePanels;
		rePanelLeft.xMax = re.xMin - 10 - deltaCXOptionMenuePanels - 5;
		rePanelLeft.yMin = 1;
		rePanelLeft.yMax = Screen.height;
		//right panel
		rePanelRight.xMin = deltaCXOptionMenuePanels + re.xMax + 10;
		rePanelRight.xMax = deltaCXOptionMenuePanels + Screen.width - 5;
		rePanelRight.yMin = 1;
		rePanelRight.yMax = Screen.height;
		
		// A red button texture lasts timeForRedButtonPressed seconds of real time after the last
		// click, then all six flags clear together. If timeForRedButtonPressed is 0, the flags are
		// not cleared here.
		if (isButtonPressedGeneral && timeForRedButtonPressed != 0 && timeForRedButtonPressed < Time.realtimeSinceStartup - timeStampLastButtonPressed) {
			isButtonPressedAMinus = false;
			isButtonPressedAPlus = false;
			isButtonPressedBMinus = false;
			isButtonPressedBPlus = false;
			isButtonPressedCMinus = false;
			isButtonPressedCPlus = false;
			isButtonPressedGeneral = false;
			timeStampLastButtonPressed = 0;
		}

		GUI.DrawTexture (rePanelRight, texPanelRight);
		GUI.DrawTexture (rePanelLeft, texPanelLeft);


		// On screens of 1800 px or more, both shifts apply, so the captions move up 12 px in
		// total.
		if (max >= 1024) {
			_reLabelA.yMin -= 5;
			_reLabelA.yMax -= 5;
			_reLabelB.yMin -= 5;
			_reLabelB.yMax -= 5;
			_reLabelC.yMin -= 5;
			_reLabelC.yMax -= 5;
		}
		if (max >= 1800) {
			_reLabelA.yMin -= 7;
			_reLabelA.yMax -= 7;
			_reLabelB.yMin -= 7;
			_reLabelB.yMax -= 7;
			_reLabelC.yMin -= 7;
			_reLabelC.yMax -= 7;
		}

		// The sensitivity is stored as a string and parsed as a double, then cut to int.
		sliderVal = (int)Convert.ToDouble(PlayerPrefs.GetString("TOUCH_SENSIBILITY_NEW"));
		GUI.skin.label.fontStyle = FontStyle.Bold;
		// The raw value is shown inverted. A stored 30 is displayed as 70 %.
		_slider = (int)(100 - sliderVal);
		if (!_seqenceEndOptionMenue) {
			if (blueBoxFilled)
			GUI.Label (_reLabelA, sSensibilitaet + ": (" + _slider + " %)");
		}
		GUI.skin.label.fontStyle = FontStyle.Normal;
		if (isButtonPressedAMinus)
			texButton = texButtonRedLeft;
		else
			texButton = texButtonBlackLeft;
		// The minus button raises the raw value, which lowers the displayed percentage. The plus
		// button does the opposite. Both clamp the raw value to 0..100.
		if (GUIButtonTexture2D(_reButtonMinusA, texButton)) {
			GameObject go = GameObject.FindGameObjectWithTag ("SOUND_MANAGER2");
			if (go == null)
				print ("MenueMain(1701): kein Soundmanager gefunden");
			SoundManager sm = go.GetComponent ("SoundManager") as SoundManager;
			sm.PlaySound (4);
			sliderVal += 10;
			if (sliderVal > 100)
				sliderVal = 100;
			if (sliderVal < 0)
				sliderVal = 0;
			isButtonPressedAMinus = true;
			isButtonPressedGeneral = true;
			timeStampLastButtonPressed = Time.realtimeSinceStartup;
		}
		if (isButtonPressedAPlus)
			texButton = texButtonRedLeft;
		else
			texButton = texButtonBlackLeft;
		if (GUIButtonTexture2D(_reButtonPlusA, texButton)) {
			GameObject go = GameObject.FindGameObjectWithTag ("SOUND_MANAGER2");
			if (go == null)
				print ("MenueMain(1715): kein Soundmanager gefunden");
			SoundManager sm = go.GetComponent ("SoundManager") as SoundManager;
			sm.PlaySound (5);
			sliderVal -= 10;
			if (sliderVal > 100)
				sliderVal = 100;
			if (sliderVal < 0)
				sliderVal = 0;
			isButtonPressedAPlus = true;
			isButtonPressedGeneral = true;
			timeStampLastButtonPressed = Time.realtimeSinceStartup;
		}

		GUI.DrawTexture (_reSliderA, texSliderBackGround);
		// The inlay covers the raw share of the bar, anchored at the right. With an inlay width of
		// 184 and a raw value of 30, it covers the rightmost 55.2 px, leaving the left 70 %, which
		// matches the displayed value.
		_reSliderInlayA.xMin = _reSliderInlayA.xMax - _reSliderInlayA.width * sliderVal / 100;
		GUI.DrawTexture (_reSliderInlayA, texSliderInlay);
		if (buttonPressed)
			_oldSliderVal1 = (int)sliderVal;

		((Globals)Camera.main.GetComponent(typeof(Globals))).factorUserMove = sliderVal;


		
		// The raw, uninverted value is also what factorUserMove receives just above.
		PlayerPrefs.SetString ("TOUCH_SENSIBILITY_NEW", sliderVal.ToString ());
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		GUI.color = Color.white;
		GUI.skin.label.fontSize = 25;
		GUI.skin.label.alignment = TextAnchor.MiddleCenter;
		// The button rectangles are moved down only while the "+"/"-" labels are drawn, and are
		// moved back right after. The clickable areas above were already handled with the
		// unshifted rectangles.
		if (max >= 1024) {
			GUI.skin.label.fontSize = 30;
			_reButtonMinusA.yMin += 7;
			_reButtonMinusA.yMax += 7;
			_reButtonPlusA.yMin += 7;
			_reButtonPlusA.yMax += 7;
		}
		if (max >= 1800) {
			GUI.skin.label.fontSize = 50;
			_reButtonMinusA.yMin += 20;
			_reButtonMinusA.yMax += 20;
			_reButtonPlusA.yMin += 20;
			_reButtonPlusA.yMax += 20;
		}
		if (!_seqenceEndOptionMenue) {
			GUI.Label (_reButtonMinusA, "-");
			GUI.Label (_reButtonPlusA, "+");
		}
		GUI.skin.label.fontSize = 18;
		if (max >= 1024) {
			_reButtonMinusA.yMin -= 7;
			_reButtonMinusA.yMax -= 7;
			_reButtonPlusA.yMin -= 7;
			_reButtonPlusA.yMax -= 7;
		}
		if (max >= 1800) {
			_reButtonMinusA.yMin -= 20;
			_reButtonMinusA.yMax -= 20;
			_reButtonPlusA.yMin -= 20;
			_reButtonPlusA.yMax -= 20;
		}
		GUI.skin.label.fontSize = 20;
		
		
		GUI.skin.label.fontStyle = FontStyle.Bold;
		if (max >= 1024)
			GUI.skin.label.fontSize = 20;
		if (max >= 1800)
			GUI.skin.label.fontSize = 30;
		// Music volume is stored as an int percentage. In this row, minus lowers the value and
		// plus raises it.
		sliderVal = PlayerPrefs.GetInt ("MUSIC_SENSIBILITY");
		if (!_seqenceEndOptionMenue) {
			if (blueBoxFilled)
			GUI.Label (_reLabelB, sMusicVol + ": (" + sliderVal + " %)");
		}
		GUI.skin.label.fontStyle = FontStyle.Normal;
		if (isButtonPressedBMinus)
			texButton = texButtonRedLeft;
		else
			texButton = texButtonBlackLeft;
		if (GUIButtonTexture2D(_reButtonMinusB, texButton)) {
			GameObject go = GameObject.FindGameObjectWithTag ("SOUND_MANAGER2");
			if (go == null)
				print ("MenueMain(1715): kein Soundmanager gefunden");
			SoundManager sm = go.GetComponent ("SoundManager") as SoundManager;
			sm.PlaySound (4);
			sliderVal -= 10;
			if (sliderVal > 100)
				sliderVal = 100;
			if (sliderVal < 0)
				sliderVal = 0;
			// The AudioSource on this object is set only when a button is clicked. For example,
			// volumeBackgroundBasic 0.25 at 50 % gives a volume of 0.25, twice the basic value
			// times the fraction.
			audio.volume = volumeBackgroundBasic * 2 * sliderVal / 100;
			isButtonPressedBMinus = true;
			isButtonPressedGeneral = true;
			timeStampLastButtonPressed = Time.realtimeSinceStartup;
		}
		if (isButtonPressedBPlus)
			texButton = texButtonRedLeft;
		else
			texButton = texButtonBlackLeft;
		if (GUIButtonTexture2D(_reButtonPlusB, texButton)) {
			GameObject go = GameObject.FindGameObjectWithTag ("SOUND_MANAGER2");
			if (go == null)
				print ("MenueMain(1715): kein Soundmanager gefunden");
			SoundManager sm = go.GetComponent ("SoundManager") as SoundManager;
			sm.PlaySound (5);
			sliderVal += 10;
			if (sliderVal > 100)
				sliderVal = 100;
			if (sliderVal < 0)
				sliderVal = 0;
			audio.volume = volumeBackgroundBasic * 2 * sliderVal / 100;
			isButtonPressedBPlus = true;
			isButtonPressedGeneral = true;
			timeStampLastButtonPressed = Time.realtimeSinceStartup;
		}
		GUI.DrawTexture (_reSliderB, texSliderBackGround);
		// Here the inlay covers the part above the value. At 40 % of a 184 px inlay, the rightmost
		// 110.4 px are covered.
		_reSliderInlayB.xMin = _reSliderInlayB.xMax - (_reSliderInlayB.width - _reSliderInlayB.width * sliderVal / 100);
		GUI.DrawTexture (_reSliderInlayB, texSliderInlay);
		if (buttonPressed)
			_oldSliderVal2 = (int)sliderVal;
		
		PlayerPrefs.SetInt ("MUSIC_SENSIBILITY", (int)sliderVal);
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		GUI.skin.label.fontSize = 25;
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		if (max >= 1024) {
			GUI.skin.label.fontSize = 30;
			_reButtonMinusB.yMin += 7;
			_reButtonMinusB.yMax += 7;
			_reButtonPlusB.yMin += 7;
			_reButtonPlusB.yMax += 7;
		}
		if (max >= 1800) {
			GUI.skin.label.fontSize = 50;
			_reButtonMinusB.yMin += 10;
			_reButtonMinusB.yMax += 10;
			_reButtonPlusB.yMin += 10;
			_reButtonPlusB.yMax += 10;
		}
		if (!_seqenceEndOptionMenue) {
			GUI.Label (_reButtonMinusB, "-");
			GUI.Label (_reButtonPlusB, "+");
		}
		GUI.skin.label.fontSize = 18;
		if (max >= 1024) {
			_reButtonMinusB.yMin -= 7;
			_reButtonMinusB.yMax -= 7;
			_reButtonPlusB.yMin -= 7;
			_reButtonPlusB.yMax -= 7;
		}
		if (max >= 1800) {
			_reButtonMinusB.yMin -= 10;
			_reButtonMinusB.yMax -= 10;
			_reButtonPlusB.yMin -= 10;
			_reButtonPlusB.yMax -= 10;
		}
		GUI.skin.label.fontSize = 20;
		
		if (max >= 1024)
			GUI.skin.label.fontSize = 20;
		if (max >= 1800)
			GUI.skin.label.fontSize = 30;
		// Sound volume is stored as an int percentage, read before the row is drawn.
		sliderVal = PlayerPrefs.GetInt ("SOUND_SENSIBILITY");
		GUI.skin.label.fontStyle = FontStyle.Bold;
		if (!_seqenceEndOptionMenue) {
			if (blueBoxFilled)
			GUI.Label (_reLabelC, sSoundVol + ": (" + sliderVal + " %)");
		}
		GUI.skin.label.fontStyle = FontStyle.Normal;
		if (isButtonPressedCMinus)
			texButton = texButtonRedLeft;
		else
			texButton = texButtonBlackLeft;
		if (GUIButtonTexture2D(_reButtonMinusC, texButton)) {
			GameObject go = GameObject.FindGameObjectWithTag ("SOUND_MANAGER2");
			if (go == null)
				print ("MenueMain(1715): kein Soundmanager gefunden");
			SoundManager sm = go.GetComponent ("SoundManager") as SoundManager;
			sliderVal -= 10;
			if (sliderVal > 100)
				sliderVal = 100;
			if (sliderVal < 0)
				sliderVal = 0;
			// The new volume is passed to the sound manager before the click sound is requested.
			sm.UpdateVolume (sliderVal);
			sm.PlaySound (4);
			// The object tagged "XXX" is optional. If it exists, its xxx component receives the
			// same volume value. If not, this step is skipped.
			go = GameObject.FindGameObjectWithTag ("XXX");
			if (go) {
				xxx scriptXXX = go.GetComponent ("xxx") as xxx;
				scriptXXX.UpdateVolume (sliderVal);
			}

			isButtonPressedCMinus = true;
			isButtonPressedGeneral = true;
			timeStampLastButtonPressed = Time.realtimeSinceStartup;
		}
		if (isButtonPressedCPlus)
			texButton = texButtonRedLeft;
		else
			texButton = texButtonBlackLeft;
		if (GUIButtonTexture2D(_reButtonPlusC, texButton)) {
			GameObject go = GameObject.FindGameObjectWithTag ("SOUND_MANAGER2");
			if (go == null)
				print ("MenueMain(1715): kein Soundmanager gefunden");
			SoundManager sm = go.GetComponent ("SoundManager") as SoundManager;
			sliderVal += 10;
			if (sliderVal > 100)
				sliderVal = 100;
			if (sliderVal < 0)
				sliderVal = 0;
			sm.UpdateVolume (sliderVal);
			sm.PlaySound (5);
			go = GameObject.FindGameObjectWithTag ("XXX");
			if (go) {
				xxx scriptXXX = go.GetComponent ("xxx") as xxx;
				scriptXXX.UpdateVolume (sliderVal);
			}
			isButtonPressedCPlus = true;
			isButtonPressedGeneral = true;
			timeStampLastButtonPressed = Time.realtimeSinceStartup;
		}
		GUI.DrawTexture (_reSliderC, texSliderBackGround);
		_reSliderInlayC.xMin = _reSliderInlayC.xMax - (_reSliderInlayC.width - _reSliderInlayC.width * sliderVal / 100);
		GUI.DrawTexture (_reSliderInlayC, texSliderInlay);
		if (buttonPressed)
			_oldSliderVal3 = (int)sliderVal;
		
		PlayerPrefs.SetInt ("SOUND_SENSIBILITY", (int)sliderVal);
		GUI.skin.label.alignment = TextAnchor.UpperCenter;
		GUI.color = Color.white;
		// This restores the label height saved at the start, so other GUI code gets the skin's
		// previous label height back.
		GUI.skin.label.fixedHeight = _oldLabelHeight;
		GUI.skin.label.fontSize = 20;
		if (max >= 1024) {
			GUI.skin.label.fontSize = 30;
			_reButtonMinusC.yMin += 7;
			_reButtonMinusC.yMax += 7;
			_reButtonPlusC.yMin += 7;
			_reButtonPlusC.yMax += 7;
		}
		if (max >= 1800) {
			GUI.skin.label.fontSize = 50;
			_reButtonMinusC.yMin += 10;
			_reButtonMinusC.yMax += 10;
			_reButtonPlusC.yMin += 10;
			_reButtonPlusC.yMax += 10;
		}
		if (!_seqenceEndOptionMenue) {
			GUI.Label (_reButtonMinusC, "-");
			GUI.Label (_reButtonPlusC, "+");
		}
		if (max >= 1024) {
			_reButtonMinusC.yMin -= 7;
			_reButtonMinusC.yMax -= 7;
			_reButtonPlusC.yMin -= 7;
			_reButtonPlusC.yMax -= 7;
		}
		if (max >= 1800) {
			_reButtonMinusC.yMin -= 10;
			_reButtonMinusC.yMax -= 10;
			_reButtonPlusC.yMin -= 10;
			_reButtonPlusC.yMax -= 10;
		}
	}

	/// <summary>
	/// Recomputes the static layout from the current screen size and the posY fields.
	/// ShowOptionMenue calls it every pass before splitting the row rectangles.
	/// </summary>
	public static void initialRectsOptionButtons() {
		if (Screen.width >= Screen.height)
			screenLongSide = Screen.width;
		else
			screenLongSide = Screen.height;
		// fact scales row and caption heights. A long side of 1600 gives 2 × 1.3 = 2.6. Below
		// 1024, fact is not assigned here and keeps its earlier value.
		if (screenLongSide >= 1024) {
			fact = screenLongSide / 800;
			fact *= 1.3f;
		}
		// From 1800 the 1.3 bonus is dropped. A long side of 2400 gives 3.
		if (screenLongSide >= 1800)
			fact = screenLongSide / 800;
		// re is the middle half of the screen width, starting 70 px down. reBox2 is the same
		// column widened by 13 px on each side.
		re = new Rect (Screen.width / 2 - Screen.width / 2 / 2, 70, Screen.width / 2, Screen.height);
		reBox = new Rect (3, 3, Screen.width - 6, Screen.height - 6);
		reBox2 = new Rect (Screen.width / 2 - Screen.width / 2 / 2 - 13, 0, Screen.width / 2 + 26, Screen.height);
		
		// Rows sit at 2/5, 3/5 and 4/5 of the screen height plus each section's offset.
		// Screen.height is an int, so height/5 is truncated first: 1080 gives 216 × 2 = 432 for
		// row A.
		_reScrollA = new Rect (reBox2.xMin + 10, posY_SectionA + Screen.height / 5 * 2, reBox2.width - 20, heightBut * fact);
		_reScrollB = new Rect (reBox2.xMin + 10, posY_SectionB + Screen.height / 5 * 3, reBox2.width - 20, heightBut * fact);
		_reScrollC = new Rect (reBox2.xMin + 10, posY_SectionC + Screen.height / 5 * 4, reBox2.width - 20, heightBut * fact);
		// Each caption is placed 35.25 px above its row.
		_reLabelA = new Rect (re.xMin, posY_SectionA + Screen.height / 5 * 2 - 35.25f, re.width, heigthLab * fact);
		_reLabelB = new Rect (re.xMin, posY_SectionB + Screen.height / 5 * 3 - 35.25f, re.width, heigthLab * fact);
		_reLabelC = new Rect (re.xMin, posY_SectionC + Screen.height / 5 * 4 - 35.25f, re.width, heigthLab * fact);
		
		// Buttons and bars start as full copies of their row. ShowOptionMenue then narrows them.
		_reButtonMinusA = new Rect (_reScrollA);
		_reButtonPlusA = new Rect (_reButtonMinusA);
		_reButtonMinusB = new Rect (_reScrollB);
		_reButtonPlusB = new Rect (_reButtonMinusB);
		_reButtonMinusC = new Rect (_reScrollC);
		_reButtonPlusC = new Rect (_reButtonMinusC);
		_reSliderA = new Rect (_reScrollA);
		_reSliderB = new Rect (_reScrollB);
		_reSliderC = new Rect (_reScrollC);
	}
	
	/// <summary>
	/// Draws the texture and then a button with no text over the same rectangle. The return value
	/// is that button's click result.
	/// </summary>
	public virtual bool GUIButtonTexture2D (Rect re, Texture2D tex) {
		GUI.DrawTexture (re, tex);
		return GUI.Button (re, string.Empty, string.Empty);
	}
}
