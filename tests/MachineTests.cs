/*
 * Builds each level machine from scratch in scene 1 using Game commands: new, pos, add with
 * field=value settings, clip with a length and an optional loop flag, event at a clip time,
 * collide and send. Each test then checks the machine when ZoomButtonPlay switches to play mode
 * and ZoomButtonPause switches back to edit mode. The checks read animation state, positions,
 * rigidbody fields and the lines the engine prints, such as "sound: " and "curIndex: ".
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The level machines, each added to a level by commands, as a level's scene holds them.
public class MachineTests
{
	static bool Playing(string name, string clip) { return GameObject.Find(name).animation[clip].playing; }
	static Vector3 At(string name) { return GameObject.Find(name).transform.position; }

	// the list entries that myRotation started, in turn, as it prints them
	static System.Collections.Generic.IEnumerable<string> ListIndices(Game game)
	{
		// Takes the single character after "curIndex: " (10 characters long), so the line
		// "curIndex: 1" yields "1". A two-digit index would be cut to its first digit.
		return game.Output.Split('\n').Where(l => l.Contains("curIndex: ")).Select(l => l.Substring(l.IndexOf("curIndex: ") + 10, 1));
	}

	[Fact]
	public void TheCannonTakesTheBallInAndFiresItTowardTheAimPointAndTheQuestCountsTheShot()
	{
		using (var game = new Game(1))
		{
			// The intake is at y −4, the release point at y 0 and the aim point at y 10, all on x
			// −8. The 1-second shoot clip hides the ball at 0.2, moves it to the release point at
			// 0.5 and shows it at 0.8. The quest allows no free balls and one shot.
			game.Run("new Aufnahme", "pos Aufnahme -8 -4 0", "new Abgabe", "pos Abgabe -8 0 0", "new Visier", "pos Visier -8 10 0",
				"new Kanone", "add Kanone Animation", "clip Kanone Ani_BallKanoneShoot 1", "event Kanone Ani_BallKanoneShoot 0.2 OnHideBall",
				"event Kanone Ani_BallKanoneShoot 0.5 OnXYPositionBallToBallabgabe", "event Kanone Ani_BallKanoneShoot 0.8 OnShowBall",
				"add Kanone BallKanone goBallAufnahme=Aufnahme goBallAbgabe=Abgabe goVisierpunkt=Visier factorForce=1000 isQuestBallkanone=true",
				"add Ball Detect3dBall", "add Ball Gravity", "add Ball CollisionToGravity",
				"add \"Main Camera\" QuestBallkanone freeBalls=0 shootBalls=1 goSensorFinishLevel=Ziel",
				"frames 150");
			// The quest opens with an OK dialog, which is dismissed before play starts.
			Assert.Contains(game.Screen, c => c.StartsWith("button") && c.EndsWith("\"" + MenueMain.sOK + "\""));
			// Detection pulls the ball to the intake (y near −4) and starts the shoot clip; the
			// level is not finished yet.
			game.Run("click " + MenueMain.sOK, "click ZoomButtonPlay", "frames 5", "send Kanone OnDetectObject Ball");
			Assert.InRange(At("Ball").y, -4.2f, -3.9f);
			Assert.True(Playing("Kanone", "Ani_BallKanoneShoot"));
			Assert.False(Globals.isSequenceFinishLevel);
			// After the clip has run, the ball sits on x −8 and moves upward toward the aim point
			// at more than 10. Its gravity timeout is on, and the one counted shot shows as "1 /
			// 1" and finishes the level.
			game.Run("frames 42");
			Assert.Equal(-8f, At("Ball").x);
			Assert.True(GameObject.Find("Ball").rigidbody.velocity.y > 10);
			Assert.True(GameObject.Find("Ball").GetComponent<Detect3dBall>().IsEnableTimeOutGravityVelocity());
			Assert.True(Globals.isSequenceFinishLevel);
			Assert.Contains(game.Screen, c => c.Contains("\"1 / 1\""));
		}
	}

	[Fact]
	public void ASenderPlaysItsLedsAndTheGliderReceiverGoesWhileEditModeSwitchesTheLedsOff()
	{
		using (var game = new Game(1))
		{
			// The glider receiver plays aniGleiter when the sender fires. LedAus is parented to
			// the sender and is moved by the Register clip's event at 0.1 seconds.
			game.Run("new Gleiter", "add Gleiter Animation", "add Gleiter AudioSource", "add Gleiter FBReceiverKunststoffGleiter animationClip=aniGleiter",
				"new Sender", "add Sender Animation", "add Sender AudioSource", "add Sender FBSender goReceiver=Gleiter",
				"event Sender Ani_FB_Register_LEDs 0.1 OnSetLEDgruenForeground",
				"new LedAus LED_AUS", "add LedAus Transform parent=Sender", "frames 150");
			// In edit mode the off-LED sits at z 0. The register event moves it to z 2, and
			// switching back to edit mode returns it to 0.
			Assert.Equal(0f, At("LedAus").z);
			game.Run("click ZoomButtonPlay", "frames 2");
			// Play mode starts the standby LED clip. A ball hitting the sender switches to the
			// register clip, starts the glider and plays the sender's sound.
			Assert.True(Playing("Sender", "Ani_FB_StandBy_LED"));
			game.Run("collide Ball Sender");
			Assert.True(Playing("Sender", "Ani_FB_Register_LEDs"));
			Assert.True(Playing("Gleiter", "aniGleiter"));
			Assert.Contains("sound: Sender", game.Output);
			game.Run("frames 10");
			Assert.Equal(2f, At("LedAus").z);
			game.Run("click ZoomButtonPause", "frames 2");
			Assert.False(Playing("Sender", "Ani_FB_Register_LEDs"));
			Assert.Equal(0f, At("LedAus").z);
		}
	}

	[Fact]
	public void TheForkCompletesAfterFiveDifferentBallsAndEditModeCountsAnew()
	{
		using (var game = new Game(1))
		{
			game.Run("new Gabel", "add Gabel GabelDetektorN5", "new Zaehler", "add Zaehler AudioSource", "add Zaehler Animation", "clip Zaehler aniZaehler 1", "add Zaehler CheckCounting");
			for (int i = 1; i <= 5; i++) game.Run("new K" + i);
			game.Run("frames 150", "click ZoomButtonPlay");
			// Each round collides one new ball and then K1 again, so K1 repeats four times. Only
			// distinct balls count, and four of them leave the fork incomplete and the counter
			// still.
			for (int i = 1; i <= 4; i++) game.Run("collide K" + i + " Gabel", "collide K1 Gabel");
			Assert.False(GabelDetektorN5.isCompleted);
			Assert.False(Playing("Zaehler", "aniZaehler"));
			// The fifth distinct ball completes the fork and starts the counter clip. Edit mode
			// clears isCompleted, a static field shared by every fork.
			game.Run("collide K5 Gabel", "frames 1");
			Assert.True(GabelDetektorN5.isCompleted);
			Assert.True(Playing("Zaehler", "aniZaehler"));
			game.Run("click ZoomButtonPause", "frames 1");
			Assert.False(GabelDetektorN5.isCompleted);
		}
	}

	[Fact]
	public void TheMovingPartsRunInPlayAndStopInEditMode()
	{
		using (var game = new Game(1))
		{
			// The tilting piece has left and right clips with begin and end events at 0 and 1
			// second. The turntable loops a 2-second clip, and the lift plays a 2-second clip
			// once.
			game.Run("new HolzV", "add HolzV AudioSource", "add HolzV Animation", "clip HolzV Ani_HolzV_Left 1", "event HolzV Ani_HolzV_Left 0 OnBegin_KippenLinks",
				"event HolzV Ani_HolzV_Left 1 OnEnd_KippenLinks", "clip HolzV Ani_HolzV_Right 1", "event HolzV Ani_HolzV_Right 0 OnBegin_KippenRechts",
				"event HolzV Ani_HolzV_Right 1 OnEnd_KippenRechts", "add HolzV HolzVMotoric",
				"new Hand", "add Hand AudioSource", "add Hand Animation", "new Teller", "add Teller AudioSource", "add Teller Animation", "clip Teller aniTeller 2 loop",
				"add Teller Drehteller goHand=Hand",
				"new Lift", "add Lift Animation", "clip Lift aniLift 2", "add Lift AudioSource", "add Lift LiftAnimationSound", "frames 150");
			Assert.False(Playing("HolzV", "Ani_HolzV_Left") || Playing("Teller", "aniTeller") || Playing("Lift", "aniLift"));
			game.Run("click ZoomButtonPlay", "frames 2");
			Assert.True(Playing("HolzV", "Ani_HolzV_Left") && Playing("Teller", "aniTeller") && Playing("Lift", "aniLift"));
			// By 55 frames the left tilt has ended and the right one plays. After pause, the
			// turntable and lift stop within 2 frames, and the tilt is stopped 60 frames later.
			game.Run("frames 55");
			Assert.True(Playing("HolzV", "Ani_HolzV_Right"));
			game.Run("click ZoomButtonPause", "frames 2");
			Assert.False(Playing("Teller", "aniTeller") || Playing("Lift", "aniLift"));
			game.Run("frames 60");
			Assert.False(Playing("HolzV", "Ani_HolzV_Left") || Playing("HolzV", "Ani_HolzV_Right"));
		}
	}

	[Fact]
	public void TheTurntableRampsUpInPlayAndConstrainedPiecesFreezeInEditMode()
	{
		using (var game = new Game(1))
		{
			// stepSpeed 0.1 ramps the clip speed up. Two frames into play the speed lies between
			// 0.05 and 0.5, and after 20 more frames it has reached 1.
			game.Run("new Rondell", "add Rondell Animation", "clip Rondell aniRondell 4 loop", "add Rondell Rondell animationClip=aniRondell stepSpeed=0.1",
				"add Brett RBConstraints", "frames 150");
			Assert.Equal(RigidbodyConstraints.FreezeAll, GameObject.Find("Brett").rigidbody.constraints);
			game.Run("click ZoomButtonPlay", "frames 2");
			Assert.True(Playing("Rondell", "aniRondell"));
			Assert.InRange(GameObject.Find("Rondell").animation["aniRondell"].speed, 0.05f, 0.5f);
			// 8 | 16 | 32 is FreezePositionZ | FreezeRotationX | FreezeRotationY. In play the
			// board moves only in the x-y plane and turns only about z; edit mode restores
			// FreezeAll.
			Assert.Equal(8 | 16 | 32, (int)GameObject.Find("Brett").rigidbody.constraints);
			game.Run("frames 20");
			Assert.Equal(1f, GameObject.Find("Rondell").animation["aniRondell"].speed);
			game.Run("click ZoomButtonPause", "frames 2");
			Assert.False(Playing("Rondell", "aniRondell"));
			Assert.Equal(RigidbodyConstraints.FreezeAll, GameObject.Find("Brett").rigidbody.constraints);
		}
	}

	[Fact]
	public void AConnectorHoldsALockedPieceWhileTouchingAndLetsGoOnExit()
	{
		using (var game = new Game(1))
		{
			// Teil locks to the connector on contact. Frei has enableLock=false and stays
			// unparented.
			game.Run("new Verbinder", "pos Verbinder 0 0 0", "add Verbinder VerbinderN3", "new Teil", "pos Teil 1 0 0", "add Teil Rigidbody useGravity=false",
				"add Teil VerbindungLock", "new Frei", "add Frei Rigidbody useGravity=false", "add Frei VerbindungLock enableLock=false", "frames 150", "click ZoomButtonPlay");
			game.Run("collide Verbinder Frei", "collide Verbinder Teil");
			Assert.Null(GameObject.Find("Frei").transform.parent);
			Assert.Equal("Verbinder", GameObject.Find("Teil").transform.parent.name);
			// While the piece is held, a downward speed of 10 is cut to about 2 within one frame
			// (checked to one decimal). The exit event releases the piece.
			game.Run("add Teil Rigidbody velocity=0,-10,0", "frames 1");
			Assert.Equal(-2f, GameObject.Find("Teil").rigidbody.velocity.y, 1);
			game.Run("collide Verbinder Teil exit");
			Assert.Null(GameObject.Find("Teil").transform.parent);
		}
	}

	[Fact]
	public void HoldAndRotationLimitsKeepThePiecesInEditMode()
	{
		using (var game = new Game(1))
		{
			// Brett starts at 90° about z, whose quaternion z is about 0.707, and CheckRotation
			// clamps that component to 0.3. HoldPositionExtended pins x to 4 and y to −2 in edit
			// mode, wherever the piece is moved.
			game.Run("new Halter", "add Halter HoldPositionExtended goHoldPosition=Brett hold_position_x_val=4 hold_position_y_val=-2",
				"add Brett CheckRotation rotation_z_max_val=0.3 rotation_z_min_val=-0.3", "add Brett Transform eulerAngles=0,0,90", "frames 150");
			Assert.Equal(0.3f, GameObject.Find("Brett").transform.rotation.z, 1);
			game.Run("pos Brett 7 7 0", "frames 1");
			Assert.Equal(4f, At("Brett").x);
			Assert.Equal(-2f, At("Brett").y);
			// planeHoldZ keeps the z the plane had when the script was added, 2, so moving it to z
			// 5 is undone.
			game.Run("new Plane", "pos Plane 0 0 2", "add Plane planeHoldZ", "pos Plane 1 1 5", "frames 1");
			Assert.Equal(2f, At("Plane").z);
			// In play mode the hold no longer applies, and the board falls below y −3.
			game.Run("click ZoomButtonPlay", "frames 20");
			Assert.True(At("Brett").y < -3);
		}
	}

	[Fact]
	public void ARotationListInAutoLoopGoesThroughItsEntriesInTurn()
	{
		using (var game = new Game(1))
		{
			// Two looping entries each turn z toward their target at 0.05 per step. The printed
			// order starts with index 0 twice and then alternates 0 and 1.
			game.Run("new Rot", "add Rot myRotation autoModeList=true autoLoopList=true rotateTargetSinList=0,0,0.2;0,0,0.5 rotateSpeedList=0.05,0.05,0.05;0.05,0.05,0.05", "frames 60");
			var order = ListIndices(game);
			Assert.Equal("0 0 1 0 1 0 1", string.Join(" ", order.Take(7)));
		}
	}

	[Fact]
	public void ARotationListEntryStepsToItsTargetAndAnAxisWithoutSpeedDoesNotHoldTheList()
	{
		using (var game = new Game(1))
		{
			// Only x has a speed. The y and z speeds of 0 must not keep an entry from finishing.
			game.Run("new Rot", "add Rot myRotation autoModeList=true rotateTargetSinList=-0.2,0,0;0.12,0,0;0,0,0 rotateSpeedList=0.05,0,0;0.05,0,0;0.05,0,0", "frames 1");
			// The first frame steps x by the speed, 0.05, toward the −0.2 target. Without
			// autoLoopList, the list runs 0, 0, 1, 2 once and ends on the third entry's target of
			// 0.
			Assert.Equal(-0.05f, GameObject.Find("Rot").transform.rotation.x, 2);
			game.Run("frames 60");
			var order = ListIndices(game);
			Assert.Equal("0 0 1 2", string.Join(" ", order));
			Assert.Equal(0f, GameObject.Find("Rot").transform.rotation.x, 2);
		}
	}

	[Fact]
	public void EachSoundScriptPlaysAtTheVolumeTheSoundOptionGives()
	{
		// Every listed script must set its AudioSource to volumePrefabBasic × 2 × option / 100.
		// With SOUND_SENSIBILITY 80, a basic of 0.1 gives 0.16.
		string[] scripts = { "soundBrueckenarm", "soundDrehbruecke", "soundModulGabel", "soundSiFi", "soundLogoParty", "ObjEditables", "xBlende", "xxx",
			"FBReceiverKunststoffGleiter", "BallSounds", "HolzVMotoric", "CheckCounting", "LiftAnimationSound" };
		using (var game = new Game(1, "SOUND_SENSIBILITY\ti\t80\n"))
		{
			foreach (string s in scripts) game.Run("new S" + s, "add S" + s + " AudioSource", "add S" + s + " Animation", "add S" + s + " " + s);
			foreach (string s in scripts)
			{
				var script = GameObject.Find("S" + s).GetComponent(s);
				// GetField with only a name finds public fields, so each listed script needs a
				// public float volumePrefabBasic.
				float basic = (float)script.GetType().GetField("volumePrefabBasic").GetValue(script);
				Assert.True(System.Math.Abs(basic * 2 * 80 / 100 - script.audio.volume) < 0.001f, s);
			}
			// These scripts play on events. The level-19 fork sound sets the fork's AudioSource,
			// BallSounds plays on a hit with speed, the motor part plays its prefab's source, and
			// the flap asks SoundManager for clip 15 at pitch 1.5.
			game.Run("new Gabel19", "add Gabel19 AudioSource", "new M19", "add M19 AudioSource", "add M19 soundModulGabelLev19 goGabelModul=Gabel19", "frames 150",
				"add Ball Rigidbody velocity=0,3,0", "add Ball AudioSource", "add Ball BallSounds audioClips=sound00,sound01", "collide Ball Brett",
				"new Motor", "add Motor AudioSource", "new MotorTeil", "add MotorTeil audioMotorStandart goPrefabWithAudioSource=Motor", "collide Ball MotorTeil",
				"new Klappe", "add Klappe BrettKlappern pitchSound=1.5", "collide Ball Klappe");
			Assert.Equal(0.1f * 2 * 80 / 100, GameObject.Find("Gabel19").audio.volume, 3);
			Assert.Contains("sound: Ball sound0", game.Output);
			Assert.Contains("sound: Motor", game.Output);
			// The SoundManager volume is 80 / 100 = 0.8, with no doubling, unlike the script
			// volumes above.
			Assert.Contains("sound: SoundManager sound15 volume 0.8 pitch 1.5", game.Output);
		}
	}
}
