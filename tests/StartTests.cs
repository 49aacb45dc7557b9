/*
 * Checks what the first frames after a start do: the option defaults, the logo scene against the
 * LOGO_SHOWED counters, the fallback language, and the sound and music managers.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests
{
	[Fact]
	public void MenueMainAwakeWritesTheOptionDefaults()
	{
		using (new Game())
		{
			// A fresh start writes 50 for music and sound, and "50" as a string for touch.
			Assert.Equal(50, PlayerPrefs.GetInt("MUSIC_SENSIBILITY"));
			Assert.Equal(50, PlayerPrefs.GetInt("SOUND_SENSIBILITY"));
			Assert.Equal("50", PlayerPrefs.GetString("TOUCH_SENSIBILITY_NEW"));
		}
	}

	[Fact]
	public void ASessionsFirstStartShowsTheLogoAndAStartAfterExitOnlyOnceTheCountIsReached()
	{
		// With true as the third argument, the first frame loads scene 28, and after 200 frames
		// the menu, scene 0.
		using (var game = new Game(0, null, true))
		{
			game.Run("frames 1");
			Assert.Equal(28, Application.loadedLevel);
			game.Run("frames 200");
			Assert.Equal(0, Application.loadedLevel);
			game.Run("frames 100", "click Beenden", "frames 200");
			Assert.True(Engine.quit);
			// A restart after exit in the same session skips the logo and leaves LOGO_SHOWED at 2.
			game.Host.Start();
			game.Run("frames 1");
			Assert.Equal(0, Application.loadedLevel);
			Assert.Equal(2, PlayerPrefs.GetInt("LOGO_SHOWED"));
		}
		// With the count at 9, the logo scene loads again only once LOGO_SHOWED_SESSION is deleted
		// before the restart.
		using (var game = new Game(0, "LOGO_SHOWED\ti\t9\n", true))
		{
			game.Run("frames 1");
			Assert.Equal(0, Application.loadedLevel);
			PlayerPrefs.DeleteKey("LOGO_SHOWED_SESSION");
			game.Host.Start();
			game.Run("frames 1");
			Assert.Equal(28, Application.loadedLevel);
		}
	}

	[Fact]
	public void AnItalianMachineGetsTheEnglishLabelsAndTheButtonsReact()
	{
		// With the locale "it", the labels come up in English.
		using (var game = new Game(0, null, false, "it"))
		{
			game.Run("frames 100");
			Assert.Equal("start", game.Script<TextMesh>("StartText").text);
			game.Run("click Optionen", "frames 200");
			Assert.True(MenueMain.isShowingOptionMenue);
		}
	}

	[Fact]
	public void SoundManagerPlaysTheAskedClipAtTheOptionVolume()
	{
		using (var game = new Game(0, "SOUND_SENSIBILITY\ti\t80\n"))
		{
			var sm = game.Script<SoundManager>("SoundManager");
			sm.PlaySound(13);
			Assert.Equal("sound13", sm.audio.clip.name);
			// The volume 0.8 is SOUND_SENSIBILITY 80 / 100.
			Assert.Equal(0.8f, sm.audio.volume, 3);
			Assert.Contains("sound: SoundManager sound13 volume 0.8", game.Output);
		}
	}

	[Fact]
	public void StartMenuShowsItsButtonsInTheChosenLanguage()
	{
		// KEY_LANG 15 gives German labels. The menu plays sound 10 at once and music 0 within 60
		// more frames.
		using (var game = new Game(0, "KEY_LANG\ti\t15\n"))
		{
			game.Run("frames 100");
			Assert.Contains(game.Screen, c => c.StartsWith("button") && c.Contains("\"Knopf_DE\""));
			Assert.Contains(game.Screen, c => c.StartsWith("button") && c.Contains("\"buttonCredits 2\""));
			Assert.Equal("anleitung", game.Script<TextMesh>("TutorialText").text);
			Assert.Contains("sound: SoundManager2 sound10", game.Output);
			game.Run("frames 60");
			Assert.Contains("sound: MusicManager music0", game.Output);
			Assert.False(game.Host.Run("quit"));
		}
	}
}
