/*
 * Steps through the tutorial scene, 26, with OK clicks, sent animation events and frames, then
 * checks lesson buttons, labels, prefs and output. Lessons finds the one button for each of the
 * four lesson texts; its screen line ends in its colour. CUR_TUT_INDEX decides which lesson is
 * red, and finishing a lesson raises it by one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The tutorial: the lesson list, a lesson stepped through with OK and its animation events, and lesson 4's end.
public class TutorialTests
{
	static string[] Lessons(Game game)
	{
		// Single throws if a lesson's button is missing or appears twice.
		return new[] { MenueMain.sTutLess1, MenueMain.sTutLess2, MenueMain.sTutLess3, MenueMain.sTutLess4 }
			.Select(text => game.Screen.Single(c => c.StartsWith("button") && c.Contains("\"" + text + "\""))).ToArray();
	}

	static void Ok(Game game) { game.Run("click " + MenueMain.sOK); }

	[Fact]
	public void TheTutorialButtonLoadsTheListWithTheCurrentLessonInRedAndItsLinksOpenTheirPages()
	{
		using (var game = new Game())
		{
			game.Run("frames 100", "click Tutorial", "frames 200");
			Assert.Equal(26, Application.loadedLevel);
			game.Run("frames 120");
			string[] lessons = Lessons(game);
			// Only the current lesson, the first on a fresh start, is red. The two link entries
			// each print a URL.
			Assert.EndsWith(" red", lessons[0]);
			Assert.All(lessons.Skip(1), l => Assert.EndsWith(" gray", l));
			game.Run("click \"" + MenueMain.sTutLess5 + "\"", "click \"" + MenueMain.sTutLess6 + "\"");
			Assert.Contains("url: http://www.youtube.com/", game.Output);
			Assert.Contains("url: http://www.sample-studio.example", game.Output);
			game.Run("click " + MenueMain.sMenue, "frames 100");
			Assert.Equal(0, Application.loadedLevel);
		}
	}

	[Fact]
	public void TheTutorialButtonBlinksRedOnlyDuringTheFirstSessions()
	{
		// With sessionCount 2 the tutorial label blinks; with 4 it stays white.
		using (var game = new Game(0, "sessionCount\ti\t2\n"))
		{
			game.Run("frames 40");
			Color first = GameObject.Find("TutorialText").renderer.material.color;
			game.Run("frames 100");
			Assert.NotEqual(first, GameObject.Find("TutorialText").renderer.material.color);
		}
		using (var game = new Game(0, "sessionCount\ti\t4\n"))
		{
			game.Run("frames 40");
			Assert.Equal(Color.white, GameObject.Find("TutorialText").renderer.material.color);
			game.Run("frames 100");
			Assert.Equal(Color.white, GameObject.Find("TutorialText").renderer.material.color);
		}
	}

	[Fact]
	public void LessonOneSteppedToItsEndRaisesTheLessonIndexAndReloadsTheList()
	{
		using (var game = new Game(26))
		{
			// Lesson 1 shows no step text until its events arrive. Each OnTut_1_FinishStepN shows
			// step N's label, read by reflection from the public static sTutLess1_StepN, and OK
			// closes it.
			game.Run("frames 120", "click \"" + MenueMain.sTutLess1 + "\"", "frames 5");
			Assert.Equal(1, MenueMain.curTutorialLesson);
			Assert.DoesNotContain(game.Screen, c => c.Contains(MenueMain.sTutLess1_Step1));
			for (int step = 1; step <= 4; step++)
			{
				game.Run("send \"Main Camera\" OnTut_1_FinishStep" + step);
				Assert.Contains(game.Screen, c => c.StartsWith("label") && c.Contains((string)typeof(MenueMain).GetField("sTutLess1_Step" + step).GetValue(null)));
				Ok(game);
			}
			// Steps 5 to 7 follow on OK alone. The last OK saves CUR_TUT_INDEX 2 and reloads the
			// list with lesson 2 red; by then sound 13 has played.
			game.Run("frames 2");
			Assert.Contains(game.Screen, c => c.Contains(MenueMain.sTutLess1_Step5));
			Ok(game); game.Run("frames 2");
			Ok(game); game.Run("frames 2");
			Assert.Contains(game.Screen, c => c.Contains(MenueMain.sTutLess1_Step7));
			Assert.Contains("sound: SoundManager sound13", game.Output);
			Ok(game);
			Assert.Equal(2, PlayerPrefs.GetInt("CUR_TUT_INDEX"));
			game.Run("frames 120");
			Assert.EndsWith(" red", Lessons(game)[1]);
			Assert.EndsWith(" gray", Lessons(game)[0]);
		}
	}

	[Fact]
	public void TheOverviewButtonLeavesALessonForTheList()
	{
		using (var game = new Game(26))
		{
			// The overview button resets curTutorialLesson to 0, and the list comes back with all
			// four lessons.
			game.Run("frames 120", "click \"" + MenueMain.sTutLess3 + "\"", "frames 5", "click \"" + MenueMain.sTutOverview + "\"", "frames 100");
			Assert.Equal(0, MenueMain.curTutorialLesson);
			game.Run("frames 120");
			Assert.Equal(4, Lessons(game).Length);
		}
	}

	[Fact]
	public void LessonFourRunsByItsCameraClipsIntoTheLightShowAtTheMusicVolumeAndHandsOverToTheOptions()
	{
		// CUR_TUT_INDEX 4 makes lesson 4 current, and MUSIC_SENSIBILITY 10 sets the show's music
		// volume. The groups of OK clicks and the waits follow the lesson's camera clips.
		using (var game = new Game(26, "CUR_TUT_INDEX\ti\t4\nMUSIC_SENSIBILITY\ti\t10\n"))
		{
			game.Run("frames 120", "click \"" + MenueMain.sTutLess4 + "\"", "frames 5");
			Ok(game);
			game.Run("frames 110");
			Ok(game); Ok(game);
			game.Run("frames 110");
			Ok(game); Ok(game); Ok(game);
			game.Run("frames 60");
			Ok(game); Ok(game); Ok(game);
			game.Run("frames 300");
			// The Connector light is on, and the music plays at 0.2, which is 10 × 2 / 100.
			Assert.True(GameObject.Find("Connector").light.enabled);
			Assert.Contains("sound: Main Camera - volume 0.2 ", game.Output);
			game.Run("frames 400");
			Assert.Contains(game.Screen, c => c.Contains(MenueMain.sTutLess4_Step10));
			// The last OK saves index 5 and opens scene 0 with the options shown, and no
			// KEY_LOAD_WITH_OPTIONS entry is left.
			Ok(game);
			Assert.Equal(5, PlayerPrefs.GetInt("CUR_TUT_INDEX"));
			game.Run("frames 100");
			Assert.Equal(0, Application.loadedLevel);
			Assert.True(MenueMain.isShowingOptionMenue);
			Assert.False(PlayerPrefs.HasKey("KEY_LOAD_WITH_OPTIONS"));
		}
	}
}
