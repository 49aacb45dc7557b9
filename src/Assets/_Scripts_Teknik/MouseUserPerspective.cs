using UnityEngine;

public class MouseUserPerspective : UnityEngine.MonoBehaviour
{
	public float stdPositionX;
	public float maxPositionX_Range = 20;
	public float factorRotationCamView = 0.002f;
	
	public float factorMaxRotationAngleCamView = 0.13f;
	public float minTimeOutMouseDownToReaction = 0.23f;
	
	public virtual void /* public function */ Start() 
	{
	}
	
	public virtual void /* public function */ Update() 
	{
		float _lastMouseDownTime = Time.realtimeSinceStartup - Globals.lastMouseDownTime;
		
		if (Globals.isEditMode)// in editierungs modus
		{
				if (!(_lastMouseDownTime < this.minTimeOutMouseDownToReaction))
				{
	 				if (Globals.isMouseUserPerspective)
	 				{
						if (Globals.curSelectedObjID==0)
						{
							float delta;
							delta = Input.mousePosition.x - Globals.lastMouseDownX;
							
							if (!(delta < 0))
							{
								Quaternion _tmpQuat202 = this.transform.rotation;
								_tmpQuat202.y = this.transform.rotation.y + this.factorRotationCamView;
								this.transform.rotation = _tmpQuat202;
							}
							else
							{
								Quaternion _tmpQuat203 = this.transform.rotation;
								_tmpQuat203.y = this.transform.rotation.y - this.factorRotationCamView;
								this.transform.rotation = _tmpQuat203;
							}
							
							if (!(this.transform.rotation.y <= this.factorMaxRotationAngleCamView))
							{
								Quaternion _tmpQuat204 = this.transform.rotation;
								_tmpQuat204.y = this.factorMaxRotationAngleCamView;
								this.transform.rotation = _tmpQuat204;
							}
							
							if (!(this.transform.rotation.y >= -this.factorMaxRotationAngleCamView))
							{
								Quaternion _tmpQuat205 = this.transform.rotation;
								_tmpQuat205.y = -this.factorMaxRotationAngleCamView;
								this.transform.rotation = _tmpQuat205;
							}
							
							delta = Input.mousePosition.y - Globals.lastMouseDownY;
							if (!(delta < 0))
							{
								Quaternion _tmpQuat206 = this.transform.rotation;
								_tmpQuat206.x = this.transform.rotation.x - this.factorRotationCamView;
								this.transform.rotation = _tmpQuat206;
							}
							else
							{
								Quaternion _tmpQuat207 = this.transform.rotation;
								_tmpQuat207.x = this.transform.rotation.x + this.factorRotationCamView;
								this.transform.rotation = _tmpQuat207;
							}
							
							
							if (!(this.transform.rotation.x <= this.factorMaxRotationAngleCamView))
							{
								Quaternion _tmpQuat208 = this.transform.rotation;
								_tmpQuat208.x = this.factorMaxRotationAngleCamView;
								this.transform.rotation = _tmpQuat208;
							}
							
							if (!(this.transform.rotation.x >= -this.factorMaxRotationAngleCamView))
							{
								Quaternion _tmpQuat209 = this.transform.rotation;
								_tmpQuat209.x = -this.factorMaxRotationAngleCamView;
								this.transform.rotation = _tmpQuat209;
							}
					
							
							Globals.lastMouseDownX = Input.mousePosition.x;
							Globals.lastMouseDownY = Input.mousePosition.y;
						}
					}
				}
		
		}
	}
}
