/*
 * Drives the game through its scenes the way a player would, and checks the results. It taps named
 * quads, presses keys and advances time with Program.Wait, then checks the loaded level, the
 * screen text from Program.Show and the shared ApplicationContext. The constructor wipes saved
 * prefs, the context and the quit flag, so progress from one test does not carry into the next.
 * The helpers build on each other: StartAtMenu sets the level before starting, FinishLevel taps
 * the right answer and waits out the end animation, and Output captures printed text such as
 * OpenURL calls.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Plays through the example host's scenes and frames as a player does: taps, keys and waits.
/// </summary>
public class PlayTests
{
	private const string Brera = "Alfa_Romeo-Brera_2005_1024x768_wallpaper_04";
	
	/// <summary>
	/// xUnit creates a fresh instance for each test, so this reset runs before every one of them.
	/// </summary>
	public PlayTests()
	{
		PlayerPrefs.DeleteAll();
		ApplicationContext.ClearContext();
		CarImageList.ConfigureData();
		// HasQuit is static and several tests assert it after Back or Menu, so it must start
		// false.
		Engine.HasQuit = false;
	}
	
	private static ApplicationContext Context
	{
		get { return ApplicationContext.Current; }
	}
	
	/// <summary>
	/// Starts the game with the saved level and waits out the splash.
	/// </summary>
	private static void StartAtMenu(int level = 0)
	{
		// The level is set before Start so that the menu built after the splash reflects it; level
		// 3 makes the menu show Continue and Restart instead of Play.
		Context.Level = level;
		Program.Start();
		// Three seconds passes the splash, which switches to the menu between 2.9 and 3.1 seconds.
		Program.Wait(3);
		Assert.Equal("MainMenuScene", Engine.LoadedLevel);
	}
	
	/// <summary>
	/// Loads the scene and runs frames until it has started.
	/// </summary>
	private static void Open(string scene)
	{
		Application.LoadLevel(scene);
		// Waiting zero seconds lets the loaded scene start before the caller finds or shows its
		// objects.
		Program.Wait(0);
	}
	
	private static void TapRightAnswer()
	{
		// Answer buttons are named answerButton plus their index, so the context's correct index
		// names the right one.
		Program.Tap("answerButton" + Context.CorrectAnswerID);
	}
	
	/// <summary>
	/// From the game screen: the right answer, the end animation, then Continue.
	/// </summary>
	private static void FinishLevel()
	{
		TapRightAnswer();
		// Six seconds outlasts the end animation; Continue is already on screen three seconds
		// after the right answer.
		Program.Wait(6);
		Program.Tap("continueButton");
	}
	
	/// <summary>
	/// Returns everything written to Console while the action runs. The finally block restores the
	/// previous writer even when an assertion inside throws.
	/// </summary>
	private static string Output(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(console);
		}
		return output.ToString();
	}
	
	[Fact]
	public void BaseGuiScalesByScreenHeight()
	{
		StartAtMenu();
		// Each pair is a screen height and its expected GUI scale: 320 gives 0.5, 640 still gives
		// 0.75 and 641 gives 1.0. The button's y follows as height minus 80 scaled, e.g. 640 - 80
		// * 0.75 = 580.
		foreach (var (height, scale) in new[] { (320, 0.5f), (640, 0.75f), (641, 1.0f) })
		{
			Screen.height = height;
			// The scene is reopened after each height change so that the GUI is built again at the
			// new scale.
			Open("MainMenuScene");
			GUIQuadObj play = Program.Find("playButton");
			Assert.Equal(new Vector2(scale, scale), play.mScale);
			Assert.Equal(new Vector2(480, height - 80 * scale), play.mLocation);
			MainMenuText text = (MainMenuText)UnityEngine.Object.FindSceneObjectsOfType(typeof(MainMenuText))[0];
			// Each scale has its own font set, and the first text must use the first font of the
			// matching set.
			Font[] fonts = scale == 1.0f ? text.fonts100 : scale == 0.75f ? text.fonts075 : text.fonts050;
			Assert.Same(fonts[0], text.guiManager.ptrTextMgr.texts[0].font);
		}
	}
	
	[Fact]
	public void TheSplashGoesToTheMainMenuAfterThreeSeconds()
	{
		Program.Start();
		Program.Wait(2.9f);
		Assert.Equal("SplashScreenScene", Engine.LoadedLevel);
		Program.Wait(0.2f);
		Assert.Equal("MainMenuScene", Engine.LoadedLevel);
	}
	
	[Fact]
	public void TheMainMenuOffersRestartOnlyPastLevelZero()
	{
		StartAtMenu();
		Assert.Contains("text \"Play\"", Program.Show());
		Assert.DoesNotContain("Restart", Program.Show());
		Assert.DoesNotContain("resetButton", Program.Show());
		
		StartAtMenu(3);
		Assert.Contains("text \"Continue\"", Program.Show());
		Assert.Contains("text \"Restart\"", Program.Show());
	}
	
	[Fact]
	public void RestartClearsProgressOnlyAfterYes()
	{
		// A nonzero score shows that Yes resets the score as well as the level.
		Context.TotalScore = 300;
		StartAtMenu(3);
		Program.Tap("resetButton");
		// Show writes newlines in text as backslash-n, so the expected string escapes them.
		Assert.Contains("All progress will be lost.\\nContinue?", Program.Show());
		Program.Tap("noButton");
		Assert.Equal("MainMenuScene", Engine.LoadedLevel);
		Assert.Equal(3, Context.Level);
		
		Program.Tap("resetButton");
		Program.Tap("yesButton");
		Assert.Equal("MainMenuScene", Engine.LoadedLevel);
		Assert.Equal(0, Context.Level);
		Assert.Equal(0, Context.TotalScore);
		Assert.Contains("text \"Play\"", Program.Show());
	}
	
	[Fact]
	public void PlayLoadsALevel()
	{
		StartAtMenu();
		Program.Tap("playButton");
		string screen = Program.Show();
		Assert.Equal("GameScene", Engine.LoadedLevel);
		Assert.Contains("quad answerButton0", screen);
		Assert.Contains("quad answerButton1", screen);
		// This level offers two answers, so no third button exists.
		Assert.DoesNotContain("quad answerButton2", screen);
		foreach (string answer in Context.PossibleAnswers)
		{
			Assert.Contains("text \"" + answer.Replace("\n", "\\n") + "\"", screen);
		}
		Assert.Equal(9, screen.Split('\n').Count(l => l.StartsWith("quad tile")));
		Assert.Contains("text \"Uncover some tiles\"", screen);
	}
	
	[Fact]
	public void ATappedTileIsUncovered()
	{
		StartAtMenu();
		Program.Tap("playButton");
		Program.Tap("tile4");
		GUIQuadObj tile = Program.Find("tile4");
		Assert.False(tile.mEnabled);
		// The tapped tile is disabled and starts fading at once, and it is hidden half a second
		// later.
		Assert.True(tile.mTint.a < 1);
		Assert.Contains("text \"Choose the right car\"", Program.Show());
		Assert.DoesNotContain("Uncover some tiles", Program.Show());
		Program.Wait(0.5f);
		Assert.False(tile.mVisible);
	}
	
	[Fact]
	public void AWrongAnswerCostsHundredAndFlashesThePenalty()
	{
		StartAtMenu();
		Program.Tap("playButton");
		// With two answers, 1 minus the correct index is the other button.
		Program.Tap("answerButton" + (1 - Context.CorrectAnswerID));
		// A wrong answer from a zero score leaves -100.
		Assert.Contains("text \"Score: -100\"", Program.Show());
		Assert.Contains("quad penalty", Program.Show());
		Program.Wait(2);
		Assert.DoesNotContain("quad penalty", Program.Show());
	}
	
	[Fact]
	public void TheRightAnswerEndsTheLevelAndContinueRoutesOn()
	{
		StartAtMenu();
		Program.Tap("playButton");
		Program.Tap("tile0");
		TapRightAnswer();
		Assert.Contains("quad bonus1", Program.Show());
		Assert.DoesNotContain("quad bonus0", Program.Show());
		Program.Wait(3);
		// One tile was uncovered, so eight stay covered at ten points each: 80, against 90 when
		// none is uncovered.
		Assert.Contains("text \"Score: 80\"", Program.Show());
		Assert.Contains("text \"Continue\"", Program.Show());
		Program.Tap("continueButton");
		Assert.Equal("LevelCompleteScene", Engine.LoadedLevel);
		
		// A tenth level solved with no wrong answer earns an achievement, shown first.
		Context.OneTileGuesses = 9;
		// Continue here starts the next game; after the count of nine set above, FinishLevel
		// solves the level that makes ten.
		Program.Tap("continueButton");
		FinishLevel();
		Assert.Equal("EarnedAchievementsScene", Engine.LoadedLevel);
	}
	
	[Fact]
	public void TheAchievementsScreenShowsEachAndAddsTheBonus()
	{
		Context.OneTileGuesses = 9;
		Context.RareCarsUnlocked = 2;
		for (int i = 0; i < 10; i++)
		{
			ContextTests.PlayAllBut(i, i == 0 ? new[] { Brera } : new string[0]);
		}
		// Starting at level 9 makes the finished level the tenth.
		StartAtMenu(9);
		Program.Tap("playButton");
		FinishLevel();
		string screen = Program.Show();
		Assert.Contains("text \"10 Levels Complete (100 points)\"", screen);
		Assert.Contains("text \"3 Rare Cars Unlocked (100 points)\"", screen);
		Assert.Contains("text \"10 Cars with 1 Tile (100 points)\"", screen);
		Assert.Contains("quad rewrdIcon2", screen);
		// Nine covered tiles and the three bonuses.
		Assert.Equal(90 + 300, Context.TotalScore);
		
		Program.Tap("playButton");
		Assert.Equal("GameCompleteScene", Engine.LoadedLevel);
		Open("EarnedAchievementsScene");
		Program.Key(KeyCode.Menu);
		Assert.True(Engine.HasQuit);
	}
	
	[Fact]
	public void LevelCompleteShowsTheLevelAndLeadsToTheRateScreenAfterLevel100()
	{
		StartAtMenu();
		Program.Tap("playButton");
		FinishLevel();
		Assert.Contains("text \"Level 1 of 400 Completed\"", Program.Show());
		Assert.Contains("text \"Score: 90\"", Program.Show());
		Program.Tap("continueButton");
		Assert.Equal("GameScene", Engine.LoadedLevel);
		Assert.Equal(1, Context.Level);
		
		// Setting the level directly and backing out to the menu reaches level 100 without playing
		// the 99 levels before it.
		Context.Level = 99;
		Program.Key(KeyCode.Escape);
		Program.Tap("playButton");
		FinishLevel();
		// Level 100 earns the achievements of 10, 20, 50 and 100 levels first.
		Program.Tap("playButton");
		Assert.Contains("text \"Level 100 of 400 Completed\"", Program.Show());
		Program.Tap("continueButton");
		Assert.Equal("RateMeScene", Engine.LoadedLevel);
	}
	
	[Fact]
	public void TheRateScreenOpensTheStoreAndContinues()
	{
		StartAtMenu(100);
		Open("RateMeScene");
		Assert.Contains("text \"Rate now!\"", Program.Show());
		// Android gives the market link and iPhone gives the other; the platform is set back
		// afterwards because the constructor does not reset it.
		Assert.Contains("OpenURL: market://details?id=", Output(() => Program.Tap("menuButton")));
		Application.platform = RuntimePlatform.IPhonePlayer;
		Assert.Contains("OpenURL: https://userpub.itunes.apple.com/", Output(() => Program.Tap("menuButton")));
		Application.platform = RuntimePlatform.Android;
		
		Program.Tap("playButton");
		Assert.Equal("GameScene", Engine.LoadedLevel);
		Assert.Equal(100, Context.Level);
		Open("RateMeScene");
		Program.Key(KeyCode.Escape);
		Assert.True(Engine.HasQuit);
	}
	
	[Fact]
	public void GameCompleteShowsTheFinalScore()
	{
		for (int i = 0; i < 10; i++)
		{
			ContextTests.PlayAllBut(i, i == 0 ? new[] { ContextTests.Names(0)[1] } : new string[0]);
		}
		foreach (Achievement a in new[] { AchievementManager.LEVELS_COMPLETED_10, AchievementManager.LEVELS_COMPLETED_20,
			AchievementManager.LEVELS_COMPLETED_50, AchievementManager.LEVELS_COMPLETED_100, AchievementManager.LEVELS_COMPLETED_200,
			AchievementManager.LEVELS_COMPLETED_300, AchievementManager.LEVELS_COMPLETED_400 })
		{
			// With every level achievement marked as shown, finishing the last level skips the
			// achievements screen and goes straight to GameCompleteScene.
			AchievementManager.SetAchievementAsShown(a);
		}
		Context.TotalScore = 1000;
		StartAtMenu(399);
		Program.Tap("playButton");
		FinishLevel();
		Assert.Equal("GameCompleteScene", Engine.LoadedLevel);
		Assert.Contains("text \"Final Score: 1360\"", Program.Show());
		
		// Back tries the next level, which there is none of; Menu goes to the main menu.
		Program.Key(KeyCode.Escape);
		Assert.Equal("GameCompleteScene", Engine.LoadedLevel);
		Program.Key(KeyCode.Menu);
		Assert.Equal("MainMenuScene", Engine.LoadedLevel);
	}
	
	[Fact]
	public void TheSoundButtonPausesAndResumesTheMusic()
	{
		StartAtMenu();
		Program.Tap("playButton");
		// The source is held so the same one can be checked through pause and resume.
		AudioSource music = SingletonMusic.Current.MyAudioSource;
		Assert.True(music.isPlaying);
		Program.Tap("audioButton");
		Assert.False(music.isPlaying);
		Assert.False(GameSettings.IsSoundOn);
		// The UV picks the icon from its texture: 64 across for sound off, 0 for sound on.
		Assert.Equal(new Vector2(64, 64), Program.Find("audioButton").mUV);
		Program.Tap("audioButton");
		Assert.True(music.isPlaying);
		Assert.Equal(new Vector2(0, 64), Program.Find("audioButton").mUV);
	}
	
	[Fact]
	public void AFacebookButtonLogsInAndPostsTheScore()
	{
		StartAtMenu();
		Program.Tap("playButton");
		FinishLevel();
		string output = Output(() => Program.Tap("facebookButton"));
		Assert.Contains("Facebook login", output);
		// The post follows once the login dialog has completed, a frame later.
		output = Output(() => Program.Wait(0.1f));
		// One solved level with nine covered tiles gives the 1 car and 90 points in the post.
		Assert.Contains("I just named 1 cars, and scored 90!", output);
	}
	
	[Fact]
	public void BackAndMenuKeys()
	{
		StartAtMenu();
		Program.Tap("playButton");
		Program.Key(KeyCode.Menu);
		Assert.Equal("MainMenuScene", Engine.LoadedLevel);
		
		Program.Tap("playButton");
		FinishLevel();
		// Back on the level complete screen starts the next game instead of going to the menu.
		Program.Key(KeyCode.Escape);
		Assert.Equal("GameScene", Engine.LoadedLevel);
		FinishLevel();
		Program.Key(KeyCode.Menu);
		Assert.Equal("MainMenuScene", Engine.LoadedLevel);
		
		// Back on the main menu quits.
		Program.Key(KeyCode.Escape);
		Assert.True(Engine.HasQuit);
	}
}
