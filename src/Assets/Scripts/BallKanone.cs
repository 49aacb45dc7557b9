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
		private GameObject goBallCur ;
		public GameObject goVisierpunkt ;
		public float factorForce ;
		public float correctionRangeX ;
		private bool isStatusPlay  ;
		private bool isKanoneRunning  ;
		private bool isSensorListening  ;
		private double timerBegin  ;
		private float timeWait  ;
		private bool timerOn  ;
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
			if(this.goKanoneGrundplatte)
			{
				float x = this.goKanoneGrundplatte.transform.position.x ;
				Vector3 temp_vector3_01 = this.gameObject.transform.position ;
				float  temp_float_01;
				temp_vector3_01.x=temp_float_01= x;
				Vector3  temp_vector3_02;
				this.gameObject.transform.position=temp_vector3_02= temp_vector3_01;
				float y = this.goKanoneGrundplatte.transform.position.y ;
				Vector3 temp_vector3_03 = this.gameObject.transform.position ;
				float  temp_float_02;
				temp_vector3_03.y=temp_float_02= y;
				Vector3  temp_vector3_04;
				this.gameObject.transform.position=temp_vector3_04= temp_vector3_03;
			}
			else Debug.Log("goKanoneGrundplatte wurde noch nicht zugewiesen! (BallKanone.js.goKanoneGrundplatte)");
		
			if(this.goKanoneSaugrohr)
			{
				float x = this.goKanoneSaugrohr.transform.position.x ;
				Vector3 temp_vector3_06 = this.gameObject.transform.position ;
				float  temp_float_03;
				temp_vector3_06.x=temp_float_03= x;
				Vector3  temp_vector3_07;
				this.gameObject.transform.position=temp_vector3_07= temp_vector3_06;
				float y = this.goKanoneSaugrohr.transform.position.y ;
				Vector3 temp_vector3_08 = this.gameObject.transform.position ;
				float  temp_float_04;
				temp_vector3_08.y=temp_float_04= y;
				Vector3  temp_vector3_09;
				this.gameObject.transform.position=temp_vector3_09= temp_vector3_08;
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
			if(!Globals.isEditMode)
				this.OnSetPlayStatus();
			else
				this.OnSetStopStatus();
			
			if(this.timerOn)
			{
				float secsCur = Time.realtimeSinceStartup ;
				double timerDiff = secsCur - this.timerBegin ;
				if(timerDiff > this.timeWait)
					this.OnTimerEnableListenCollision();
					
			}
			
		}
		
		public virtual void OnSetPlayStatus ()
		{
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
			if(!this.isStatusPlay)
				return;
			this.isStatusPlay = false;
			this.isKanoneRunning = false;
			this.gameObject.animation.Stop("Ani_BallKanoneCheck");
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
			
			this.isStatusPlay = false;
			this.isKanoneRunning = false;
		}
		
		public virtual void OnAniSaugrohrPlay ()
		{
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
			this.goBallCur = goDetected;
			if(this.goBallCur && this.goBallAufnahme)
			{
				float x = this.goBallAufnahme.transform.position.x ;
				Vector3 temp_vector3_11 = this.goBallCur.transform.position ;
				float  temp_float_05;
				temp_vector3_11.x=temp_float_05= x;
				Vector3  temp_vector3_12;
				this.goBallCur.transform.position=temp_vector3_12= temp_vector3_11;
				float y = this.goBallAufnahme.transform.position.y ;
				Vector3 temp_vector3_13 = this.goBallCur.transform.position ;
				float  temp_float_06;
				temp_vector3_13.y=temp_float_06= y;
				Vector3  temp_vector3_14;
				this.goBallCur.transform.position=temp_vector3_14= temp_vector3_13;
				float z = this.goBallAufnahme.transform.position.z ;
				Vector3 temp_vector3_15 = this.goBallCur.transform.position ;
				float  temp_float_07;
				temp_vector3_15.z=temp_float_07= z;
				Vector3  temp_vector3_16;
				this.goBallCur.transform.position=temp_vector3_16= temp_vector3_15;
			}
		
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
				float z = this.goBallCur.transform.position.z + 10 ;
				Vector3 temp_vector3_18 = this.goBallCur.transform.position ;
				float  temp_float_08;
				temp_vector3_18.z=temp_float_08= z;
				Vector3  temp_vector3_19;
				this.goBallCur.transform.position=temp_vector3_19= temp_vector3_18;
			}
		}
		
		public virtual void OnShowBall ()
		{
			if(this.goBallCur && this.goBallAbgabe)
			{
				Detect3dBall scrDetect3dBall  = null as Detect3dBall;
				float x = 0 ;
				Vector3 temp_vector3_21 = this.goBallCur.rigidbody.velocity ;
				float  temp_float_09;
				temp_vector3_21.x=temp_float_09= x;
				Vector3  temp_vector3_22;
				this.goBallCur.rigidbody.velocity=temp_vector3_22= temp_vector3_21;
				float y = 0 ;
				Vector3 temp_vector3_23 = this.goBallCur.rigidbody.velocity ;
				float  temp_float_10;
				temp_vector3_23.y=temp_float_10= y;
				Vector3  temp_vector3_24;
				this.goBallCur.rigidbody.velocity=temp_vector3_24= temp_vector3_23;
				float z = 0 ;
				Vector3 temp_vector3_25 = this.goBallCur.rigidbody.velocity ;
				float  temp_float_11;
				temp_vector3_25.z=temp_float_11= z;
				Vector3  temp_vector3_26;
				this.goBallCur.rigidbody.velocity=temp_vector3_26= temp_vector3_25;
				x = 0 ;
				Vector3 temp_vector3_27 = this.goBallCur.rigidbody.angularVelocity ;
				float  temp_float_12;
				temp_vector3_27.x=temp_float_12= x;
				Vector3  temp_vector3_28;
				this.goBallCur.rigidbody.angularVelocity=temp_vector3_28= temp_vector3_27;
				y = 0 ;
				Vector3 temp_vector3_29 = this.goBallCur.rigidbody.angularVelocity ;
				float  temp_float_13;
				temp_vector3_29.y=temp_float_13= y;
				Vector3  temp_vector3_30;
				this.goBallCur.rigidbody.angularVelocity=temp_vector3_30= temp_vector3_29;
				z = 0 ;
				Vector3 temp_vector3_31 = this.goBallCur.rigidbody.angularVelocity ;
				float  temp_float_14;
				temp_vector3_31.z=temp_float_14= z;
				Vector3  temp_vector3_32;
				this.goBallCur.rigidbody.angularVelocity=temp_vector3_32= temp_vector3_31;
		
				z = this.goBallAbgabe.transform.position.z ;
				Vector3 temp_vector3_33 = this.goBallCur.transform.position ;
				float  temp_float_15;
				temp_vector3_33.z=temp_float_15= z;
				Vector3  temp_vector3_34;
				this.goBallCur.transform.position=temp_vector3_34= temp_vector3_33;
				scrDetect3dBall = this.goBallCur.GetComponent(typeof(Detect3dBall)) as Detect3dBall;
				if(scrDetect3dBall)
					scrDetect3dBall.OnTimeOutGravityVelocity();
				this.ApplyForce(this.goVisierpunkt, this.goBallCur.rigidbody);
				this.SetTimerEnableListenCollision();
		
				if(this.isQuestBallkanone)
				{
					QuestBallkanone scrQuestBallkanone ;
					scrQuestBallkanone = Camera.main.GetComponent(typeof(QuestBallkanone)) as QuestBallkanone;
					scrQuestBallkanone.OnShootBall();
				}
			}
		}
		
		public virtual void OnXYPositionBallToBallabgabe ()
		{
			if(this.goBallCur && this.goBallAbgabe)
			{
				float x = this.goBallAbgabe.transform.position.x ;
				Vector3 temp_vector3_36 = this.goBallCur.transform.position ;
				float  temp_float_16;
				temp_vector3_36.x=temp_float_16= x;
				Vector3  temp_vector3_37;
				this.goBallCur.transform.position=temp_vector3_37= temp_vector3_36;
				float y = this.goBallAbgabe.transform.position.y ;
				Vector3 temp_vector3_38 = this.goBallCur.transform.position ;
				float  temp_float_17;
				temp_vector3_38.y=temp_float_17= y;
				Vector3  temp_vector3_39;
				this.goBallCur.transform.position=temp_vector3_39= temp_vector3_38;
			}
		}
		
		public virtual void ApplyForce (GameObject goTarget, Rigidbody rigidbodyBall)
		{
			Vector3 direction = goTarget.transform.position - rigidbodyBall.transform.position ;
			direction=direction.normalized;
			rigidbodyBall.transform.LookAt(goTarget.transform);
			rigidbodyBall.AddForce(direction * this.factorForce);
		}
		
		public virtual void SetTimerEnableListenCollision ()
		{
			if(this.timerOn)
				return;
			this.timerBegin = Time.realtimeSinceStartup;
			this.timerOn = true;
			this.goToRemember = this.goBallCur;
		}
		
		public virtual void OnTimerEnableListenCollision ()
		{
			CollisionToGravity scrCollisionToGravity  = null as CollisionToGravity;
			scrCollisionToGravity = this.goToRemember.GetComponent(typeof(CollisionToGravity)) as CollisionToGravity;
			if(scrCollisionToGravity)
				scrCollisionToGravity.EnableListen();
			this.timerOn = false;
		}
		
		public virtual void Main ()
		{
		}
}
