/*
 * Runs levels to their end, follows the scene changes through Application.loadedLevel and checks
 * forbidden-collision zones built during the test. ForbiddenHit sets up a zone and leaves the game
 * in edit mode with the error shown, so the two tests that use it can then check how the error
 * clears.
 */
using UnityEngine;
using Xunit;

// The level's end: the finish and what follows it (the transition, the win scene), forbidden collisions and the outro.
public class LevelEndTests
{
	[Fact]
	public void AFinishedLevelSilencesTheMachinesAndTheTransitionsMenuLeadsToTheLevelViewShowingIt()
	{
		using (var game = new Game(0, "KEY_ENABLE_LEVEL_PROGRESS\ti\t1\n"))
		{
			// Starts from the start menu with level progress enabled, loads level 1 and adds a
			// Motor receiver so that its volume can be read after the finish.
			game.Run("frames 100", "load 1", "new Motor", "add Motor AudioSource", "add Motor Animation", "add Motor FBReceiver animationClip=aniMotor",
				"frames 150", "click ZoomButtonPlay", "frames 10", "collide Ball Ziel", "frames 2");
			// Two frames after the finish, FBReceiver.Update has set the machine's volume to 0.
			Assert.Equal(0f, GameObject.Find("Motor").audio.volume);
			game.Run("frames 300");
			Assert.Equal(29, Application.loadedLevel);
			Assert.Equal("menu", game.Script<TextMesh>("MenuText").text);
			game.Run("click Menu", "frames 60");
			Assert.Equal(0, Application.loadedLevel);
			game.Run("frames 100", "click Start", "frames 350");
			var green = GameObject.Find("Button01").renderer.material.color;
			// In the level view the button of finished level 1 has red 0.9 and green and blue 0.5;
			// levels 2 to 4 keep green at 1, and level 5 has green 0.33.
			Assert.Equal(new[] { 0.9f, 0.5f, 0.5f }, new[] { green.r, green.g, green.b });
			for (int n = 2; n <= 4; n++) Assert.Equal(1f, GameObject.Find("Button0" + n).renderer.material.color.g);
			Assert.Equal(0.33f, GameObject.Find("Button05").renderer.material.color.g);
		}
	}

	/// <summary>
	/// The red band's box as it appears in Screen.
	/// </summary>
	const string Band = "box [0 245 960x150]";

	// the check on a zone in play: a hit by the piece (allowed or not listed) runs on, the ball's hit stops the run,
	// places the error light at the hit and shows the red band
	static void ForbiddenHit(Game game, string script)
	{
		// The zone sits at y -5 with a Collider and the check script under test, configured by the
		// script argument.
		game.Run("new Zone", "pos Zone 0 -5 0", "add Zone Collider", "add Zone " + script, "frames 150", "click ZoomButtonPlay", "frames 30");
		game.Run("collide Brett Zone");
		Assert.False(Globals.isEditMode);
		float y = GameObject.Find("Ball").transform.position.y;
		game.Run("collide Ball Zone");
		Assert.True(Globals.isEditMode);
		// The error light is placed at the ball's y, read before the hit, checked to one decimal
		// place.
		Assert.Equal(y, GameObject.Find("ErrorLight").transform.position.y, 1);
		Assert.Contains(game.Screen, c => c.StartsWith(Band));
	}

	[Fact]
	public void AForbiddenHitInPlayStopsTheRunMarksTheHitAndPlayClearsIt()
	{
		using (var game = new Game(1))
		{
			ForbiddenHit(game, "CheckForbiddenCollision AllowCollWithGO_00=Brett");
			Assert.False(MenueMain.running);
			Assert.Equal("Forbidden Collision !", GameObject.Find("ErrorText").guiText.text);
			Assert.True(GameObject.Find("ErrorText").animation["Ani_ForbiddenCollisionText"].playing);
			game.Run("frames 100");
			// After 100 frames the error text is off, and the band has gone with it.
			Assert.False(CheckForbiddenCollision.enableTextError);
			Assert.DoesNotContain(game.Screen, c => c.StartsWith(Band));
			game.Run("click ZoomButtonPlay");
			Assert.False(CheckForbiddenCollision.isError);
			// Play clears the error and moves the error light back to z 16.
			Assert.Equal(16f, GameObject.Find("ErrorLight").transform.position.z);
		}
	}

	[Fact]
	public void TheExtraCheckStopsTheRunOnlyForTheListedObjectsAndItsBandGoesWithTheErrorText()
	{
		using (var game = new Game(1))
		{
			// Only Ball is listed, so the unlisted piece runs on and the ball stops the run.
			ForbiddenHit(game, "CheckForbiddenCollisionExtra ForbiddenCollWithGO_00=Ball");
			Assert.True(CheckForbiddenCollisionExtra.isError);
			game.Run("frames 100");
			Assert.DoesNotContain(game.Screen, c => c.StartsWith(Band));
		}
	}

	[Fact]
	public void TheLastLevelFinishedShowsTheWinSceneAtTheMusicVolumeThenTheStartMenu()
	{
		using (var game = new Game(24, "MUSIC_SENSIBILITY\ti\t80\n"))
		{
			game.Run("frames 150", "click ZoomButtonPlay", "frames 10", "collide Ball Ziel", "frames 300");
			Assert.Equal(30, Application.loadedLevel);
			// Finishing level 24 takes the win branch to scene 30, whose music follows the rule
			// base * 2 * option / 100: 0.409 * 2 * 80 / 100 = 0.6544.
			Assert.Equal(0.409f * 2 * 80 / 100, GameObject.Find("Party").audio.volume, 3);
			Assert.Equal("YOU WIN", GameObject.Find("WinText").guiText.text);
			game.Run("frames 2100");
			// The win scene stays through 2100 frames and returns to the start menu within 150
			// more.
			Assert.Equal(30, Application.loadedLevel);
			game.Run("frames 150");
			Assert.Equal(0, Application.loadedLevel);
		}
	}

	[Fact]
	public void TheOutroGoesBackToTheStartMenuOnAClickOrInTime()
	{
		using (var game = new Game(27))
		{
			// Any click, here at 10, 10, leaves the outro; without a click it stays for 600 frames
			// and goes back within 60 more.
			game.Run("frames 10", "click 10 10");
			Assert.Equal(0, Application.loadedLevel);
		}
		using (var game = new Game(27))
		{
			game.Run("frames 600");
			Assert.Equal(27, Application.loadedLevel);
			game.Run("frames 60");
			Assert.Equal(0, Application.loadedLevel);
		}
	}
}
