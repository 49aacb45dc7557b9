/*
 * Drives the start menu in scene 0 by clicks on named objects and on-screen buttons. The tests
 * check label texts, saved prefs, the static MenueMain state, the loaded scene and printed output.
 */
using UnityEngine;
using Xunit;

// The start menu's jobs: language choice, options, credits and exit, by clicks on what the screen shows.
public class StartMenuTests
{
	static string Label(string name) { return GameObject.Find(name).GetComponent<TextMesh>().text; }

	[Fact]
	public void AFlagChangesTheLanguageOfTheLabelsAndIsKept()
	{
		using (var game = new Game())
		{
			// Knopf_EN opens the flag choice, and the labels change two frames after a flag click.
			game.Run("frames 600", "click Knopf_EN", "click Flagge_EN", "frames 2");
			Assert.Equal(new[] { "start", "tutorial", "options", "exit" }, new[] { Label("StartText"), Label("TutorialText"), Label("OptionenText"), Label("BeendenText") });
			game.Run("click Knopf_EN", "click Flagge_FR", "frames 2");
			Assert.Equal(new[] { "marche", "instruction", "options", "arrêter" }, new[] { Label("StartText"), Label("TutorialText"), Label("OptionenText"), Label("BeendenText") });
			// French is stored as 14 in KEY_LANG, and the language button is renamed Knopf_FR.
			Assert.Equal(14, PlayerPrefs.GetInt("KEY_LANG"));
			Assert.Contains(game.Screen, c => c.Contains("\"Knopf_FR\""));
			// A dark flag leaves the language unchanged, but the click still plays sound 11 at
			// pitch 1.3 at the default volume 0.5.
			game.Run("click Knopf_FR", "click flagge_IT_Dark", "frames 2");
			Assert.Equal(14, MenueMain.curLanguage);
			Assert.Contains("sound: SoundManager2 sound11 volume 0.5 pitch 1.3", game.Output);
		}
	}

	[Fact]
	public void TheOptionSlidersMoveTheirSettingsInStepsOfTenAndTheMenuButtonBringsTheButtonsBack()
	{
		using (var game = new Game())
		{
			game.Run("frames 100", "click Optionen", "frames 200");
			Assert.True(MenueMain.isShowingOptionMenue);
			// The number picks the slider: 1 is music, 0 is touch and 2 is sound. Music goes 50 →
			// 60 → 70 → 60, and the background volume becomes basic × 2 × 60 / 100.
			game.Click("+", 1); game.Run("frames 20");
			game.Click("+", 1); game.Run("frames 20");
			game.Click("-", 1); game.Run("frames 20");
			Assert.Equal(60, PlayerPrefs.GetInt("MUSIC_SENSIBILITY"));
			var menue = game.Script<MenueMain>("Main Camera");
			// Reads volumeBackgroundBasic with both public and non-public flags, so either access
			// level works.
			float basic = (float)typeof(MenueMain).GetField("volumeBackgroundBasic", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(menue);
			Assert.Equal(basic * 2 * 60 / 100, menue.audio.volume, 3);
			game.Click("-", 0); game.Run("frames 20");
			// One "-" on the touch slider leaves the string "60" and sets factorUserMove to 60.
			Assert.Equal("60", PlayerPrefs.GetString("TOUCH_SENSIBILITY_NEW"));
			Assert.Equal(60, game.Script<Globals>("Main Camera").factorUserMove);
			game.Click("+", 2); game.Run("frames 20");
			Assert.Equal(60, PlayerPrefs.GetInt("SOUND_SENSIBILITY"));
			// Sound goes 50 → 60, and SoundManager2's volume is 60 / 100, with no doubling.
			Assert.Equal(0.6f, game.Script<SoundManager>("SoundManager2").audio.volume, 3);
			game.Run("click Menu", "frames 40");
			Assert.False(MenueMain.isShowingOptionMenue);
			Assert.True(GameObject.Find("Start").animation["aniButtonButlerCall"].playing);
			game.Run("click Start", "frames 200");
			Assert.Equal(25, Application.loadedLevel);
		}
	}

	[Fact]
	public void CreditsLoadTheCreditsSceneWhereTheLinesRollAndAClickGoesBack()
	{
		using (var game = new Game())
		{
			// The button name holds a space, so it is quoted. Scene 27 opens, its lines change
			// colour over 250 frames, and a click anywhere returns to scene 0.
			game.Run("frames 600", "click \"buttonCredits 2\"", "frames 70");
			Assert.Equal(27, Application.loadedLevel);
			Color before = GameObject.Find("Line1").renderer.material.color;
			game.Run("frames 250");
			Assert.NotEqual(before, GameObject.Find("Line1").renderer.material.color);
			game.Run("click 10 10");
			Assert.Equal(0, Application.loadedLevel);
		}
	}

	[Fact]
	public void ExitFadesAndQuits()
	{
		using (var game = new Game())
		{
			// Quitting waits for the fade: the game is still running after 30 frames and has quit
			// within 150 more.
			game.Run("frames 100", "click Beenden", "frames 30");
			Assert.False(Engine.quit);
			game.Run("frames 150");
			Assert.True(Engine.quit);
			Assert.Contains("quit", game.Output);
		}
	}
}
