/*
 * Drives the Splash, Strips, Menu and Leveling scenes through the Play commands and checks their
 * navigation and settings. Tests click through menu pages and dialogs, then assert on labels in
 * Engine.screen, on OpenURL lines gathered in Engine.log, on AudioListener volume and PlayerPrefs,
 * and on which scene is loaded. Level unlocking is driven by writing High Score prefs directly
 * before clicking a level button.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashSavesHalfVolumeThenLoadsStrips()
	{
		// Splash sets the volume to one half, saves it, and loads Strips between 2.9 and 3.1 s.
		Start("Splash");
		Run("wait 0.1");
		Assert.Equal(0.5f, AudioListener.volume);
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Volume"));
		Run("wait 2.8");
		Assert.Equal("Splash", Scene);
		Run("wait 0.2");
		Assert.Equal("Strips", Scene);
	}

	[Theory]
	[InlineData("click skip", 0.1)]
	[InlineData("wait 0.1", 5)]
	public void StripsMuteAndLoadTheMenuOnSkipOrAfterTheTimer(string command, double seconds)
	{
		Start("Strips");
		int frames = 0;
		// Repeats the command until the scene leaves Strips, capped at 60 runs. Each run is
		// counted as 0.1 s, so skip must leave within 1 or 2 runs and the timer within 50 or 51,
		// about 5 s.
		for (; Scene == "Strips" && frames < 60; frames++) Run(command);
		Assert.Equal("Menu", Scene);
		// Strips leaves the volume at 0.
		Assert.Equal(0f, AudioListener.volume);
		Assert.InRange(frames * 0.1, seconds - 0.05, seconds + 0.15);
	}

	[Fact]
	public void MenuPagesHowToPagesAndAbout()
	{
		Start("Menu");
		Run("wait 0.1");
		Assert.True(Shows("Main") && Shows("Cara Main") && Shows("share") && Shows("next"));
		Run("click next", "wait 0.1");
		Assert.True(Shows("Pengaturan") && Shows("Tentang") && Shows("back"));
		Assert.False(Shows("Main"));
		// Cara Main opens the how-to pages: after two nexts the main page is still hidden, and the
		// third next returns to it.
		Run("click back", "click Cara Main", "click next", "click next", "wait 0.1");
		Assert.False(Shows("Main"));
		Run("click next", "wait 0.1");
		Assert.True(Shows("Main"));
		Run("click next", "click Tentang", "wait 0.1");
		// Tentang opens the about page with facebook and twitter links; exit there returns to the
		// page with Pengaturan.
		Assert.True(Shows("facebook") && Shows("twitter"));
		Assert.False(Shows("Pengaturan"));
		Run("click exit", "wait 0.1");
		Assert.True(Shows("Pengaturan"));
	}

	[Fact]
	public void ShareAndLinkButtonsOpenTheirUrls()
	{
		Start("Menu");
		Run("click share", "click tweet", "click next", "click Tentang", "click facebook", "click twitter");
		// The share, tweet and two about-page link buttons each log one OpenURL line, in click
		// order.
		Assert.Equal(new[] {
			"OpenURL https://facebook.com/sharer/sharer.php?u=https://play.google.com/store/apps/details?id=com.example.homeworkgame",
			"OpenURL http://twitter.com/intent/tweet?text=Ayo berpetualang bersama Ade, Bantu dia mengerjakan PR nya! Download game androidnya di Playstore: http://download.example/game .[ @ExampleStudio ]",
			"OpenURL http://m.facebook.com/examplestudio",
			"OpenURL http://twitter.com/examplestudio" }, Engine.log.Where(line => line.StartsWith("OpenURL")));
	}

	[Fact]
	public void TheVolumeSliderSetsTheListenerAndThePref()
	{
		Start("Menu");
		Run("click next", "click Pengaturan", "slide 0.3", "wait 0.1");
		Assert.Equal(0.3f, AudioListener.volume);
		Assert.Equal(0.3f, PlayerPrefs.GetFloat("Volume"));
		// back from settings returns to the page with Pengaturan.
		Run("click back", "wait 0.1");
		Assert.True(Shows("Pengaturan"));
	}

	[Fact]
	public void DeletingSavedDataWipesUnlocksAndRanksButKeepsHalfVolume()
	{
		Start("Menu");
		PlayerPrefs.SetFloat("High Score 1", 600);
		PlayerPrefs.SetString("Rank 1", "★");
		Run("click next", "click Pengaturan", "click Hapus data", "wait 0.1");
		Assert.True(Shows("Kembalikan Game ke \npengaturan awal ?"));
		// Hapus data asks first; Batal returns to the settings slider with prefs untouched, while
		// ok wipes scores and ranks and sets volume back to 0.5 in both pref and listener.
		Run("click Batal", "wait 0.1");
		Assert.Contains(Engine.screen, c => c.kind == "Slider");
		Assert.Equal(600f, PlayerPrefs.GetFloat("High Score 1"));
		Run("click Hapus data", "click ok", "wait 0.1");
		Assert.Equal(0f, PlayerPrefs.GetFloat("High Score 1"));
		Assert.Equal("", PlayerPrefs.GetString("Rank 1"));
		Assert.Equal(0.5f, PlayerPrefs.GetFloat("Volume"));
		Assert.Equal(0.5f, AudioListener.volume);
	}

	[Fact]
	public void ExitAsksFirstAndEscapeAsksOnlyOnAndroid()
	{
		Start("Menu");
		Run("click exit", "wait 0.1");
		Assert.True(Shows("Keluar dari \npermainan ?"));
		Assert.False(Shows("Main"));
		Run("click Batal", "wait 0.1");
		Assert.True(Shows("Main"));
		Application.platform = RuntimePlatform.WindowsEditor;
		// Escape opens the exit question only on Android; on the editor platform the menu stays,
		// and only ok in that question sets quit.
		Run("key Escape", "wait 0.1");
		Assert.True(Shows("Main"));
		Application.platform = RuntimePlatform.Android;
		Run("key Escape", "wait 0.1");
		Assert.True(Shows("Keluar dari \npermainan ?"));
		Assert.False(Engine.quit);
		Run("click ok");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void MainLoadsTheLevelSelect()
	{
		Start("Menu");
		Run("click Main");
		Assert.Equal("Leveling", Scene);
		Assert.True(ShowsButton("Level 1"));
		Assert.False(Shows("Main"));
	}

	[Fact]
	public void LevelSelectOpensLevelOneLocksTheRestAndGoesBackToTheMenu()
	{
		Start("Leveling");
		// Without High Score 1, Level 2 is locked and its click keeps Leveling, while Level 1 has
		// the open skin and loads.
		Run("click Level 2");
		Assert.Equal("Leveling", Scene);
		Assert.Equal("open", SkinOf("Level 1"));
		Assert.Equal("locked", SkinOf("Level 2"));
		Run("click back");
		Assert.Equal("Menu", Scene);
		Start("Leveling");
		Run("click Level 1");
		Assert.Equal("Level 1", Scene);
	}

	[Fact]
	public void APlayedLevelShowsItsRankAndOpensTheNext()
	{
		Start("Leveling");
		// Prefs written after the scene starts still take effect by the next frame: the rank
		// label, the played skin and the unlocked Level 2 follow.
		PlayerPrefs.SetFloat("High Score 1", 600);
		PlayerPrefs.SetString("Rank 1", "★ ★   ");
		Run("wait 0.1");
		Assert.Contains(Engine.screen, c => c.kind == "Label" && c.text == "★ ★   ");
		Assert.Equal("played", SkinOf("Level 1"));
		Assert.Equal("open", SkinOf("Level 2"));
		Run("click Level 2");
		Assert.Equal("Level 2", Scene);
	}

	[Fact]
	public void EachLevelOpensOnlyWhenThePreviousHasAHighScore()
	{
		for (int n = 2; n <= 16; n++)
		{
			// Six levels per page: (n - 1) / 6 nexts reach level n, so 2 to 6 need none, 7 to 12
			// one and 13 to 16 two.
			string[] pages = Enumerable.Repeat("click next", (n - 1) / 6).ToArray();
			Start("Leveling");
			Run(pages);
			Run("click Level " + n);
			Assert.Equal("Leveling", Scene);
			Start("Leveling");
			// A best of just 1 on the previous level is enough to unlock level n.
			PlayerPrefs.SetFloat("High Score " + (n - 1), 1);
			Run(pages);
			Run("click Level " + n);
			Assert.Equal("Level " + n, Scene);
		}
	}

	[Fact]
	public void LevelPagesGoForwardAndBack()
	{
		Start("Leveling");
		Run("click next", "wait 0.1");
		Assert.True(Shows("Level 7") && Shows("Level 12"));
		// Level 12 is shown on this page while Shows("Level 1") is false, so the check is against
		// the whole label.
		Assert.False(Shows("Level 1"));
		Run("click next", "wait 0.1");
		Assert.True(Shows("Level 13") && Shows("Level 16"));
		Run("click back", "click back", "wait 0.1");
		Assert.True(Shows("Level 1"));
		Assert.Equal("Leveling", Scene);
	}

	[Fact]
	public void TheMenuCharacterAnimatesSoonAfterLanding()
	{
		Start("Menu");
		// Landing leaves the menu character's animator off; it turns on within 0.1 s.
		Run("touch MenuPlayer Ground");
		Assert.False(Get<Animator>("MenuPlayer").enabled);
		Run("wait 0.1");
		Assert.True(Get<Animator>("MenuPlayer").enabled);
	}
}
