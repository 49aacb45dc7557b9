using UnityEngine;
using Xunit;

// The level's end: the finish and what follows it, forbidden collisions, the win scene and the outro.
public class LevelEndTests
{
	[Fact]
	public void AFinishedLevelShowsFinishedInTheLevelViewThatFollowsAndOpensTheNextLevels()
	{
		using (var game = new Game(1, "KEY_ENABLE_LEVEL_PROGRESS\ti\t1\n"))
		{
			game.Run("new Motor", "add Motor AudioSource", "add Motor Animation", "add Motor FBReceiver animationClip=aniMotor",
				"frames 150", "click ZoomButtonPlay", "frames 10", "collide Ball Ziel", "frames 2");
			Assert.Equal(0f, GameObject.Find("Motor").audio.volume);
			game.Run("frames 300");
			Assert.Equal(25, Application.loadedLevel);
			game.Run("frames 150");
			var green = GameObject.Find("Button01").renderer.material.color;
			Assert.Equal(new[] { 0.9f, 0.5f, 0.5f }, new[] { green.r, green.g, green.b });
			for (int n = 2; n <= 4; n++) Assert.Equal(1f, GameObject.Find("Button0" + n).renderer.material.color.g);
			Assert.Equal(0.33f, GameObject.Find("Button05").renderer.material.color.g);
		}
	}

	[Fact]
	public void TheNextButtonOfATransitionLevelLoadsTheNextLevel()
	{
		using (var game = new Game(1, "KEY_TRANSLEVEL_NEXT\ti\t7\n"))
		{
			game.Run("new MaskPlane GUI_MASK_PLANE", "add MaskPlane Animation", "new NextText", "add NextText MeshRenderer", "add NextText TextMesh",
				"new Next", "pos Next 0 0 0", "add Next Rigidbody useGravity=false", "add Next MeshRenderer", "add Next Animation", "add Next nextTranslevel goText=NextText",
				"frames 150", "click Next", "frames 60");
			Assert.Equal(7, Application.loadedLevel);
		}
	}

	static void Forbidden(Game game, string script)
	{
		game.Run("new Zone", "pos Zone 0 -5 0", "add Zone Collider", "add Zone " + script, "frames 150", "click ZoomButtonPlay", "frames 30");
	}

	[Fact]
	public void AForbiddenHitInPlayStopsTheRunMarksTheHitAndPlayClearsIt()
	{
		using (var game = new Game(1))
		{
			Forbidden(game, "CheckForbiddenCollision AllowCollWithGO_00=Brett");
			game.Run("collide Brett Zone");
			Assert.False(Globals.isEditMode);
			float y = GameObject.Find("Ball").transform.position.y;
			game.Run("collide Ball Zone");
			Assert.True(Globals.isEditMode);
			Assert.False(MenueMain.running);
			Assert.Equal("Forbidden Collision !", GameObject.Find("ErrorText").guiText.text);
			Assert.True(GameObject.Find("ErrorText").animation["Ani_ForbiddenCollisionText"].playing);
			Assert.Equal(y, GameObject.Find("ErrorLight").transform.position.y, 1);
			Assert.Contains(game.Screen, c => c.StartsWith("box [0 245 960x150]"));
			game.Run("frames 100");
			Assert.False(CheckForbiddenCollision.enableTextError);
			Assert.DoesNotContain(game.Screen, c => c.StartsWith("box [0 245 960x150]"));
			game.Run("click ZoomButtonPlay");
			Assert.False(CheckForbiddenCollision.isError);
			Assert.Equal(16f, GameObject.Find("ErrorLight").transform.position.z);
		}
	}

	[Fact]
	public void TheExtraCheckStopsTheRunOnlyForTheListedObjects()
	{
		using (var game = new Game(1))
		{
			Forbidden(game, "CheckForbiddenCollisionExtra ForbiddenCollWithGO_00=Ball");
			game.Run("collide Brett Zone");
			Assert.False(Globals.isEditMode);
			float y = GameObject.Find("Ball").transform.position.y;
			game.Run("collide Ball Zone");
			Assert.True(Globals.isEditMode);
			Assert.True(CheckForbiddenCollisionExtra.isError);
			Assert.Equal(y, GameObject.Find("ErrorLight").transform.position.y, 1);
		}
	}

	[Fact]
	public void TheWinSceneWinsPlaysAtTheMusicVolumeAndGoesBackToTheStartMenu()
	{
		using (var game = new Game(1, "MUSIC_SENSIBILITY\ti\t80\n"))
		{
			game.Run("new Party", "add Party AudioSource", "add Party gamePartyLevel", "new WinText", "add WinText GUIText", "add WinText aniLevelTextParty");
			Assert.Equal(0.409f * 2 * 80 / 100, GameObject.Find("Party").audio.volume, 3);
			Assert.Equal("YOU WIN", GameObject.Find("WinText").guiText.text);
			game.Run("frames 5");
			Assert.False(MenueMain.enableShowGUI);
			game.Run("send WinText OnEndShowLevelText");
			Assert.True(MenueMain.enableShowGUI);
			game.Run("frames 2000");
			Assert.Equal(1, Application.loadedLevel);
			game.Run("frames 300");
			Assert.Equal(0, Application.loadedLevel);
		}
	}

	[Fact]
	public void TheOutroGoesBackToTheStartMenuOnAClickOrInTime()
	{
		using (var game = new Game(27))
		{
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
