/*
 * Ball-cannon quest. It counts freed and shot balls reported through OnFreeBall and OnShootBall,
 * and shows the goal and progress with OnGUI. Once both targets are met outside edit mode, it
 * finishes the level through the SensorEndeLevel component on goSensorFinishLevel. The counters
 * are cleared on each switch from edit mode into play, so only balls from the current run count.
 */
using UnityEngine;

[System.Serializable]
public class QuestBallkanone : MonoBehaviour {
  public int freeBalls = 8;
	public int shootBalls = 15;
  private int _freededBalls = 0;
	private int _shootedBalls = 0;
	private bool _guiUserOk = false;
	
	private bool _flushStatistics = false;
	
	public GameObject goSensorFinishLevel;
	
	
	public virtual void Start() {	
	}
	
	public virtual void Update() {
		// _flushStatistics makes the reset happen once per entry into play mode: it is set after
		// clearing and cleared again while edit mode is on.
		if ( !Globals.isEditMode && _flushStatistics==false ) {
			_freededBalls=0;
			_shootedBalls=0;
			_flushStatistics=true;
		}
		else if ( Globals.isEditMode ) {
			_flushStatistics=false;
		}
		
		// With the defaults, finishing needs at least 8 freed and 15 shot balls. CmdFinish is
		// called on every frame in which both counts stay at or above their targets.
		if ( _freededBalls>=(int)freeBalls && _shootedBalls>=(int)shootBalls && Globals.isEditMode==false ) {
			SensorEndeLevel scrSensor = goSensorFinishLevel.GetComponent(typeof(SensorEndeLevel)) as SensorEndeLevel;
			//.. Finish da Ziele 8 Blau und 15 Gelb erreicht
			scrSensor.CmdFinish();
		}
	}
	
	public virtual void OnGUI() {
		int w = 300;
		int h = 117 + 0;
		int x = Screen.width/2 - w/2;
		int y = 100;
		
		// In edit mode, the quest text and an OK button are shown until the user presses OK. After
		// that, and in play mode, the smaller counter panel is drawn instead.
		if ( Globals.isEditMode==true && _guiUserOk==false ) {
			
			GUI.Box (new Rect (x,y,w,h),string.Empty);

			GUI.skin.label.fontSize = 16;
			GUI.skin.label.alignment = TextAnchor.UpperCenter;
			GUI.skin.label.fontStyle = FontStyle.Bold;
			GUI.Label (new Rect(x+10,y,w-20,25), MenueMain.sLevelQuest + ":");
			GUI.skin.label.fontStyle = FontStyle.Normal;
			
			GUI.skin.label.fontSize = 13;
			GUI.Label (new Rect(x+10,y+25,w-20,60), MenueMain.sLevelQuest_Part1 + freeBalls + MenueMain.sLevelQuest_Part2 + shootBalls + MenueMain.sLevelQuest_Part3);
			
			GUI.skin.button.fontSize = 13;
			
			if ( GUI.Button(new Rect(Screen.width/2-100,y+25+60,200,23),MenueMain.sOK) ) {
				_guiUserOk=true;
			}
		}
		else {
		
			w = 170;
			h = 70 + 0;
			x = Screen.width/2 - w/2;
			y = 80;
			
			GUI.Box (new Rect (x,y,w,h),string.Empty);
			GUI.skin.label.fontSize = 16;
			GUI.skin.label.alignment = TextAnchor.UpperCenter;
			GUI.skin.label.fontStyle = FontStyle.Bold;
			GUI.Label (new Rect(x+10,y,w-20,25), MenueMain.sLevelQuest + ":");
			GUI.skin.label.fontStyle = FontStyle.Normal;
			
			GUI.Box (new Rect (x+5,y+5+h/2,w/2-5,h/2-10), string.Empty);
			GUI.Box (new Rect (x+w/2,y+5+h/2,w/2-5,h/2-10),string.Empty);
			
			GUI.skin.label.fontSize = 12;
			GUI.skin.label.alignment = TextAnchor.UpperCenter;
			GUI.skin.label.fontStyle = FontStyle.Bold;
			GUI.Label (new Rect(x,y-15+h/2,w,25), "   " + MenueMain.sFreed + "              " + MenueMain.sShooted);
			GUI.skin.label.fontSize = 16;
			GUI.Label (new Rect(x+5,y+5+h/2,w/2-5,h/2-10), string.Empty + _freededBalls + " / " + freeBalls);
			GUI.Label (new Rect(x+w/2,y+5+h/2,w/2-5,h/2-10),string.Empty + _shootedBalls + " / " + shootBalls);
		}
	}
	
	public virtual void OnShootBall () {	
		++_shootedBalls;
	}
	
	public virtual void OnFreeBall() {
		++_freededBalls;
	}

  public virtual void  Main (  )  {
  }
}
