/*
 * Drives the start menu and level 1 through Game's text commands and checks the results in
 * PlayerPrefs, the captured output, the drawn controls and the objects' transforms. Each test
 * builds its own Game inside using, so its temporary prefs file is deleted and Engine.Output
 * restored when the test ends. Most tests run a batch of frames before their first click.
 */
using UnityEngine;
using Xunit;

// The hidden progress gestures of the start menu, the progress helpers and the developer tools.
public class DevToolsTests
{
	/// <summary>
	/// Four taps in a row, a pause of 50 frames, then a fifth tap on the same target: the pattern
	/// the hidden gestures react to.
	/// </summary>
	static void Gesture(Game game, string target)
	{
		game.Run("click " + target, "click " + target, "click " + target, "click " + target, "frames 50", "click " + target);
	}

	[Fact]
	public void FourQuickTapsThenOneMoreFlipTheProgressLimitAndReloadTheStartMenu()
	{
		using (var game = new Game(0, "KEY_ENABLE_LEVEL_PROGRESS\ti\t1\n"))
		{
			game.Run("frames 100");
			Gesture(game, "LogoTap");
			Assert.Equal(0, PlayerPrefs.GetInt("KEY_ENABLE_LEVEL_PROGRESS"));
			game.Run("frames 60");
			// Split counts occurrences: two marks of "scene: 0 " split the output into three
			// parts, so 2 means the first start plus one reload.
			Assert.Equal(2, game.Output.Split("scene: 0 ").Length - 1);
		}
		using (var game = new Game(0, "KEY_ENABLE_LEVEL_PROGRESS\ti\t0\n"))
		{
			// Taps spaced 60 frames apart make no gesture, so progress that is off stays off.
			game.Run("frames 100", "click LogoTap", "frames 60", "click LogoTap", "frames 60", "click LogoTap");
			Assert.Equal(0, PlayerPrefs.GetInt("KEY_ENABLE_LEVEL_PROGRESS"));
		}
	}

	[Fact]
	public void TheResetGestureClearsTheLevelProgress()
	{
		using (var game = new Game(0, "KEY_LEVEL_ABGESCHLOSSEN_NR1\ti\t1\nKEY_LEVEL_ABGESCHLOSSEN_NR24\ti\t1\nKEY_AKTUELL_ABGESCHLOSSEN\ti\t24\n"))
		{
			game.Run("frames 100");
			Gesture(game, "LogoX");
			Assert.False(PlayerPrefs.HasKey("KEY_LEVEL_ABGESCHLOSSEN_NR1"));
			Assert.False(PlayerPrefs.HasKey("KEY_LEVEL_ABGESCHLOSSEN_NR24"));
			// GetInt also gives 0 for a missing key, so this holds whether the reset deletes the
			// count or writes 0.
			Assert.Equal(0, PlayerPrefs.GetInt("KEY_AKTUELL_ABGESCHLOSSEN"));
		}
	}

	[Fact]
	public void TheProgressHelpersKeepFinishedLevelsAndTheirCount()
	{
		using (new Game())
		{
			Assert.False(GameData.IsLevelFinished(3));
			GameData.SaveFinishLevel(3);
			Assert.True(GameData.IsLevelFinished(3));
			// Marking level 3 finished leaves both the finished-level count and the highest
			// finished level at 0; only CountFinishLevel raises the count, by one per call.
			Assert.Equal(0, GameData.GetCountFinishedLevel());
			GameData.CountFinishLevel();
			GameData.CountFinishLevel();
			Assert.Equal(2, GameData.GetCountFinishedLevel());
			Assert.Equal(0, GameData.GetCurHighestFinishedLevel());
		}
	}

	[Fact]
	public void TheDevMonitorPicksARigidbodyShowsItAndItsButtonsMoveIt()
	{
		using (var game = new Game(1))
		{
			game.Run("frames 110", "add \"Main Camera\" DevMonitor", "frames 2", "click Ball", "key Jump");
			Assert.Contains(game.Screen, c => c.Contains("selected.name= [Ball], .tag= [Obj00]"));
			Assert.Contains(game.Screen, c => c.Contains("\"Position: (-4, 6, 0)"));
			game.Run("click +");
			// Each + click moves the ball 0.1 along the current axis, x at first, so -4 becomes
			// -3.9; key y switches the axis for the next click.
			Assert.Equal(-3.9f, GameObject.Find("Ball").transform.position.x, 3);
			game.Run("key y", "click +");
			Assert.Equal(6.1f, GameObject.Find("Ball").transform.position.y, 3);
			game.Run("click DevCam", "click L", "frames 1");
			Transform cam = GameObject.Find("MonitorCam(Clone)").transform;
			// The monitor camera sits 10 units left of the ball (-3.9 - 10 = -13.9) and is turned
			// 90 degrees about y.
			Assert.Equal(-13.9f, cam.position.x, 3);
			Assert.Equal(90f, cam.eulerAngles.y, 1);
			// Index 1 picks the second control labelled 5+, which turns the ball by 0.5 degrees
			// about y.
			game.Click("5+", 1);
			Assert.Equal(new Vector3(0, 0.5f, 0).ToString(), GameObject.Find("Ball").transform.eulerAngles.ToString());
			game.Run("key left ctrl");
			Assert.DoesNotContain(game.Screen, c => c.Contains("DevMonitor"));
		}
	}

	[Fact]
	public void TheSchaltliftEditorMovesAndRotatesTheSelectedPieceByItsOwnSteps()
	{
		using (var game = new Game(1))
		{
			game.Run("frames 110", "new Editor", "add Editor Menu", "frames 2", "click Right", "click Oben", "click R", "frames 1");
			Transform brett = GameObject.Find("Brett").transform;
			// From the piece's start at 4, -2, Right and Oben each shift it by 0.3 and R turns it;
			// the move handle takes on the same turn.
			Assert.Equal(3.7f, brett.position.x, 3);
			Assert.Equal(-1.7f, brett.position.y, 3);
			Assert.True(brett.rotation.z > 0.09f);
			Assert.Equal(brett.rotation.z, GameObject.Find("Edit-Move").transform.rotation.z, 2);
			game.Run("click --");
			Assert.Equal(-19.3f, Camera.main.transform.position.z, 3);
			game.Run("click <<", "frames 1", "click Right");
			// Clicking Right after << must not log any error: line.
			Assert.DoesNotContain("error:", game.Output);
		}
	}

	[Fact]
	public void TheWaypointMoverReachesItsWaypointsInTurn()
	{
		using (var game = new Game(1))
		{
			game.Run("new W1", "pos W1 3 0 0", "new W2", "pos W2 3 3 0", "new Mover", "add Mover clsTransform autoIndexList=true targetTransformList=W1,W2", "frames 40");
			// The count of TARGET_REACHED lines is one once W1 at x 3 is reached and two once W2
			// at y 3 is reached.
			Assert.Equal(1, game.Output.Split("TARGET_REACHED").Length - 1);
			Assert.Equal(3f, GameObject.Find("Mover").transform.position.x);
			game.Run("frames 200");
			Assert.Equal(2, game.Output.Split("TARGET_REACHED").Length - 1);
			Assert.Equal(3f, GameObject.Find("Mover").transform.position.y);
		}
	}

	[Fact]
	public void ADragOnEmptySpaceInEditModePansTheCamera()
	{
		using (var game = new Game(1))
		{
			game.Run("frames 110", "drag 100 500 300 500");
			// Dragging across empty space 200 pixels to the right moves the camera to negative x.
			Assert.True(Camera.main.transform.position.x < -0.1f);
			game.Run("click Obj01", "drag 100 500 300 500");
			// A drag on empty space while a piece is selected leaves no piece selected (ID 0).
			Assert.Equal(0, Globals.curSelectedObjID);
		}
	}
}
