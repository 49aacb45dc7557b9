/*
 * Draws the immediate-mode GUI for the menu and level scenes, branching on curLevelID: -1 shows
 * the level selection, -2 the tutorial, 0 the start menu with a sliding row of language flags and
 * a credits button, and 1 or more the in-level toolbar for edit and run mode. Edit and run mode
 * are switched by the static SetStop and SetStart. The smothMove helpers ease the main camera
 * toward a point in an object's local space. They share the targetPosition, velocity and
 * smoothTime fields, so each call advances the same damped motion by one step. The coroutines run
 * delayed steps such as closing the option menu.
 */
using UnityEngine;
using System.Collections;


public partial class MenueMain : MonoBehaviour
{
	/// <summary>
	/// Unity calls OnGUI once per GUI event, which can mean several calls per frame, so the slide
	/// offsets, _yOff and the camera easing below advance once per call rather than once per frame.
	/// </summary>
	public virtual void OnGUI()
	{
		// Inside a level an open show room hides this GUI entirely; in any other case the flag is
		// cleared on every call.
		if( Globals.isShowRoomShowing && curLevelID>=1)return;
		Globals.isShowRoomShowing = false;
		
		// Level id -4 draws nothing at all.
		if(curLevelID==-4)return;
		
		
		if(myGUISkin!=null) GUI.skin=myGUISkin;
		
		
		if( curLevelID==-1 )// Level- Auswahl Szene
		{
			ShowLevelView();
			ShowLevelViewGOButtons();
		}
		else if( curLevelID == -2 )
		{
			ShowLevelTutorial();

		}
		else if( curLevelID==0 && isBlendOut==false )
		{
			// The label font size is saved here and restored once the start menu has been drawn.
			float curFontSize = GUI.skin.label.fontSize;
			GUI.skin.label.fixedHeight = 0;

			Globals.isEditMode = false;
			
			
			// Opening the option menu always closes the flag row.
			if( isShowingOptionMenue )
				showFlaggen = false;
			
			if( isShowingOptionMenue == false )
			{
				int cxSlider = 128;
				int cySlider = 128;
				int curW;
				
				curW = 0;
				
				// curW is the longer screen side, so icon sizes do not depend on orientation.
				if( Screen.width >= Screen.height )
					curW = Screen.width;
				else
					curW = Screen.height;
				
				// Each offset pushes its icons below their resting place and shrinks at 130 pixels
				// per second until it is clamped at 0; a value of 128 takes about one second to
				// settle.
				if(offDisp>0)offDisp-=Time.deltaTime*130;
				if(offDisp<0)offDisp=0;

				if(offDisp2>0)offDisp2-=Time.deltaTime*130;
				if(offDisp2<0)offDisp2=0;

				if(offDisp3>0)offDisp3-=Time.deltaTime*130;
				if(offDisp3<0)offDisp3=0;
				
			
				
				
				// Icons are a thirteenth of the longer side: 1920 gives 147 pixels, while 480
				// gives 36, which the small-screen branch scales up to 46.
				cxSlider=curW /13;
				cySlider=curW /13;
				
				
				if( curW <= 480 )
				{
					cxSlider = (int)( cxSlider * 1.3f);
					cySlider = (int)( cySlider * 1.3f);
				}
				
				
				
				//-----------Szene Options----------------
				
				GameObject soGO;
				
				soGO = GameObject.FindGameObjectWithTag ("SOUND_MANAGER2");
				if (soGO == null)
					print ("MenueMain(863): kein Soundmanager gefunden");
				
				var soundManager = soGO.GetComponent ("SoundManager") as SoundManager;
				
				// The DE icon sits at 3/13 of the screen width, using integer math, and rests on
				// the bottom edge plus offDisp; with a width of 1300 its x is 300.
				reLangIcon_DE = new Rect( Screen.width * 3 / 13, Screen.height - cySlider + offDisp, cxSlider, cySlider );
				
				// Very large screens move the row 13 pixels further down.
				if( curW>= 1800 )
				{
					reLangIcon_DE.yMin+=13;
					reLangIcon_DE.yMax+=13;
				}
				
				
				// Rect is a struct, so each assignment copies it; every icon is its predecessor
				// shifted one icon width right, giving seven icons in a row from DE to KO.
				reLangIcon_RU = reLangIcon_DE;
				reLangIcon_RU.xMin+=cxSlider ;
				reLangIcon_RU.xMax+=cxSlider ;
				
				reLangIcon_EN = reLangIcon_RU;
				reLangIcon_EN.xMin+=cxSlider ;
				reLangIcon_EN.xMax+=cxSlider ;

				reLangIcon_SP = reLangIcon_EN;
				reLangIcon_SP.xMin+=cxSlider ;
				reLangIcon_SP.xMax+=cxSlider ;

				reLangIcon_FR = reLangIcon_SP;
				reLangIcon_FR.xMin+=cxSlider ;
				reLangIcon_FR.xMax+=cxSlider ;

				reLangIcon_IT = reLangIcon_FR;
				reLangIcon_IT.xMin+=cxSlider ;
				reLangIcon_IT.xMax+=cxSlider ;
				
				reLangIcon_KO = reLangIcon_IT;
				reLangIcon_KO.xMin+=cxSlider ;
				reLangIcon_KO.xMax+=cxSlider ;

			
				// The credits button sits two icon widths left of DE on small screens, for example
				// 110 - 92 = 18 on a 480-wide screen, and otherwise two widths right of KO.
				if( curW <= 480 )
				{
					reFlaggeCredits = reLangIcon_DE;
					reFlaggeCredits.xMin -= cxSlider * 2;
					reFlaggeCredits.xMax -= cxSlider * 2;
				
				}
				else
				{
					reFlaggeCredits = reLangIcon_KO;
					reFlaggeCredits.xMin += cxSlider * 2;
					reFlaggeCredits.xMax += cxSlider * 2;
				}

			
				// The credits rect inherited offDisp from DE; adding offDisp2 - offDisp swaps that
				// for offDisp2, so the credits button slides on its own timer.
				reFlaggeCredits.yMax += (offDisp2-offDisp);
				reFlaggeCredits.yMin += (offDisp2-offDisp);

				
				// The language button has DE's size and sits 1 pixel left of the credits button,
				// or 1 pixel right of it on small screens.
				reLangButton = new Rect(reLangIcon_DE);
				reLangButton.xMax = reFlaggeCredits.xMin - 1 ;
				reLangButton.xMin = reLangButton.xMax - reLangIcon_DE.width;

				if( curW<= 480 )
				{
					reLangButton = new Rect(reLangIcon_DE);
					reLangButton.xMin = reFlaggeCredits.xMax + 1 ;
					reLangButton.xMax = reLangButton.xMin + reLangIcon_DE.width;
				}				
				
				//-----------Flaggen----nariert--------------
				if( showFlaggen == false && GUI.Button( new Rect(reFlaggeCredits), texFlaggeCredits , emptyGUIStyle ) ) 
				{
					soundManager.PlaySound ( 6);
					Camera.main.audio.volume = 0;
					
					var fade = Camera.main.GetComponent("Fade") as Fade;
                    fade.fadeOut();
					
					StartCoroutine(_yieldCredits());
				}
				
				// Opening the flag row sets offDisp to one button height, so the flags start one
				// icon below their place and slide up.
				if(GUI.Button( new Rect(reLangButton), texLangCurrent, emptyGUIStyle ) ) 
				{
					soundManager.PlaySound ( 6);
					offDisp = reLangButton.height;
					showFlaggen = true;
				}
				
				if(showFlaggen ==true)
				{

					// Each flag sets curLanguage, then calls SetLanguage and LoadLanguageStrings
					// in that order, closes the row, and sets offDisp2 to 128 so the credits
					// button slides back in from 128 pixels below.
					if( GUI.Button( new Rect(reLangIcon_DE), texFlagge_DE, emptyGUIStyle ) ) 
					{
						soundManager.PlaySound ( 7);
						curLanguage = (int)Language.DE;
						SetLanguage( curLanguage );
						LoadLanguageStrings( curLanguage );
						showFlaggen = false;
						
						offDisp2 = 128;
					}
					
					
					if( GUI.Button( new Rect(reLangIcon_RU), texFlagge_RU, emptyGUIStyle ) ) 
					{
						soundManager.PlaySound ( 7);
						curLanguage = (int)Language.RU;
						SetLanguage( curLanguage );
						LoadLanguageStrings( curLanguage );
						showFlaggen = false;
						
						offDisp2 = 128;
					}
					
					if( GUI.Button( new Rect(reLangIcon_EN), texFlagge_EN, emptyGUIStyle ) ) 
					{
						soundManager.PlaySound ( 7);
						curLanguage = (int)Language.EN;
						SetLanguage( curLanguage );
						LoadLanguageStrings( curLanguage );
						showFlaggen = false;
						
						offDisp2 = 128;
					}
					if( GUI.Button( new Rect(reLangIcon_SP), texFlagge_SP, emptyGUIStyle ) ) 
					{
						soundManager.PlaySound ( 7);
						curLanguage = (int)Language.SP;
						SetLanguage( curLanguage );
						LoadLanguageStrings( curLanguage );
						showFlaggen = false;
						
						offDisp2 = 128;
					}
					
					if( GUI.Button( new Rect(reLangIcon_FR), texFlagge_FR, emptyGUIStyle ) ) 
					{
						soundManager.PlaySound ( 7);
						curLanguage = (int)Language.FR;
						SetLanguage( curLanguage );
						LoadLanguageStrings( curLanguage );
						showFlaggen = false;
						
						offDisp2 = 128;
					}
					
					// The IT flag only plays sound 11 with extra arguments; it leaves the language
					// and the open row unchanged.
					if( GUI.Button( new Rect(reLangIcon_IT), texFlagge_IT, emptyGUIStyle ) ) 
					{
						soundManager.PlaySound ( 11 , true , 1.3f);
					}
					
					if( GUI.Button( new Rect(reLangIcon_KO), texFlagge_KO, emptyGUIStyle ) ) 
					{
						soundManager.PlaySound ( 7);
						curLanguage = (int)Language.KO;
						SetLanguage( curLanguage );
						LoadLanguageStrings( curLanguage );
						showFlaggen = false;
						
						offDisp2 = 128;
					}
				

				}
				
				
				
				
			}
			
			// Without the option menu, the horizontal margins are recomputed: xM_R is the screen
			// width minus cxArea minus 130, and xDiff is the span from xM_L.
			if( isShowingOptionMenue )
				ShowOptionMenue();
			else
			{
				
				xM_L = 0;
				xM_R = (int)(Screen.width - cxArea - 130);
				xDiff = xM_R - xM_L;
				
				GUI.skin.label.fontSize = 13;
				GUI.contentColor = Color.grey;
				GUI.contentColor = Color.white;

				GUI.skin.label.fontSize = (int) curFontSize;
				
			         
		        


				GUI.skin.button.fontSize = 27;

			}
				
		
			// FirstLoaded clears firstLoaded itself, so this runs only once until the flag is set
			// again.
			if( firstLoaded == true )
			{
				FirstLoaded();
			}

		}

		else if( curLevelID >= 1 )
		{
		
			// With enableShowGUI off, this returns before the toolbar, before FirstLoaded and
			// before all the camera handling below.
			if (enableShowGUI == false)
				return;
			
			GUI.skin.button.fontSize = 20;
		 	
		 	int curW;
		 	
			curW = 0;
		 	
			if( Screen.width > Screen.height )
				curW = Screen.width;
			else
				curW = Screen.height;
			
			// Buttons are 20 pixels high on small screens and 35 otherwise.
			if( curW <= 480 )
				GUI.skin.button.fixedHeight = 20;
			else
				GUI.skin.button.fixedHeight = 35;
			
			
		    // The edit toolbar holds three square buttons, each cxyAreaIcon - 13 on a side, and
		    // slides down 2 pixels per call until _yOff reaches yDiff. With a side of 64 on a
		    // 1000-wide screen, the buttons start at x 399, 468 and 537, leaving 5-pixel gaps.
		    if( Globals.isEditMode == true && Globals.isSequenceFinishLevel == false  )
		    {
                if(_yOff < yDiff )
    				_yOff+=2;
		    
		    	// Home plays sound 9, mutes the music, fades out and hands over to
		    	// _yieldStartmenue.
		    	if (GUI.Button(new Rect(Screen.width / 2 - (cxyAreaIcon-13) * 1.5f - 5, yStart + _yOff  ,cxyAreaIcon-13, cxyAreaIcon-13), homeTextureButton, emptyGUIStyle) )
		    	{
		    		GameObject goSound;

					goSound = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
					if (goSound == null)
						print("MenueMain(863): kein Soundmanager gefunden");
					
					var soundManager = goSound.GetComponent("SoundManager") as SoundManager;
		    		soundManager.PlaySound(9);

					muteMusic();
					
					var fade = Camera.main.GetComponent("Fade") as Fade;
                    fade.fadeOut();
					
					StartCoroutine(_yieldStartmenue ());
				}
				
		    	if( GUI.Button(new Rect(Screen.width / 2 -  (cxyAreaIcon-13)/ 2 , yStart + _yOff  , cxyAreaIcon-13 , cxyAreaIcon-13), listTextureButton, emptyGUIStyle) )
		    	{
		    		GameObject goSound;

					goSound = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
					if (goSound == null)
						print("MenueMain(875): kein Soundmanager gefunden");
					
					var soundManager = goSound.GetComponent("SoundManager") as SoundManager;
		    		soundManager.PlaySound(9);
 		    		
		    		muteMusic();
                    // cdif is set to -1 before the fade to the level list.
                    cdif = -1;
					
						
					var fade = Camera.main.GetComponent("Fade") as Fade;
                    fade.fadeOut();
					StartCoroutine(_yieldLevels());

		    	}

		    	if( GUI.Button(new Rect(Screen.width / 2 + (cxyAreaIcon-13) *0.5f+ 5 , yStart + _yOff  ,cxyAreaIcon-13 , cxyAreaIcon-13 ), reloadTextureButton, emptyGUIStyle) )
		    	{
		    		GameObject goSound;
	
						goSound = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
						if (goSound == null)
							print("MenueMain(888): kein Soundmanager gefunden");
						
						var soundManager = goSound.GetComponent("SoundManager") as SoundManager;
		    			soundManager.PlaySound(9);
  				    	
 		    			muteMusic();
		    		
					// Reload uses no fade; it mutes the music and starts the coroutine with the
					// current level id.
					StartCoroutine(_yieldLevelId ( curLevelID ));
		    	}
			    
			    // While the edit toolbar shows, ball following is cleared on every call.
			    fallowTheBallWithCam = false;
		    }
		    	
		    if( firstLoaded == true )
			{
				FirstLoaded();
				
			}
		    
		    // After replay has been clicked, the top-right button stays hidden until
		    // _replayClicked is reset. Replay calls SetStop before SetStart, so the saved
		    // transforms are restored before the objects run again.
		    if( !_replayClicked )
			    if( Globals.isSequenceFinishLevel == true )
			    {
					if (GUI.Button(new Rect(Screen.width - 20 - cxyAreaIcon , 20, cxyAreaIcon , cxyAreaIcon), replayTextureButton, emptyGUIStyle) )
					{
						_replayClicked = true;
						SetStop();
				        SetStart();
					}
				}
				else
				{
					// Outside the finish sequence, the same slot toggles between pause and play
					// depending on running.
					if( running==true )
					{
						if (GUI.Button(new Rect(Screen.width - 20 - cxyAreaIcon , 20, cxyAreaIcon , cxyAreaIcon), pauseTextureButton, emptyGUIStyle) )
						{
							SetStop();

						}
					}
					else
					{
						if( GUI.Button(new Rect(Screen.width - 20 - cxyAreaIcon , 20, cxyAreaIcon , cxyAreaIcon ), playTextureButton, emptyGUIStyle) )
						{
							SetStart();
						}
                    }
                }
				

			// The play icon blinks in real time, flipping every timeBlinkPlayIcon seconds whatever
			// Time.timeScale is.
			double curTimePlayIcon;
			
			curTimePlayIcon = Time.realtimeSinceStartup-timeLastPlayIcon;
			
			
			
			if( curTimePlayIcon >= timeBlinkPlayIcon )
			{
				showPlayIcon = !showPlayIcon;
				
				timeLastPlayIcon = Time.realtimeSinceStartup;
			}
			
			
			if( Globals.isSequenceFinishLevel==false )
			{
				// The top-left area shows the blinking play icon while running, plus the ball icon
				// while the camera follows; when paused it shows the pause texture next to
				// texNumEditables.
				GUILayout.BeginArea (new Rect( 20, 20, cxyAreaIcon*2, cxyAreaIcon*2));
					if( running==true && playTexture && showPlayIcon == true )
					{
							GUI.DrawTexture(new Rect(0,0,cxyAreaIcon,cxyAreaIcon),playTexture);
						
							if( fallowTheBallWithCam == true )
								GUI.DrawTexture(new Rect(7+cxyAreaIcon,0,cxyAreaIcon-13,cxyAreaIcon-13),ballYTextureButton);
					}
					else
						if( running==false  )
						{
							GUI.DrawTexture(new Rect(0,0,cxyAreaIcon,cxyAreaIcon),pauseTexture);
							GUI.DrawTexture(new Rect(7+cxyAreaIcon,0,cxyAreaIcon-13,cxyAreaIcon-13),texNumEditables);
						}
						
				GUILayout.EndArea();
			}
		    
			
			// Entering edit mode stops the seconds count and switches off SmoothFollow2D if the
			// camera was following.
			if (Globals.isEditMode == true )
			{
				_countingSeconds = false;
				
				if ( fallowTheBallWithCam == true )
				{
					var my = Camera.main.GetComponent("SmoothFollow2D") as SmoothFollow2D;
					my.enabled = false;
					fallowTheBallWithCam = false;
				}
			}
			else
			{
				
				// _countingSeconds keeps CountSeconds from being started again on later calls; it
				// restarts from 0 after each return from edit mode.
				if( _countingSeconds== false)
				{
					_secondsCurPlayed = 0;
					_countingSeconds = true;
					StartCoroutine(CountSeconds());
				}
				
				ShowLevelInfos();
			}
			
			//-------------moveToAllBallObj---
			if( Globals.isAnimEditablesCurRunning == false )
			{
			    // All camera buttons share the slot second from the top right. In run mode the
			    // ball button starts camera following. In edit mode with nothing selected, ball2
			    // starts a home move, which smothMoveToHome then advances one step per call.
			    if( Globals.isEditMode == false )
			    {
					if ( fallowTheBallWithCam == false )
						if( Globals.isSequenceFinishLevel == false )
						{	
							if ( GUI.Button(new Rect(Screen.width - 15 - 2* cxyAreaIcon , 20, cxyAreaIcon-13 , cxyAreaIcon-13 ), ballTextureButton, emptyGUIStyle) )
							{
								fallowTheBallWithCam = true;
								
								scriptCamSmothFollow.enabled = true;
								
								GameObject go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
													
								var soundManager = go.GetComponent("SoundManager") as SoundManager;
								soundManager.PlaySound ( 3);

							}
						}
					
					
				}
			    else
			    {
			    	if( Globals.curSelectedObjID < 1)
					{
						if ( GUI.Button(new Rect(Screen.width - 15  - 2* cxyAreaIcon , 20, cxyAreaIcon-13 , cxyAreaIcon-13 ), ball2TextureButton, emptyGUIStyle) && _moveToHome == false)
						{
							GameObject go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
								
							var soundManager = go.GetComponent("SoundManager") as SoundManager;
							soundManager.PlaySound ( 2);
							
							_moveToHome = true;
							scriptCamSmothFollow.enabled = true;
						}
						
						if( _moveToHome == true)
							smothMoveToHome();
					}
	            }
				
				// Any left mouse press cancels both following and the home move.
				if( Input.GetMouseButtonDown(0) && fallowTheBallWithCam == true )
				{
					fallowTheBallWithCam = false;
					scriptCamSmothFollow.enabled = false;
				}
				
				if( Input.GetMouseButtonDown(0) && _moveToHome == true )
					_moveToHome = false;
				
				// With an object selected in edit mode, _stateCamSmoth runs a two-state loop. In
				// state 1 the camera eases to the object's far distance and a near-zoom button
				// shows; clicking it moves to state 2. State 2 eases to the near distance and
				// shows a far-zoom button that returns to state 1. Any other value is reset to 0,
				// and then no button is drawn.
				if( Globals.isEditMode == true && Globals.curSelectedObjID > 0 )
				{
			    	_moveToHome = false;
			    	
			    	//----Sportliches PuddingKammera glaett ueber alle Objekte
			    	if(Globals.curSelectedObjID > 0 && _stateCamSmoth == 1 )
			    	{
			    		if ( GUI.Button(new Rect(Screen.width - 15 - 2* cxyAreaIcon , 20, cxyAreaIcon-13 , cxyAreaIcon-13 ), nearZoomTextureButton, emptyGUIStyle) )
						{
							GameObject go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
								
							var soundManager = go.GetComponent("SoundManager") as SoundManager;
							soundManager.PlaySound ( 6);
							_stateCamSmoth = 2;
						}
						else 
							smothMoveCamFar();

			    	}
			    	else
			    		if(Globals.curSelectedObjID > 0 && _stateCamSmoth == 2 )
				    	{
				    		if ( GUI.Button(new Rect(Screen.width - 15 - 2* cxyAreaIcon , 20, cxyAreaIcon-13 , cxyAreaIcon-13 ), farZoomTextureButton, emptyGUIStyle) )
				    		{
								GameObject go = GameObject.FindGameObjectWithTag("SOUND_MANAGER");
									
								var soundManager = go.GetComponent("SoundManager") as SoundManager;
								soundManager.PlaySound ( 7);
								_stateCamSmoth = 1;
							
							
							}
				    		else
					     		 smothMoveCamNear();
				    	}
				    	else
				    	{
				    		_stateCamSmoth = 0;
				    	}
			     }

			 }//Globals.isAnimEditablesCurRunning == false
			 
		}
	}
	
	
	
	
	/// <summary>
	/// Eases the camera toward the point (0, 0, -5.71) in Obj00's local space. The shared velocity
	/// carries the damping across calls, so it must be called repeatedly to arrive. It does nothing
	/// when Obj00 is missing.
	/// </summary>
	private void smothMoveToHome()
	{
		
			pos.x = 0;
			pos.y = 0;
			pos.z = -5.71f;
			
			if( Globals.Obj00 )
			{
				targetPosition = Globals.Obj00.transform.TransformPoint(pos);
				Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, targetPosition, ref velocity, smoothTime);
			}
				
	}
	
	
	
	
	
	/// <summary>
	/// The tutorial helpers store go in objSel even when it is null; they ease toward local z equal
	/// to object 1's near distance plus 1 here.
	/// </summary>
	private void smothMoveToTutorialBrett(GameObject go )
	{
		
			objSel = go;
				
			if( objSel )
			{
				targetPosition = Vector3.zero;
				targetPosition = objSel.transform.TransformPoint(new Vector3(0, 0, (Globals.GetCamDistanceNearByID(1)+1)));
				Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, targetPosition, ref velocity, smoothTime);
			}
				
	}
	
		/// <summary>
		/// This variant uses object 1's near distance minus 2.3.
		/// </summary>
		private void smothMoveToTutorialBrettStandart(GameObject go )
	{
		
			objSel = go;
				
			if( objSel )
			{
				targetPosition = Vector3.zero;
				targetPosition = objSel.transform.TransformPoint(new Vector3(0, 0, (Globals.GetCamDistanceNearByID(1) - 2.3f )));
				Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, targetPosition, ref velocity, smoothTime);
			}
				
	}
	
	/// <summary>
	/// This variant uses object 1's far distance minus 5 and also stores that distance in dist.
	/// </summary>
	private void smothMoveToTutorialBrettNear(GameObject go )
	{
		
			objSel = go;
			
			dist = Globals.GetCamDistanceFarByID(1);
				
			if( objSel )
			{
				targetPosition = Vector3.zero;
				targetPosition = objSel.transform.TransformPoint(new Vector3(0, 0, dist - 5 ));
				Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, targetPosition, ref velocity, smoothTime);
			}
				
	}
	
	
	
	
	
	/// <summary>
	/// Both the object and its far distance are looked up by the selected id on every call.
	/// </summary>
	private void smothMoveCamFar()
	{
			
			objSel = Globals.GetGameObjectByID(Globals.curSelectedObjID);
			
			dist = Globals.GetCamDistanceFarByID(Globals.curSelectedObjID);
			
			if( objSel )
			{
				targetPosition = Vector3.zero;
				targetPosition = objSel.transform.TransformPoint(new Vector3(0, 0, dist));
				Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, targetPosition, ref velocity, smoothTime);
			}
				
	}
	
	/// <summary>
	/// Like smothMoveCamFar, but it uses the near distance of the selected id and leaves dist
	/// untouched.
	/// </summary>
	private void smothMoveCamNear()
	{
			
			objSel = Globals.GetGameObjectByID(Globals.curSelectedObjID);
			
			
			
			if( objSel )
			{
				targetPosition = Vector3.zero;
				targetPosition = objSel.transform.TransformPoint(new Vector3(0, 0, Globals.GetCamDistanceNearByID(Globals.curSelectedObjID)));
				Camera.main.transform.position = Vector3.SmoothDamp(Camera.main.transform.position, targetPosition, ref velocity, smoothTime);
			}
				
	}
	
	
	public static void TestCom()
	{
			print ("TestCom(): Funktion MainMenue.TestCom() funktioniert!");
	}


	/// <summary>
	/// It stops the run, deactivates the objects and restores their saved transforms before showing
	/// the user's editables.
	/// </summary>
	void FirstLoaded()
	{
		running = false;
		Globals.SetActivityObjects(false);
		Globals.LoadSavedTransformationOfObjects();
		firstLoaded = false;
		
		Globals.ShowUserEditables();
		
		
	}
	
	/// <summary>
	/// The stop sound plays only inside a level, checked through the static _curLevelID. The run
	/// state is always reset: objects are deactivated, their saved transforms are restored, the
	/// selection is set to -1 and the edit helpers are hidden.
	/// </summary>
	public static void SetStop()
	{
		if( _curLevelID >= 1 )
		{
			GameObject goSound;
				
			goSound = GameObject.FindGameObjectWithTag( "SOUND_MANAGER" );
			if (goSound == null)
				print ("MenueMain: kein Soundmanager gefunden");
				
			if( goSound )
			{
				var soundManager = goSound.GetComponent("SoundManager") as SoundManager;
				if (soundManager == null)
					print ("MenueMain: kein Soundmanager-Script gefunden");
			
				if( soundManager )
					soundManager.PlaySound ( 1);
			}
		}
        running = false;
		Globals.SetActivityObjects(false);
		Globals.LoadSavedTransformationOfObjects();
		
		Globals.curSelectedObjID = -1;
		
		Globals.hideEditHelpers();
	}
	
	/// <summary>
	/// Before activating the objects, it moves the error light to z 16, stops its animation and
	/// clears the collision-error flags and object, so a new run starts without the previous error.
	/// </summary>
	public static void SetStart()
	{
		if( _curLevelID >= 1 )
		{
			GameObject goSound;
				
			goSound = GameObject.FindGameObjectWithTag( "SOUND_MANAGER" );
			if (goSound == null)
				print ("MenueMain: kein Soundmanager gefunden");
				
			if( goSound )
			{
				var soundManager = goSound.GetComponent("SoundManager") as SoundManager;
				if (soundManager == null)
					print ("MenueMain: kein Soundmanager-Script gefunden");
			
				if( soundManager )
					soundManager.PlaySound ( 0);
			}
		}
		GameObject goErrorLight = GameObject.FindGameObjectWithTag( "ErrorLight" );
		if( goErrorLight )
		{
			goErrorLight.transform.position = new Vector3(0, 0, 16);
			goErrorLight.animation.Stop();
		}
		
		CheckForbiddenCollision.isError = false;
	
		CheckForbiddenCollision.enableTextError = false;
		
		Globals.goErrorCollision = null;
		
		
		Globals.SetActivityObjects(true);
		Globals.SetEditMode(false);
		running = true;
		
		
		Globals.hideEditHelpers();
		
	}
	
	
	/// <summary>
	/// After 1.3 seconds the option-menu blend is enabled.
	/// </summary>
	private IEnumerator yieldBlende()
	{
		yield return new WaitForSeconds (1.3f);
		{
			enableBlendeOptionMenue = true;
		}
	}
	
	
	/// <summary>
	/// After 0.58 seconds the option menu is closed: the flags are cleared and the mask-plane
	/// shadow plays if that plane exists. The four menu buttons restart their call animation, and
	/// the options button gets its unpressed material back.
	/// </summary>
	public virtual IEnumerator _yieldEndOptionMenue() 
	{
		yield return new WaitForSeconds (0.58f);
		{
				isShowingOptionMenue = false;
				_seqenceEndOptionMenue = false;
				
				
				//-------------- Blender -----------------
				
				GameObject goPlane = null;
				
				goPlane = GameObject.FindGameObjectWithTag ("GUI_MASK_PLANE");
				if (goPlane) {
					goPlane.animation.Play ("aniShadowShadow");
				}
				
				
				goPlane = GameObject.FindGameObjectWithTag ("GUI_BUTTON_START");
				goPlane.animation.Stop ();
				goPlane.animation.Play ("aniButtonButlerCall");

				goPlane = GameObject.FindGameObjectWithTag ("GUI_BUTTON_TUTORIAL");
				goPlane.animation.Stop ();
				goPlane.animation.Play ("aniButtonButlerCall");
				
				goPlane = GameObject.FindGameObjectWithTag ("GUI_BUTTON_OPTIONEN");
				goPlane.animation.Stop ();
				goPlane.animation.Play ("aniButtonButlerCall");
				goPlane.renderer.material = matButtonUnpressed;
				
				goPlane = GameObject.FindGameObjectWithTag ("GUI_BUTTON_BEENDEN");
				goPlane.animation.Stop ();
				goPlane.animation.Play ("aniButtonButlerCall");
				
				
				isButtonPressed = false;
				
				// reVV is rebuilt from the screen size: on a 1000 by 606 screen, x = 500 - 250 -
				// 13 + 5 = 242, width = 516, and height = 600 / 5 * 1.33, about 159.6.
				reVV = new Rect(Screen.width / 2 - Screen.width / 2/2 - 13 +5 ,0 , Screen.width / 2 + 26 - 10  , (Screen.height-6) / 5 * 1.33f );
				enableBlendeOptionMenue = false;
				
				_panelSoundPlayed = false;
				_blendeSoundPlayed = false;
				
			
		}
		initialOptionMenueSectionsHeigths();
	}
	
	
	/// <summary>
	/// _panelSoundPlayed is set before the 0.2-second wait, so callers checking it see the sound as
	/// already handled during the delay; the sound then plays through SOUND_MANAGER2.
	/// </summary>
	private IEnumerator _yieldSoundPanels()
	{
		_panelSoundPlayed  = true;
 		
        yield return new WaitForSeconds(0.2f);
		
		GameObject go = GameObject.FindGameObjectWithTag("SOUND_MANAGER2");
		if (go == null)
			print("MenueMain(1497): kein Soundmanager gefunden");
						
		var soundM = go.GetComponent("SoundManager") as SoundManager;
		
		
		
 		soundM.PlaySound(2);
 		
	}

	
	
}
