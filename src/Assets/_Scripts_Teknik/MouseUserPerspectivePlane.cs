/*
 * Each frame, pans the attached object in X and Y opposite to the mouse's movement since the last
 * recorded position, but only in user-perspective mode with Globals.curSelectedObjID at 0 or -1.
 * Frames are skipped while the show room is showing, on two-finger touches, on the frame of a left
 * click, and until minTimeOutMouseDownToReaction seconds after Globals.lastMouseDownTime. Each
 * axis is then clamped around stdPositionXY, and Globals.lastMouseDownX/Y are overwritten with the
 * current mouse position so the next frame measures only new movement.
 */
using UnityEngine;

public class MouseUserPerspectivePlane : UnityEngine.MonoBehaviour
{
	public float stdPositionXY;
	public float maxPositionXY_Range = 20;
	public float factorPositionCamView = 0.002f;
	public float minTimeOutMouseDownToReaction = 0.23f;
	public float deltaMin = 20;
	
	private float deltaTime;
	private float _lastdeltaX;
	private float _lastdeltaY;
	private float maxCXY = 0.7f;  // maximal range
	
public virtual void Update() 
{
		
		if (Globals.isShowRoomShowing) return;
		if (Input.touchCount==2) return; // vermeide dass du bei die gesten steuerung auch die maus neuorientierung
		if (Globals.curSelectedObjID >= 1) return;
		if (Input.GetMouseButtonDown(0)) return; // maus klick
	

		// Uses real time since startup, so Time.timeScale does not stretch the 0.23 s default
		// wait.
		deltaTime = Time.realtimeSinceStartup - Globals.lastMouseDownTime;
	
		if (!(deltaTime < this.minTimeOutMouseDownToReaction))
		{
 				if (Globals.isMouseUserPerspective)
 				{
					if ((Globals.curSelectedObjID==0) || (Globals.curSelectedObjID==-1))
					{
						float delta;
						Vector3 position;
						delta = Input.mousePosition.x - Globals.lastMouseDownX;
						this._lastdeltaX = delta;
						if(delta >= this.deltaMin){
							position = this.transform.position;
							// Example: a delta of 50 px with factor 0.002 moves x by -0.1, so
							// dragging right pushes the object left.
							position.x = this.transform.position.x - (delta)*this.factorPositionCamView;
							this.transform.position = position;
						} else if (delta <= -1*this.deltaMin){
							position = this.transform.position;
							position.x = this.transform.position.x - (delta)*this.factorPositionCamView;
							this.transform.position = position;
						}
						
						// With stdPositionXY 0 and range 20, x is held within -20 to 20, and the
						// same bounds apply to y below.
						if (!(this.transform.position.x <= this.stdPositionXY+this.maxPositionXY_Range))
						{
							position = this.transform.position;
							position.x = this.stdPositionXY+this.maxPositionXY_Range;
							this.transform.position = position;
						} else if (!(this.transform.position.x >= this.stdPositionXY-this.maxPositionXY_Range))
						{
							position = this.transform.position;
							position.x = this.stdPositionXY-this.maxPositionXY_Range;
							this.transform.position = position;
						}
						
						
						delta = Input.mousePosition.y - Globals.lastMouseDownY;
						this._lastdeltaY = delta;
						
						if(delta >= this.deltaMin){
							position = this.transform.position;
							position.y = this.transform.position.y - (delta)*this.factorPositionCamView;
							this.transform.position = position;
						} else if (delta <= -1*this.deltaMin){
							position = this.transform.position;
							position.y = this.transform.position.y - (delta)*this.factorPositionCamView;
							this.transform.position = position;
						}
						
						
						if (!(this.transform.position.y <= this.stdPositionXY+this.maxPositionXY_Range))
						{
							position = this.transform.position;
							position.y = this.stdPositionXY+this.maxPositionXY_Range;
							this.transform.position = position;
						} else if (!(this.transform.position.y >= this.stdPositionXY-this.maxPositionXY_Range))
						{
							position = this.transform.position;
							position.y = this.stdPositionXY-this.maxPositionXY_Range;
							this.transform.position = position;
						}
						// Stored even when the move stayed under deltaMin, so a drag slower than
						// 20 px per frame never pans, because small moves are not accumulated.
						Globals.lastMouseDownX = Input.mousePosition.x;
						Globals.lastMouseDownY = Input.mousePosition.y;
				
					}
				}
		}
		
		}
}
