/*
 * Builds small scenes of named objects with the new, add, clip and event commands, then checks
 * what the intro scripts show and when. Time is counted in frames, so each assert sits before or
 * after the frame count at which its effect is expected.
 */
using UnityEngine;
using Xunit;

// The level intro, the showroom of a new building block, the splash logo and the hints.
public class IntroTests
{
	/// <summary>
	/// The HUD counts as shown when a control drawn in the last frame carries the ZoomButtonHome
	/// text.
	/// </summary>
	static bool HudShown(Game game) { return game.Screen.Length > 0 && System.Array.Exists(game.Screen, c => c.Contains("\"ZoomButtonHome\"")); }

	[Fact]
	public void ALevelShowsItsNumberThenTheHudAfterTheIntroEvents()
	{
		using (var game = new Game(1))
		{
			game.Run("new Soon", "add Soon TextMesh", "add Soon MeshRenderer", "add Soon Animation", "add Soon aniTextSoon", "frames 50");
			// At 50 frames the level number is up but the HUD is not; by 110 frames the HUD is in
			// and the Soon text is hidden, and 600 frames later it shows again in yellow.
			Assert.Equal("LEVEL 1", GameObject.Find("LevelText").guiText.text);
			Assert.False(HudShown(game));
			game.Run("frames 60");
			Assert.True(HudShown(game));
			Assert.False(GameObject.Find("Soon").renderer.enabled);
			game.Run("frames 600");
			Assert.True(GameObject.Find("Soon").renderer.enabled);
			Assert.Equal(Color.yellow, GameObject.Find("Soon").renderer.material.color);
		}
	}

	[Fact]
	public void TheShowroomComesInAfterThreeSecondsWithTheBlockTextsAndTheCloseButtonBringsTheHudBack()
	{
		using (var game = new Game(1))
		{
			// A minimal showroom: the focus camera and object, the showroom with its come-in clip
			// whose end calls OnMsgAnimationEnd_ZoomIn, the name text for SPINDELMOTOR, four
			// tagged edge pieces and a close button that points back at SR_Root.
			game.Run("new FocusCam", "add FocusCam MeshRenderer", "pos FocusCam 0 0 0", "add \"Main Camera\" CamShowRoomPack goFOCUS_CAM=FocusCam",
				"new SR_Root", "new FocusObj", "add FocusObj MeshRenderer", "pos FocusObj 0 0 -1",
				"new SR", "add SR Transform parent=SR_Root", "add SR AudioSource", "add SR Animation", "clip SR aniShowRoomComeIn 1",
				"event SR aniShowRoomComeIn 1 OnMsgAnimationEnd_ZoomIn", "add SR ShowRoom goFOCUS_OBJECT=FocusObj",
				"new SR_Name", "add SR_Name Transform parent=SR_Root", "add SR_Name TextMesh", "add SR_Name MeshRenderer", "add SR_Name colorText sPrefabName=SPINDELMOTOR isPrefabName=true",
				"new SR_Left TAG_SR_LEFT", "add SR_Left Animation", "new SR_Right TAG_SR_RIGHT", "add SR_Right Animation",
				"new SR_Top TAG_SR_TOP", "add SR_Top Animation", "new SR_Bottom TAG_SR_BOTTOM", "add SR_Bottom Animation",
				"new CloseText", "add CloseText TextMesh", "add CloseText MeshRenderer", "new Close", "pos Close 0 -1 -5", "add Close Rigidbody useGravity=false",
				"add Close MeshRenderer", "add Close Animation", "add Close buttonClose goShowRoom=SR_Root goText=CloseText");
			// At 140 frames the showroom is still out and the HUD is up; by 160 frames it has come
			// in and the HUD is hidden.
			game.Run("frames 140");
			Assert.False(Globals.isShowRoomShowing);
			Assert.True(HudShown(game));
			game.Run("frames 20");
			Assert.True(Globals.isShowRoomShowing);
			Assert.False(HudShown(game));
			// On an English machine the block's name is shown in lower case.
			Assert.Equal(MenueMain.s_SR_Spindelmotor.ToLower(), GameObject.Find("SR_Name").GetComponent<TextMesh>().text);
			game.Run("frames 60", "click Close", "frames 160");
			Assert.False(Globals.isShowRoomShowing);
			// Closing destroys the showroom object, and the HUD comes back.
			Assert.Null(GameObject.Find("SR"));
			Assert.True(HudShown(game));
		}
	}

	[Fact]
	public void TheSplashLogoLeadsToTheStartMenu()
	{
		using (var game = new Game(28))
		{
			game.Run("frames 10");
			// Scene 28 draws the X-Physic splash and within 150 more frames loads the start menu,
			// scene 0.
			Assert.Contains(game.Screen, c => c.Contains("\"X-Physic\""));
			game.Run("frames 150");
			Assert.Equal(0, Application.loadedLevel);
		}
	}

	[Fact]
	public void TheRedHintBlinksOnlyInTheFirstSessionsAndTheYellowHintStopsAfterThreeRounds()
	{
		// With sessionCount 2 the red hint blinks after 360 frames and with 7 it does not; the
		// assert expects it to play exactly when sessions < 7.
		foreach (int sessions in new[] { 2, 7 })
			using (var game = new Game(1, "sessionCount\ti\t" + sessions + "\n"))
			{
				game.Run("new Hint", "add Hint AudioSource", "add Hint Animation", "clip Hint aniHint 1 loop", "add Hint audioBlinkingRed", "frames 360");
				Assert.Equal(sessions < 7, GameObject.Find("Hint").animation["aniHint"].playing);
			}
		using (var game = new Game(1))
		{
			// The pong clip is 0.5 s and looping, and its end calls OnAniEndPong; one call is sent
			// by hand, the clip still plays 30 frames later and has stopped 30 frames after that.
			game.Run("new Yellow", "add Yellow Animation", "clip Yellow aniPong 0.5 loop auto", "event Yellow aniPong 0.5 OnAniEndPong", "add Yellow centerYellow",
				"frames 2", "send Yellow OnAniEndPong", "frames 30");
			Assert.True(GameObject.Find("Yellow").animation["aniPong"].playing);
			game.Run("frames 30");
			Assert.False(GameObject.Find("Yellow").animation["aniPong"].playing);
		}
	}

	[Fact]
	public void TheRotateHandleStaysUprightAndSizedForTheZoom()
	{
		using (var game = new Game(1))
		{
			game.Run("frames 110", "add Edit-Rotate-Knopf holdRotEditBut", "add Edit-Rotate-Knopf Transform eulerAngles=0,0,40", "frames 2");
			// The handle's z angle of 40 is set back to upright, and its scale comes from the
			// zoom: 0.47442782 at the level's start.
			Assert.Equal(0f, GameObject.Find("Edit-Rotate-Knopf").transform.eulerAngles.z);
			Assert.Equal(0.47442782f, GameObject.Find("Edit-Rotate-Knopf").transform.localScale.x);
		}
	}
}
