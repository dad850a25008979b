using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ContextTests
{
	private const string Brera = "Alfa_Romeo-Brera_2005_1024x768_wallpaper_04";
	
	public ContextTests()
	{
		PlayerPrefs.DeleteAll();
		ApplicationContext.ClearContext();
		CarImageList.ConfigureData();
	}
	
	internal static string[] Names(int category)
	{
		return ((ArrayList)CarImageList.groupedCars[category]).Cast<CarImage>().Select(c => c.Name).ToArray();
	}
	
	/// <summary>
	/// Marks every car of the category as played but those named.
	/// </summary>
	internal static void PlayAllBut(int category, params string[] left)
	{
		ArrayPrefs2.SetStringArray("Category" + category, Names(category).Except(left).ToArray());
	}
	
	[Fact]
	public void StartNextLevelTriesCategoryLevelMod10First()
	{
		ApplicationContext.Current.Level = 13;
		ApplicationContext.Current.StartNextLevel();
		Assert.Contains(ApplicationContext.Current.ImageName, Names(3));
		
		PlayAllBut(3);
		ApplicationContext.Current.StartNextLevel();
		Assert.Contains(ApplicationContext.Current.ImageName, Names(4));
		
		// An empty group is passed over as well.
		ArrayList group = (ArrayList)CarImageList.groupedCars[4];
		CarImageList.groupedCars[4] = new ArrayList();
		try
		{
			ApplicationContext.Current.StartNextLevel();
			Assert.Contains(ApplicationContext.Current.ImageName, Names(5));
		}
		finally
		{
			CarImageList.groupedCars[4] = group;
		}
	}
	
	[Fact]
	public void StartNextLevelSetsDifficultyAndAnswersByLevel()
	{
		var expected = new[] {
			(0, GameDifficulty.Tiles3x3, 2), (9, GameDifficulty.Tiles3x3, 2),
			(10, GameDifficulty.Tiles4x4, 3), (19, GameDifficulty.Tiles4x4, 3),
			(20, GameDifficulty.Tiles5x5, 4), (29, GameDifficulty.Tiles5x5, 4),
			(30, GameDifficulty.Tiles6x6, 4), (399, GameDifficulty.Tiles6x6, 4) };
		foreach (var (level, difficulty, answers) in expected)
		{
			ApplicationContext.Current.Level = level;
			ApplicationContext.Current.StartNextLevel();
			Assert.Equal(difficulty, ApplicationContext.Current.Difficulty);
			Assert.Equal(answers, ApplicationContext.Current.PossibleAnswers.Length);
		}
	}
	
	[Fact]
	public void TheCorrectAnswerIsTheCarsName()
	{
		PlayAllBut(0, Brera);
		ApplicationContext.Current.StartNextLevel();
		Assert.Equal(Brera, ApplicationContext.Current.ImageName);
		Assert.Equal("Alfa Romeo\nBrera", ApplicationContext.Current.PossibleAnswers[ApplicationContext.Current.CorrectAnswerID]);
		Assert.False(ApplicationContext.Current.DidFinishLevel);
	}
	
	[Fact]
	public void WhenEveryCarIsPlayedTheGameIsFinished()
	{
		for (int i = 0; i < 10; i++)
		{
			PlayAllBut(i);
		}
		ApplicationContext.Current.Level = 400;
		ApplicationContext.Current.StartNextLevel();
		Assert.True(ApplicationContext.Current.DidFinishGame);
	}
	
	[Fact]
	public void AWrongAnswerCostsHundredAndCountsAnAttempt()
	{
		ApplicationContext.Current.StartNextLevel();
		ApplicationContext.Current.AnswerWasClicked(1 - ApplicationContext.Current.CorrectAnswerID);
		Assert.Equal(-100, ApplicationContext.Current.TotalScore);
		Assert.Equal(1, ApplicationContext.Current.GuessAttempts);
		Assert.False(ApplicationContext.Current.DidFinishLevel);
		
		// The streak ends with the level that had a wrong answer.
		ApplicationContext.Current.ConsecutiveGuesses = 3;
		ApplicationContext.Current.AnswerWasClicked(ApplicationContext.Current.CorrectAnswerID);
		Assert.Equal(0, ApplicationContext.Current.ConsecutiveGuesses);
		Assert.Equal(0, ApplicationContext.Current.OneTileGuesses);
	}
	
	[Fact]
	public void TheRightAnswerEndsTheLevel()
	{
		string other = Names(0)[1];
		PlayAllBut(0, Brera, other);
		ApplicationContext.Current.OneTileGuesses = 9;
		while (ApplicationContext.Current.ImageName != Brera)
		{
			ApplicationContext.Current.StartNextLevel();
		}
		ApplicationContext.Current.AnswerWasClicked(ApplicationContext.Current.CorrectAnswerID);
		
		Assert.True(ApplicationContext.Current.DidFinishLevel);
		Assert.Contains(Brera, ArrayPrefs2.GetStringArray("Category0"));
		Assert.Equal(1, ApplicationContext.Current.Level);
		Assert.Equal(10, ApplicationContext.Current.OneTileGuesses);
		Assert.Equal(1, ApplicationContext.Current.ConsecutiveGuesses);
		Assert.Equal(1, ApplicationContext.Current.RareCarsUnlocked);
		Assert.Equal(new object[] { AchievementManager.ONE_HIT_GUESS_10 }, ApplicationContext.Current.UnlockedAchievements.ToArray());
		Assert.Equal(100, ApplicationContext.Current.BonusScore);
		
		// Level 10 tries category 0 first, where only the other car is left; the one-hit achievement
		// is not paid again.
		ApplicationContext.Current.Level = 10;
		ApplicationContext.Current.StartNextLevel();
		Assert.Equal(other, ApplicationContext.Current.ImageName);
		ApplicationContext.Current.AnswerWasClicked(ApplicationContext.Current.CorrectAnswerID);
		Assert.Equal(new object[] { AchievementManager.LEVELS_COMPLETED_10 }, ApplicationContext.Current.UnlockedAchievements.ToArray());
		Assert.Equal(100, ApplicationContext.Current.BonusScore);
	}
	
	[Fact]
	public void TwentyRightAnswersInARowUnlockTheStreakAchievements()
	{
		ArrayList unlocked = new ArrayList();
		for (int i = 0; i < 20; i++)
		{
			ApplicationContext.Current.StartNextLevel();
			ApplicationContext.Current.AnswerWasClicked(ApplicationContext.Current.CorrectAnswerID);
			unlocked.AddRange(ApplicationContext.Current.UnlockedAchievements);
		}
		Assert.Single(unlocked.Cast<Achievement>(), a => a == AchievementManager.IN_A_ROW_5);
		Assert.Single(unlocked.Cast<Achievement>(), a => a == AchievementManager.IN_A_ROW_10);
		Assert.Single(unlocked.Cast<Achievement>(), a => a == AchievementManager.IN_A_ROW_20);
	}
}
