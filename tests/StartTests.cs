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
			Assert.Equal(50, PlayerPrefs.GetInt("MUSIC_SENSIBILITY"));
			Assert.Equal(50, PlayerPrefs.GetInt("SOUND_SENSIBILITY"));
			Assert.Equal("50", PlayerPrefs.GetString("TOUCH_SENSIBILITY_NEW"));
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
			Assert.Equal(0.8f, sm.audio.volume, 3);
			Assert.Contains("sound: SoundManager sound13 volume 0.8", game.Output);
		}
	}

	[Fact]
	public void StartMenuShowsItsButtonsInTheChosenLanguage()
	{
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
