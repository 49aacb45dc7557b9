/*
 * Uses level 1 and its piece Brett, which Level() selects first in most tests, and drives the edit
 * handles with Game.Drag. Drag starts at the handle's point on screen, so each pixel distance
 * below maps to world units at the level's zoom. The asserts read the piece's transform, Globals
 * flags, the camera, the drawn HUD and the sound lines in the output.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Playing a level: selecting and editing a piece, play and pause, the timer, the camera and the HUD's buttons.
public class LevelPlayTests
{
	static Transform Piece { get { return GameObject.Find("Brett").transform; } }

	/// <summary>
	/// Returns a started Game with Obj01 selected; the caller owns it and must dispose of it.
	/// </summary>
	static Game Level(string prefs = null)
	{
		var game = new Game(1, prefs);
		game.Run("frames 150", "click Obj01", "frames 2");
		return game;
	}

	[Fact]
	public void TheEditablesTourShowsEachPieceOnceTheHudIsInThenEnds()
	{
		using (var game = new Game(1))
		{
			game.Run("frames 110");
			Transform marker = GameObject.Find("Editables").transform;
			// At 110 frames the tour marker is on the piece at 4, -2, pulled out to z -10, with
			// the HUD drawn; once the tour ends the marker is back at z 0 and sound10 has played.
			Assert.Equal(new[] { 4f, -2f, -10f }, new[] { marker.position.x, marker.position.y, marker.position.z });
			Assert.Contains(game.Screen, c => c.Contains("\"buttonPauseYellow\""));
			Assert.Contains(game.Screen, c => c.Contains("\"button1\""));
			Assert.DoesNotContain("sound10", game.Output);
			game.Run("frames 200");
			Assert.Equal(0f, marker.position.z);
			Assert.False(Globals.isAnimEditablesCurRunning);
			Assert.Contains("sound: SoundManager sound10", game.Output);
		}
	}

	[Fact]
	public void ASelectedPieceGetsTheHandlesAndTheMoveHandleDragsIt()
	{
		using (var game = Level())
		{
			Assert.Equal(1, Globals.curSelectedObjID);
			Assert.Equal(-3.5f, GameObject.Find("Edit-Move").transform.position.z);
			// The move handle sits at the piece's x of 4, at z -3.5 in front of it.
			Assert.Equal(4f, GameObject.Find("Edit-Move").transform.position.x);
			game.Drag("Edit-Move-Knopf", 100, 0);
			// A drag of 100 pixels to the right moves the piece by 5 units, from 4 to 9, with y
			// unchanged.
			Assert.Equal(9f, Piece.position.x, 3);
			Assert.Equal(-2f, Piece.position.y, 3);
			game.Drag("Edit-Move-Knopf", 10000, -10000);
			// A far drag stops at 120 on both axes; a GUI dy of -10000 moves the piece up, to
			// positive y.
			Assert.Equal(120f, Piece.position.x);
			Assert.Equal(120f, Piece.position.y);
		}
	}

	[Fact]
	public void RotatingAndScalingStopAtTheirLimitsWithTheLimitSound()
	{
		using (var game = Level())
		{
			game.Drag("Edit-Rotate-Knopf", 0, -50);
			float z = Piece.rotation.z;
			// A 50-pixel drag up turns the piece within its range without a sound; 3000 more
			// pixels reach the limit, where sound16 plays.
			Assert.InRange(z, 0.05f, 0.5f);
			Assert.DoesNotContain("sound16", game.Output);
			game.Drag("Edit-Rotate-Knopf", 0, -3000);
			Assert.InRange(Piece.rotation.z, 0.79f, 1f);
			Assert.Contains("sound: SoundManager sound16", game.Output);
		}
		using (var game = Level())
		{
			game.Drag("Edit-Scale-Knopf", -1, 0);
			// A one-pixel drag left gives an x scale of 16, a second one reaches the limit of 25
			// with sound16, and 10 pixels to the right give 3.
			Assert.Equal(16f, Piece.localScale.x);
			Assert.DoesNotContain("sound16", game.Output);
			game.Drag("Edit-Scale-Knopf", -1, 0);
			Assert.Equal(25f, Piece.localScale.x);
			Assert.Contains("sound: SoundManager sound16", game.Output);
			game.Drag("Edit-Scale-Knopf", 10, 0);
			Assert.Equal(3f, Piece.localScale.x);
		}
	}

	[Fact]
	public void ThePieceLimitScriptsKeepADraggedPieceInItsRangeAndShowTheirLines()
	{
		string lines = "";
		// Builds four limit lines, each with a Laser child that has an Animation, as one ;-joined
		// list for a single Run call.
		foreach (string side in new[] { "L", "R", "O", "U" })
			lines += "new Line_" + side + ";new Laser_" + side + ";add Laser_" + side + " Transform parent=Line_" + side + ";add Laser_" + side + " Animation;";
		using (var game = new Game(1))
		{
			game.Run(lines.Split(';'));
			game.Run("add Brett HoldPositionRect rangeHorizontal=2 rangeVertical=2 goLine_L=Line_L goLine_R=Line_R goLine_O=Line_O goLine_U=Line_U animClipLaserH=aniLaserH animClipLaserV=aniLaserV",
				"add Brett CheckRotationExtra goCheck=Brett rotation_z_max_val=0.2 rotation_z_min_val=-0.2",
				"frames 150", "click Obj01", "frames 2");
			// Line_R is not found before the drag; the 100-pixel drag (5 units) is held at 4 + 2 =
			// 6 by rangeHorizontal, after which Line_R exists and its laser plays the vertical
			// clip.
			Assert.Null(GameObject.Find("Line_R"));
			game.Drag("Edit-Move-Knopf", 100, 0);
			Assert.Equal(6f, Piece.position.x, 3);
			Assert.NotNull(GameObject.Find("Line_R"));
			Assert.True(GameObject.Find("Laser_R").animation["aniLaserV"].playing);
			game.Run("click Obj01", "frames 2");
			game.Drag("Edit-Rotate-Knopf", 0, -300);
			// CheckRotationExtra on the piece itself holds its rotation z near 0.2 and plays
			// sound15 at volume 0.5 and pitch 2.
			Assert.InRange(Piece.rotation.z, 0.19f, 0.26f);
			Assert.Contains("sound: SoundManager sound15 volume 0.5 pitch 2", game.Output);
		}
	}

	[Fact]
	public void TheExtraRotationCheckKeepsItsCheckedObjectInsideBothLimits()
	{
		using (var game = new Game(1))
		{
			game.Run("new Arm", "add Brett CheckRotationExtra goCheck=Arm rotation_z_max_val=0.2 rotation_z_min_val=-0.2", "frames 150", "click Obj01", "frames 2");
			game.Drag("Edit-Rotate-Knopf", 0, 300);
			// The piece turns past -0.5 while the checked Arm is held near the lower limit of
			// -0.2.
			Assert.True(Piece.rotation.z < -0.5f);
			Assert.InRange(GameObject.Find("Arm").transform.rotation.z, -0.26f, -0.19f);
		}
	}

	[Fact]
	public void PlayRunsTheBallAndPausePutsThePiecesBackWhereThePlayerLeftThem()
	{
		using (var game = Level())
		{
			game.Drag("Edit-Move-Knopf", 100, 0);
			game.Run("click ZoomButtonPlay", "frames 50");
			Assert.False(Globals.isEditMode);
			Assert.True(MenueMain.running);
			// In play the ball falls below y 0; pause puts the piece back where the drag left it
			// and the ball back at y 6, at rest.
			Assert.True(GameObject.Find("Ball").transform.position.y < 0);
			game.Run("click ZoomButtonPause");
			Assert.True(Globals.isEditMode);
			Assert.Equal(9f, Piece.position.x, 3);
			Assert.Equal(-2f, Piece.position.y, 3);
			Assert.Equal(6f, GameObject.Find("Ball").transform.position.y, 3);
			Assert.Equal(0f, GameObject.Find("Ball").rigidbody.velocity.y);
		}
	}

	[Fact]
	public void TheLevelLineCountsTheSecondsPlayed()
	{
		using (var game = Level())
		{
			game.Run("click ZoomButtonPlay", "frames 150");
			string line = game.Screen.Single(c => c.Contains("Level:"));
			// The word after the level number depends on the language, hence \w+; 150 frames of
			// play show 3 or 4 seconds.
			Assert.Matches("\"Level: 1, \\w+: 00:0[34]\"", line);
			game.Run("frames 100");
			Assert.Matches(": 00:0[56]", game.Screen.Single(c => c.Contains("Level:")));
			game.Run("click ZoomButtonPause", "frames 2", "click ZoomButtonPlay", "frames 2");
			// Pause followed by play restarts the count.
			Assert.Contains(": 00:01", game.Screen.Single(c => c.Contains("Level:")));
			game.Run("frames 150");
			Assert.Contains(": 00:04", game.Screen.Single(c => c.Contains("Level:")));
		}
	}

	[Fact]
	public void TheCameraZoomsOnTheSelectedPieceAndFollowsTheBall()
	{
		using (var game = Level())
		{
			game.Run("frames 200");
			// The zoom on the selected piece ends between z -11.2 and -10.6; ButtonFar takes it to
			// between -6.6 and -6.
			Assert.InRange(Camera.main.transform.position.z, -11.2f, -10.6f);
			game.Run("click ButtonFar", "frames 200");
			Assert.InRange(Camera.main.transform.position.z, -6.6f, -6f);
			game.Run("click ZoomButtonPlay", "frames 5", "click ZoomButtonBall", "frames 100");
			// ZoomButtonBall enables SmoothFollow2D, and the camera follows the falling ball to
			// below y -20.
			Assert.True(GameObject.Find("Main Camera").GetComponent<SmoothFollow2D>().enabled);
			Assert.True(Camera.main.transform.position.y < -20);
		}
	}

	[Theory]
	[InlineData("ZoomButtonHome", 0)]
	[InlineData("ZoomButtonListe", 25)]
	[InlineData("ZoomButtonReload", 1)]
	public void TheHudButtonsLeaveTheLevel(string button, int scene)
	{
		using (var game = new Game(1))
		{
			game.Run("frames 150", "click " + button, "frames 30");
			// 30 frames after the click level 1 is still loaded; 70 frames later the button's
			// scene is.
			Assert.Equal(1, Application.loadedLevel);
			game.Run("frames 70");
			Assert.Equal(scene, Application.loadedLevel);
			// Reload prints the scene 1 line a second time.
			if (scene == 1) Assert.Equal(2, game.Output.Split("scene: 1 ").Length - 1);
		}
	}
}
