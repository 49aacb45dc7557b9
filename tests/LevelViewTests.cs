/*
 * Drives the level-select scene through Game, which starts a scene from seeded prefs text and runs
 * scripted commands such as frames, click, new and add. Each test then checks button colours and
 * labels, the loaded level, prefs keys and the printed output. Each test opens its own Game in a
 * using block. ButtonColor and ButtonText find a page slot by its two-digit name, Button01 to
 * Button12 and Text01 to Text12.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The level view: progress colours and clickability, paging, the coin-locked level sets and the sell page.
public class LevelViewTests
{
	/// <summary>
	/// Two levels are finished (both per-level flags are 1) and the progress limit is on. Each line
	/// has the form key, tab, type letter, tab, value, which is the prefs text Game takes.
	/// </summary>
	const string Progress = "KEY_ENABLE_LEVEL_PROGRESS\ti\t1\nKEY_AKTUELL_ABGESCHLOSSEN\ti\t2\nKEY_LEVEL_ABGESCHLOSSEN_NR1\ti\t1\nKEY_LEVEL_ABGESCHLOSSEN_NR2\ti\t1\n";
	/// <summary>
	/// Turns the progress limit off, so only the coin locks decide which levels are open.
	/// </summary>
	const string NoLimit = "KEY_ENABLE_LEVEL_PROGRESS\ti\t0\n";

	/// <summary>
	/// n.ToString("00") pads to two digits, so 3 finds Button03.
	/// </summary>
	static Color ButtonColor(int n) { return GameObject.Find("Button" + n.ToString("00")).renderer.material.color; }
	static string ButtonText(int n) { return GameObject.Find("Text" + n.ToString("00")).GetComponent<TextMesh>().text; }

	static void AssertRgb(float r, float g, float b, Color c)
	{
		// Compares the three channels as one exact array, so a failure shows all of them; alpha is
		// not compared.
		Assert.Equal(new[] { r, g, b }, new[] { c.r, c.g, c.b });
	}

	[Fact]
	public void FinishedLevelsAndTheNextThreeAreOpenWithTheProgressLimit()
	{
		using (var game = new Game(25, Progress))
		{
			game.Run("frames 150");
			// Finished levels 1 and 2 are red-tinted, the next three after them (3 to 5) are
			// yellow, and 6 to 12 are grey.
			AssertRgb(0.9f, 0.5f, 0.5f, ButtonColor(1));
			AssertRgb(0.9f, 0.5f, 0.5f, ButtonColor(2));
			for (int n = 3; n <= 5; n++) AssertRgb(1, 1, 0, ButtonColor(n));
			for (int n = 6; n <= 12; n++) AssertRgb(0.33f, 0.33f, 0.33f, ButtonColor(n));
			// A grey button does nothing, so the scene stays 25; a yellow button loads its own
			// level number.
			game.Run("click Button06", "frames 100");
			Assert.Equal(25, Application.loadedLevel);
			game.Run("click Button03", "frames 100");
			Assert.Equal(3, Application.loadedLevel);
		}
	}

	[Fact]
	public void PagingShowsTheNextTwelveLevelsWithTheSetPricesAndTheMenuButtonGoesBack()
	{
		using (var game = new Game(25, Progress))
		{
			// One Forward click moves to page 1, whose slots hold levels 13 to 24.
			game.Run("frames 150", "click Forward", "frames 30");
			Assert.Equal("13", ButtonText(1));
			Assert.Equal("24", ButtonText(12));
			// Each of the three sets on this page shows a price of 70 coins.
			foreach (string set in new[] { "A", "B", "C" })
			{
				Assert.Equal("70", GameObject.Find("CoinsNeeded-" + set).GetComponent<TextMesh>().text);
				Assert.True(GameObject.Find("CoinsNeeded-" + set).renderer.enabled);
			}
			game.Run("click Backward", "frames 30");
			Assert.Equal("1", ButtonText(1));
			game.Run("click Hauptmenue", "frames 200");
			Assert.Equal(0, Application.loadedLevel);
		}
	}

	[Theory]
	[InlineData(11, "1", 0)]
	[InlineData(12, "13", 1)]
	[InlineData(24, "13", 1)]
	public void TheViewOpensOnThePageThatHoldsTheNextLevelOrTheLastPage(int finished, string firstButton, int page)
	{
		// With f levels finished, the view opens on page f / 12, the page of level f + 1, held at
		// page 1. So 11 gives page 0 starting at 1, 12 gives page 1 starting at 13, and 24 would
		// give page 2 but stays on page 1.
		using (var game = new Game(25, "KEY_AKTUELL_ABGESCHLOSSEN\ti\t" + finished + "\n"))
		{
			game.Run("frames 150");
			Assert.Equal(firstButton, ButtonText(1));
			Assert.Equal(page, MenueMain.levelSetCurr);
		}
	}

	[Fact]
	public void ATapOnTheCoinDisplayLeavesTheLevelButtonsWorking()
	{
		using (var game = new Game(25))
		{
			// Clicking the coin display first must not swallow later input: Button01 still loads
			// level 1.
			game.Run("frames 150", "click Geld", "frames 30", "click Button01", "frames 100");
			Assert.Equal(1, Application.loadedLevel);
		}
	}

	[Fact]
	public void AnUnlockIsPaidFromTheBalanceAndAnEmptyBalanceRefusesIt()
	{
		// With no coins, set A's Lockable-A icon stays hidden. The click leaves LEVLCK$13 in
		// place, and Button01 on page 1 (level 13) does not load.
		using (var game = new Game(25, NoLimit))
		{
			game.Run("frames 150", "click Forward", "frames 30");
			Assert.False(GameObject.Find("Lockable-A").renderer.enabled);
			game.Run("click Lockable-A", "frames 60");
			Assert.True(PlayerPrefs.HasKey("LEVLCK$13"));
			game.Run("click Button01", "frames 100");
			Assert.Equal(25, Application.loadedLevel);
		}
		// The key seeded with 100 pays for the unlock. After one click on set A, the second key
		// reads 70, the LEVLCK$ entries for 13 to 16 are gone while 17 keeps its entry, and the
		// coin text shows 100 − 70 = 30.
		using (var game = new Game(25, NoLimit + "$T$A$P$J$O$Y$%\ti\t100\n"))
		{
			game.Run("frames 150", "click Forward", "frames 30");
			Assert.True(GameObject.Find("Lockable-A").renderer.enabled);
			Assert.False(GameObject.Find("Lockable-B").renderer.enabled);
			game.Run("click Lockable-A", "frames 60");
			Assert.Equal(70, PlayerPrefs.GetInt("$T$A$P$B$O$U$G$H$T$S%"));
			for (int n = 13; n <= 16; n++) Assert.False(PlayerPrefs.HasKey("LEVLCK$" + n));
			Assert.True(PlayerPrefs.HasKey("LEVLCK$17"));
			Assert.Contains(" 30 ", GameObject.Find("GeldText").GetComponent<TextMesh>().text);
			game.Run("click Button01", "frames 100");
			Assert.Equal(13, Application.loadedLevel);
		}
	}

	[Fact]
	public void TappingALockedLevelLeavesTheOtherButtonsWorking()
	{
		using (var game = new Game(25, NoLimit))
		{
			// Level 13 is still locked here. Tapping it must not block input, so after paging
			// back, Button01 loads level 1.
			game.Run("frames 150", "click Forward", "frames 30", "click Button01", "frames 100", "click Backward", "frames 30", "click Button01", "frames 100");
			Assert.Equal(1, Application.loadedLevel);
		}
	}

	[Fact]
	public void ALevelButtonsIntroMovePlaysBackFromTheEndOfItsOwnClip()
	{
		using (var game = new Game(25))
		{
			foreach (string kind in new[] { "ButtonLevelView", "ButtonLevelViewAds" })
			{
				// Builds a bare button with a 0.8-second aniButtonMoveTopDown clip, once for each
				// script kind. Attaching the script must set the clip time to its end, 0.8.
				game.Run("new B" + kind, "add B" + kind + " MeshRenderer", "add B" + kind + " Animation", "clip B" + kind + " aniButtonMoveTopDown 0.8",
					"add B" + kind + " " + kind + " goText=Text01");
				Assert.Equal(0.8f, GameObject.Find("B" + kind).animation["aniButtonMoveTopDown"].time);
			}
		}
	}

	[Fact]
	public void TheLevelViewWithoutAdsPagesBackInTheFreeVersion()
	{
		// Reads the level-view scene text from the player's scene folder, four directories above
		// the test binaries, and edits it into the ad-free variant. Lines with LockingStation are
		// dropped, ButtonLevelViewAds becomes ButtonLevelView, and LOCKING_STATION becomes
		// NoStation.
		string[] scene = File.ReadAllLines(Path.Combine(AppContext.BaseDirectory, "../../../../player/scenes/ROBOX_LEVELVIEW.txt"))
			.Where(l => !l.Contains(" LockingStation ")).Select(l => l.Replace("ButtonLevelViewAds", "ButtonLevelView").Replace("LOCKING_STATION", "NoStation")).ToArray();
		using (var game = new Game(28, NoLimit + "$F$r$e$e$V$W$A%\ti\t1\n"))
		{
			// The builder ignores the scene name and runs the edited lines, so LoadScene(25)
			// builds the variant instead of the stock scene.
			Engine.SceneBuilder = name => game.Run(scene);
			Engine.LoadScene(25);
			game.Run("frames 150", "click Forward", "frames 30", "click Backward", "frames 30");
			// Paging back must not print the buttonLevelViewBackward error. Page 0 then starts at
			// level 1 again, and the sell light is off.
			Assert.DoesNotContain("error: buttonLevelViewBackward", game.Output);
			Assert.Equal("1", ButtonText(1));
			Assert.False(GameObject.Find("SellLight").light.enabled);
		}
	}

	[Fact]
	public void TheFreeVersionShowsTheSellPageAfterTheLastPageAndItsClickOpensTheStore()
	{
		using (var game = new Game(25, NoLimit + "$F$r$e$e$V$W$A%\ti\t1\n"))
		{
			game.Run("frames 150", "click Forward", "frames 30");
			Assert.False(GameObject.Find("SellPlayStore").renderer.enabled);
			game.Run("click Forward", "frames 30");
			Assert.True(GameObject.Find("SellPlayStore").renderer.enabled);
			game.Run("click SellPlayStore");
			Assert.Contains("url: market://", game.Output);
		}
	}
}
