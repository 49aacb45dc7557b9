/*
 * Drives a ball cannon. Each frame it follows the global edit-mode flag: in play it starts the
 * check animation, and on the switch back to edit it stops all cannon animations. OnDetectObject
 * snaps a detected ball to the pickup point and starts the shoot animation. OnHideBall,
 * OnXYPositionBallToBallabgabe and OnShowBall then act on that same ball (goBallCur), and
 * OnShowBall fires it toward the aim point. After a shot, a short real-time timer enables
 * collision listening on the fired ball. isNewBallPossible is cleared while a ball is being shot
 * and set again on stop, on a play restart and by OnEnableBallPossibility.
 */
using UnityEngine;
using System;

[System.Serializable]
public class BallKanone : MonoBehaviour
{
	
		public GameObject goKanoneGrundplatte ;
		public GameObject goKanoneSaugrohr ;
		public GameObject goKanoneSaugrohrSensor ;
		public GameObject goKanoneRohrkopf ;
		public GameObject goKanoneMotorrad ;
		public GameObject goBallAufnahme ;
		public GameObject goBallAbgabe ;
		/// <summary>
		/// The ball currently handled. OnDetectObject sets it, and the hide, position and show
		/// steps read it, so those steps act on whichever ball was detected last.
		/// </summary>
		private GameObject goBallCur ;
		public GameObject goVisierpunkt ;
		/// <summary>
		/// Scales the unit direction in ApplyForce, so it is the full strength of the push: 1 gives
		/// a force of length 1.
		/// </summary>
		public float factorForce ;
		public float correctionRangeX ;
		/// <summary>
		/// isStatusPlay latches the play state so OnSetStopStatus acts only once per switch to edit
		/// mode. isKanoneRunning keeps OnSetPlayStatus from restarting the check animation every
		/// frame.
		/// </summary>
		private bool isStatusPlay  ;
		private bool isKanoneRunning  ;
		private bool isSensorListening  ;
		/// <summary>
		/// Start time in seconds since startup, delay (default 0.3 s) and on flag of the
		/// collision-listen timer.
		/// </summary>
		private double timerBegin  ;
		private float timeWait  ;
		private bool timerOn  ;
		/// <summary>
		/// The ball captured when the timer starts, so a later detection that replaces goBallCur
		/// does not change which ball gets collision listening.
		/// </summary>
		private GameObject goToRemember ;
		private bool isNewBallPossible  ;
		public bool isQuestBallkanone  ;
		public float oldDx  ;
		public float oldDy  ;
		private float oldAbgabeRot  ;
		
		
		public BallKanone ()
		{
			this.factorForce = 1f;
			this.correctionRangeX = 3;
			this.timeWait = 0.3f;
			this.isNewBallPossible = true;
		}
		
		public virtual bool IsNewBallPossible ()
		{
			return this.isNewBallPossible;
		}
		
		public virtual void SetNewBallPossibility (bool enable)
		{
			this.isNewBallPossible = enable;
		}
		
		public virtual void Awake ()
		{
			// Aligns the cannon's x and y with the base plate, then with the suction tube. When
			// both are assigned, the suction tube's x and y win, and z is never changed.
			if(this.goKanoneGrundplatte)
			{
				Vector3 positionX = this.gameObject.transform.position ;
				positionX.x = this.goKanoneGrundplatte.transform.position.x ;
				this.gameObject.transform.position = positionX;
				Vector3 positionY = this.gameObject.transform.position ;
				positionY.y = this.goKanoneGrundplatte.transform.position.y ;
				this.gameObject.transform.position = positionY;
			}
			else Debug.Log("goKanoneGrundplatte wurde noch nicht zugewiesen! (BallKanone.js.goKanoneGrundplatte)");
		
			if(this.goKanoneSaugrohr)
			{
				Vector3 positionX = this.gameObject.transform.position ;
				positionX.x = this.goKanoneSaugrohr.transform.position.x ;
				this.gameObject.transform.position = positionX;
				Vector3 positionY = this.gameObject.transform.position ;
				positionY.y = this.goKanoneSaugrohr.transform.position.y ;
				this.gameObject.transform.position = positionY;
			}
			else Debug.Log("goKanoneSaugrohr wurde noch nicht zugewiesen! (BallKanone.js.goKanoneSaugrohr)");
		
			if(!this.goKanoneRohrkopf)
				Debug.Log("goKanoneRohrkopf wurde noch nicht zugewiesen! (BallKanone.js.goKanoneRohrkopf)");
			if(!this.goKanoneMotorrad)
				Debug.Log("goKanoneMotorrad wurde noch nicht zugewiesen! (BallKanone.js.goKanoneMotorrad)");
		}
		
		public virtual void Start ()
		{
		}
		
		public virtual void Update ()
		{		
			// Runs every frame, so both status methods are called repeatedly and use their flags
			// to act only on changes.
			if(!Globals.isEditMode)
				this.OnSetPlayStatus();
			else
				this.OnSetStopStatus();
			
			if(this.timerOn)
			{
				// realtimeSinceStartup ignores Time.timeScale, so the delay holds even when the
				// game is slowed or paused. Example: a timer started at 10.0 fires on the first
				// frame after 10.3.
				float secsCur = Time.realtimeSinceStartup ;
				double timerDiff = secsCur - this.timerBegin ;
				if(timerDiff > this.timeWait)
					this.OnTimerEnableListenCollision();
					
			}
			
		}
		
		public virtual void OnSetPlayStatus ()
		{
			// Restarts the check animation whenever the cannon is neither running nor listening.
			// OnAniMotorradCheckStop clears isKanoneRunning, so after it the next play frame
			// starts the check again.
			if(!this.isSensorListening && !this.isKanoneRunning)
			{
				this.gameObject.animation.Play("Ani_BallKanoneCheck");
				this.isKanoneRunning = true;
				this.SetNewBallPossibility(true);
			}
			if(this.isStatusPlay)
				return;
			this.isStatusPlay = true;
			this.isKanoneRunning = true;
		}
		
		public virtual void OnSetStopStatus ()
		{
			// Returns unless the previous state was play, so the stop work runs once per switch
			// into edit mode.
			if(!this.isStatusPlay)
				return;
			this.isStatusPlay = false;
			this.isKanoneRunning = false;
			this.gameObject.animation.Stop("Ani_BallKanoneCheck");
			// This call also clears isStatusPlay and isKanoneRunning, which the lines above have
			// already done.
			this.OnAniMotorradCheckStop();
			this.OnAniSaugrohrStop();
			this.SetNewBallPossibility(true);
		}
		
		public virtual void OnAniMotorradCheckPlay ()
		{
			this.gameObject.animation.Play("Ani_BallKanoneMotorrad");
			this.OnEnableBallPossibility();
		}
		
		public virtual void OnAniMotorradCheckStop ()
		{
			this.gameObject.animation.Stop("Ani_BallKanoneMotorrad");
			
			// Clearing isKanoneRunning lets OnSetPlayStatus start the check animation again on its
			// next call.
			this.isStatusPlay = false;
			this.isKanoneRunning = false;
		}
		
		public virtual void OnAniSaugrohrPlay ()
		{
			// Plays the tube's own default animation, only if the tube and its Animation component
			// exist; OnAniSaugrohrStop stops it under the same check.
			if(this.goKanoneSaugrohr && this.goKanoneSaugrohr.animation)
			{
				this.goKanoneSaugrohr.animation.Play();
			}
		}
		
		public virtual void OnAniSaugrohrStop ()
		{
			if(this.goKanoneSaugrohr && this.goKanoneSaugrohr.animation)
			{
				this.goKanoneSaugrohr.animation.Stop();
			}
		}
		
		private void EnableSensorListen (bool enable)
		{
			this.isSensorListening = enable;
		}
		
		public virtual bool IsSensorListening ()
		{
			return this.isSensorListening;
		}
		
		public virtual void OnSensorListenNow ()
		{
			this.EnableSensorListen(true);
		}
		
		public virtual void OnDetectObject (GameObject goDetected)
		{
			// Stored even when null; the snap below and the later steps then move no ball.
			this.goBallCur = goDetected;
			if(this.goBallCur && this.goBallAufnahme)
			{
				Vector3 positionX = this.goBallCur.transform.position ;
				positionX.x = this.goBallAufnahme.transform.position.x ;
				this.goBallCur.transform.position = positionX;
				Vector3 positionY = this.goBallCur.transform.position ;
				positionY.y = this.goBallAufnahme.transform.position.y ;
				this.goBallCur.transform.position = positionY;
				Vector3 positionZ = this.goBallCur.transform.position ;
				positionZ.z = this.goBallAufnahme.transform.position.z ;
				this.goBallCur.transform.position = positionZ;
			}
		
			// Plays the shoot animation even without a ball or pickup point, and blocks further
			// balls until the possibility is enabled again.
			this.gameObject.animation.Play("Ani_BallKanoneShoot");
		
			this.SetNewBallPossibility(false);
		}
		
		public virtual void OnEnableBallPossibility ()
		{
			this.SetNewBallPossibility(true);
		}
		
		public virtual void OnHideBall ()
		{
			if(this.goBallCur && this.goBallAufnahme)
			{
				Vector3 positionZ = this.goBallCur.transform.position ;
				// Pushes the ball 10 units further along z from where it is; the pickup point is
				// checked but its position is not used.
				positionZ.z = this.goBallCur.transform.position.z + 10 ;
				this.goBallCur.transform.position = positionZ;
			}
		}
		
		public virtual void OnShowBall ()
		{
			if(this.goBallCur && this.goBallAbgabe)
			{
				Detect3dBall scrDetect3dBall  = null as Detect3dBall;
				float x = 0 ;
				// Velocity and angular velocity are zeroed one axis at a time, so the ball starts
				// the shot from rest.
				Vector3 velocityX = this.goBallCur.rigidbody.velocity ;
				velocityX.x = x;
				this.goBallCur.rigidbody.velocity = velocityX;
				float y = 0 ;
				Vector3 velocityY = this.goBallCur.rigidbody.velocity ;
				velocityY.y = y;
				this.goBallCur.rigidbody.velocity = velocityY;
				float z = 0 ;
				Vector3 velocityZ = this.goBallCur.rigidbody.velocity ;
				velocityZ.z = z;
				this.goBallCur.rigidbody.velocity = velocityZ;
				x = 0 ;
				Vector3 angularVelocityX = this.goBallCur.rigidbody.angularVelocity ;
				angularVelocityX.x = x;
				this.goBallCur.rigidbody.angularVelocity = angularVelocityX;
				y = 0 ;
				Vector3 angularVelocityY = this.goBallCur.rigidbody.angularVelocity ;
				angularVelocityY.y = y;
				this.goBallCur.rigidbody.angularVelocity = angularVelocityY;
				z = 0 ;
				Vector3 angularVelocityZ = this.goBallCur.rigidbody.angularVelocity ;
				angularVelocityZ.z = z;
				this.goBallCur.rigidbody.angularVelocity = angularVelocityZ;
		
				// Only z is set to the release point; x and y come from
				// OnXYPositionBallToBallabgabe if it ran before.
				z = this.goBallAbgabe.transform.position.z ;
				Vector3 positionZ = this.goBallCur.transform.position ;
				positionZ.z = z;
				this.goBallCur.transform.position = positionZ;
				scrDetect3dBall = this.goBallCur.GetComponent(typeof(Detect3dBall)) as Detect3dBall;
				if(scrDetect3dBall)
					scrDetect3dBall.OnTimeOutGravityVelocity();
				// ApplyForce reads goVisierpunkt and the ball's Rigidbody directly, so both are
				// required here.
				this.ApplyForce(this.goVisierpunkt, this.goBallCur.rigidbody);
				this.SetTimerEnableListenCollision();
		
				if(this.isQuestBallkanone)
				{
					// Looks up the quest script on the main camera at each shot.
					QuestBallkanone scrQuestBallkanone = Camera.main.GetComponent(typeof(QuestBallkanone)) as QuestBallkanone;
					scrQuestBallkanone.OnShootBall();
				}
			}
		}
		
		public virtual void OnXYPositionBallToBallabgabe ()
		{
			if(this.goBallCur && this.goBallAbgabe)
			{
				Vector3 positionX = this.goBallCur.transform.position ;
				positionX.x = this.goBallAbgabe.transform.position.x ;
				this.goBallCur.transform.position = positionX;
				Vector3 positionY = this.goBallCur.transform.position ;
				positionY.y = this.goBallAbgabe.transform.position.y ;
				this.goBallCur.transform.position = positionY;
			}
		}
		
		public virtual void ApplyForce (GameObject goTarget, Rigidbody rigidbodyBall)
		{
			// Example: target at (0,5,0) and ball at (0,1,0) give direction (0,4,0), normalized to
			// (0,1,0). With factorForce 1 the added force is (0,1,0). LookAt also turns the ball
			// to face the target.
			Vector3 direction = goTarget.transform.position - rigidbodyBall.transform.position ;
			direction=direction.normalized;
			rigidbodyBall.transform.LookAt(goTarget.transform);
			rigidbodyBall.AddForce(direction * this.factorForce);
		}
		
		public virtual void SetTimerEnableListenCollision ()
		{
			// A shot while a timer runs keeps the first start time and the first remembered ball.
			if(this.timerOn)
				return;
			this.timerBegin = Time.realtimeSinceStartup;
			this.timerOn = true;
			this.goToRemember = this.goBallCur;
		}
		
		public virtual void OnTimerEnableListenCollision ()
		{
			CollisionToGravity scrCollisionToGravity  = null as CollisionToGravity;
			// Reads the ball remembered at timer start, not goBallCur. The timer turns off whether
			// or not the component exists.
			scrCollisionToGravity = this.goToRemember.GetComponent(typeof(CollisionToGravity)) as CollisionToGravity;
			if(scrCollisionToGravity)
				scrCollisionToGravity.EnableListen();
			this.timerOn = false;
		}
		
		public virtual void Main ()
		{
		}
}
