/*
 * Plays level 1, where the HUD's play button leaves edit mode, and uses the collide command to
 * feed named collisions to the goal sensor, FBSender/FBReceiver pairs and a Schlagbolzen. The
 * asserts read PlayerPrefs, Globals flags and whether named animation clips are playing.
 */
using UnityEngine;
using Xunit;

// The level classes: the goal sensor, the sender's receivers and the lift's firing pin.
public class LevelClassTests
{
	/// <summary>
	/// True while the clip of that name plays on the object's Animation.
	/// </summary>
	static bool Playing(string name, string clip)
	{
		return GameObject.Find(name).animation[clip].playing;
	}

	[Fact]
	public void BallInTheGoalFinishesTheLevelAndGoesOnToTheTransitionWhoseNextLoadsTheNextLevel()
	{
		using (var game = new Game(1))
		{
			// The ball reaching the goal in play runs CmdFinish, which stores level 1 as finished,
			// raises the highest finished level from 0 to 1 and stores 2 as the next level.
			game.Run("frames 150", "click ZoomButtonPlay", "frames 10", "collide Ball Ziel");
			Assert.True(Globals.isSequenceFinishLevel);
			Assert.Equal(1, PlayerPrefs.GetInt("KEY_LEVEL_ABGESCHLOSSEN_NR1"));
			Assert.Equal(1, PlayerPrefs.GetInt("KEY_AKTUELL_ABGESCHLOSSEN"));
			Assert.Equal(2, PlayerPrefs.GetInt("KEY_TRANSLEVEL_NEXT"));
			Assert.Contains(game.Screen, c => c.Contains("\"ZoomButtonReplay\""));
			game.Run("frames 300");
			// After secondsShowFinish and the fade the transition scene, index 29, is loaded; its
			// Next button then loads scene 2.
			Assert.Equal(29, Application.loadedLevel);
			game.Run("click Next", "frames 60");
			Assert.Equal(2, Application.loadedLevel);
		}
	}

	[Fact]
	public void TheGoalCountsOnlyTheBallInPlayAndOnlyOnce()
	{
		using (var game = new Game(1, "KEY_AKTUELL_ABGESCHLOSSEN\ti\t5\n"))
		{
			// The ball's hit before play is ignored because edit mode is on, and the piece's hit
			// in play is ignored because the piece is not Globals.Obj00.
			game.Run("frames 150", "collide Ball Ziel", "click ZoomButtonPlay", "collide Brett Ziel");
			Assert.False(Globals.isSequenceFinishLevel);
			game.Run("collide Ball Ziel");
			// The stored highest level stays 5, because CmdFinish raises it only when it is below
			// the level number, here 1.
			Assert.Equal(5, PlayerPrefs.GetInt("KEY_AKTUELL_ABGESCHLOSSEN"));
			var sensor = game.Script<SensorEndeLevel>("Ziel");
			PlayerPrefs.DeleteKey("KEY_LEVEL_ABGESCHLOSSEN_NR1");
			sensor.CmdFinish();
			// A second CmdFinish returns at the isSequenceFinishLevel check, so the deleted key is
			// not written again.
			Assert.False(PlayerPrefs.HasKey("KEY_LEVEL_ABGESCHLOSSEN_NR1"));
		}
	}

	/// <summary>
	/// FBReceiver and its five subclasses, each added by its class name.
	/// </summary>
	static readonly string[] Receivers = { "FBReceiver", "FBReceiverBrueckenarm", "FBReceiverBarke", "FBFallschiene", "FBReceiverDrehkapsel", "FBExzenter" };

	[Fact]
	public void ASenderHitByTheBallSetsEachKindOfReceiverGoingAndEditModeResetsThem()
	{
		using (var game = new Game(1))
		{
			// Each kind gets a receiver Rkind with clip anikind and a sender Skind whose
			// goReceiver names that receiver.
			foreach (string kind in Receivers)
				game.Run("new R" + kind, "add R" + kind + " Animation", "add R" + kind + " AudioSource", "add R" + kind + " " + kind + " animationClip=ani" + kind,
					"new S" + kind, "add S" + kind + " Animation", "add S" + kind + " AudioSource", "add S" + kind + " FBSender goReceiver=R" + kind);
			game.Run("frames 150", "click ZoomButtonPlay");
			foreach (string kind in Receivers)
			{
				Assert.False(Playing("R" + kind, "ani" + kind));
				game.Run("collide Ball S" + kind);
				Assert.True(Playing("R" + kind, "ani" + kind), kind);
				Assert.True(Playing("S" + kind, "Ani_FB_Register_LEDs"), kind);
			}
			// Pause returns to edit mode, where FBReceiver.Update stops each receiver's clip.
			game.Run("click ZoomButtonPause", "frames 2");
			foreach (string kind in Receivers)
				Assert.False(Playing("R" + kind, "ani" + kind), kind);
		}
	}

	[Fact]
	public void TheLiftStoppingAtTheBottomStopsThePin()
	{
		using (var game = new Game(1))
		{
			game.Run("new Lift", "add Lift Animation", "clip Lift aniLift 2", "event Lift aniLift 1 OnStopTop", "event Lift aniLift 2 OnStopBottom",
				"add Lift AudioSource", "add Lift LiftStopControl", "add Lift LiftAnimationSound",
				"new Pin", "add Pin Animation", "clip Pin aniPin 0.5 loop", "add Pin Schlagbolzen",
				"frames 150", "click ZoomButtonPlay", "frames 5");
			Assert.False(Playing("Pin", "aniPin"));
			game.Run("collide Ball Pin", "frames 5");
			// Schlagbolzen.running is static and shared by every plain pin; Game's ResetStatics
			// sets it back to false for each new game.
			Assert.True(Schlagbolzen.running);
			Assert.True(Playing("Pin", "aniPin"));
			game.Run("frames 100");
			// 100 frames later the lift's OnStopBottom event has cleared the flag, and the pin's
			// Update stops its clip.
			Assert.False(Schlagbolzen.running);
			Assert.False(Playing("Pin", "aniPin"));
		}
	}
}
