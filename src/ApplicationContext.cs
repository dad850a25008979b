/*
 * Keeps the state of one trivia round and the player's lasting progress. Counters such as score,
 * level and streaks are read and written straight through PlayerPrefs, so they outlive the context
 * object. The current car, its answers and the attempt count exist only in memory. StartNextLevel
 * picks an unplayed car from a category and sets the difficulty; AnswerWasClicked and EndLevel
 * then score the round, save the car to that category's history and collect newly earned
 * achievements.
 */
using System;
using System.Collections;
using UnityEngine;

public class ApplicationContext
{
	private GameDifficulty _difficulty;
	private string _imageName;
	private string[] _possibleAnswers;
	private int _correctAnswerID;
	private bool _didFinishLevel;
	private bool _didFinishGame;
	private int _categoryID;
	private int _guessAttempts;
	private bool _isRareCar;
	/// <summary>
	/// Played-car names of the category the current image came from; loaded by GetNextImage and
	/// extended by EndLevel, so EndLevel relies on StartNextLevel having run first.
	/// </summary>
	private string[] currentPlayedCars;
	
	
	private static ApplicationContext _Current = null;
	public static ApplicationContext Current 
	{
		get 
		{
		if(_Current == null)
		{
		  _Current = new ApplicationContext();
		}
		  return _Current;
		}
	}

	/// <summary>
	/// The next read of Current builds a fresh instance, resetting all in-memory round fields;
	/// PlayerPrefs-backed values are kept.
	/// </summary>
	public static void ClearContext() {
		_Current = null;
	}
	
	private ApplicationContext()
	{
		Debug.Log("CAR TRIVIA: Level " + Level);
	}
	
	public int TotalScore {
		get { return PlayerPrefs.GetInt("TotalScore", 0); }
		set { PlayerPrefs.SetInt("TotalScore", value); }
	}
	
	/// <summary>
	/// Points earned from achievements in the last EndLevel; reset to zero by StartNextLevel.
	/// </summary>
	public int BonusScore;
	
	public int RareCarsUnlocked {
		get { return PlayerPrefs.GetInt("_rareCarsUnlocked", 0); }
		set { PlayerPrefs.SetInt("_rareCarsUnlocked", value); }
	}
	
	public int OneTileGuesses {
		get { return PlayerPrefs.GetInt("OneTileGuesses", 0); }
		set { PlayerPrefs.SetInt("OneTileGuesses", value); }
	}
	
	public int ConsecutiveGuesses
	{
		get { return PlayerPrefs.GetInt("_consecutiveGuesses", 0); }
		set { PlayerPrefs.SetInt("_consecutiveGuesses", value); }
	}
	
	/// <summary>
	/// Achievements first earned in the last EndLevel; rebuilt on every StartNextLevel.
	/// </summary>
	public ArrayList UnlockedAchievements;
	
	public int Level 
	{
		get { return PlayerPrefs.GetInt("_level", 0); }
		set { PlayerPrefs.SetInt("_level", value); }
	}
	
	public GameDifficulty Difficulty {
		get { return _difficulty; }
	}
	
	public string ImageName {
		get { return _imageName; }
	}
	
	public string[] PossibleAnswers {
		get { return _possibleAnswers; }
	}
	
	public int CorrectAnswerID {
		get { return _correctAnswerID; }
	}
	
	public bool DidFinishLevel {
		get { return _didFinishLevel; }
	}
	
	public bool DidFinishGame {
		get { return _didFinishGame; }
	}
	
	public int GuessAttempts {
		get { return _guessAttempts; }
	}
	
	public void StartNextLevel() {

		CarImageList.ConfigureData();
		
		UnlockedAchievements = new ArrayList(8);
		
		Debug.Log("CAR TRIVIA: Level " + Level);
		
		// Categories rotate with the level: with 5 categories, level 7 starts at category 2 and,
		// if that one has nothing left, tries 3, 4, 0, then 1.
		_categoryID = Level % GameSettings.CATEGORY_COUNT;
        CarImage image = null;
		
		for(int cnt = 0; cnt < GameSettings.CATEGORY_COUNT; cnt++) {
        	image = GetNextImage();
        	if(image != null) break;
        
        	_categoryID++;
        	if(_categoryID >= GameSettings.CATEGORY_COUNT) {
				_categoryID = 0;
			}
        }
        // No category yielded a car, so the game counts as finished; the previous round's fields
        // are left as they were.
        if(image == null) {
           	_didFinishGame = true;
           	return;
        }
       	
        int numAnswers = 4;
      	// Level 0–9 uses 3x3 tiles with 2 answers, 10–19 uses 4x4 with 3, 20–29 uses 5x5 with 4,
      	// and 30 or more uses 6x6 with 4.
      	if(Level < 10) {
      		_difficulty = GameDifficulty.Tiles3x3;
      		numAnswers = 2;
      	} else if(Level < 20) {
      		_difficulty = GameDifficulty.Tiles4x4;
      		numAnswers = 3;
    	} else if(Level < 30) {
    		_difficulty = GameDifficulty.Tiles5x5;
    	} else {
    		_difficulty = GameDifficulty.Tiles6x6;
    	}
       	
       	_imageName = image.Name;
       	_possibleAnswers = image.GetRandomizedAnswers(numAnswers);
       	_correctAnswerID = image.correctOptionID;
       	_didFinishLevel = false;
       	_isRareCar = image.IsSpecialCar;
       	_guessAttempts = 0;
       	BonusScore = 0;
       	
       	Debug.Log("CAR TRIVIA - Current Car: " + _imageName);
	}
	
	private CarImage GetNextImage() {
		string prefCategory = "Category" + _categoryID;
		// Also stores the list in currentPlayedCars, which IsStringInPlayedCars and EndLevel use
		// afterwards.
		currentPlayedCars = ArrayPrefs2.GetStringArray(prefCategory);
		
		Debug.Log(String.Format("CAR TRIVIA - Category {0}: {1} images played", _categoryID, currentPlayedCars.Length));
		
		Debug.Log("CAR TRIVIA - Total car groups: " + CarImageList.groupedCars.Count);
		ArrayList carGroup = (ArrayList)CarImageList.groupedCars[_categoryID];
		// Draws random cars and returns the first one not yet played; returns null when the group
		// is empty or all 1000 draws land on played cars.
		for(int cnt = 0; cnt < 1000 && carGroup.Count > 0; cnt++) {
			int rngIndex = UnityEngine.Random.Range(0, carGroup.Count);
			CarImage rngImage = carGroup[rngIndex] as CarImage;
			if(!IsStringInPlayedCars(rngImage.Name))
			{
				return rngImage;
			}
		}
		return null;
	}
	
	private bool IsStringInPlayedCars(string str) {
		for(int cnt = 0; cnt < currentPlayedCars.Length; cnt++) {
			if(currentPlayedCars[cnt].Equals(str))
				return true;
		}
		return false;
	}
	
	public void EvaluateTile(bool isEnabled) {
		if (isEnabled){
		    // Each enabled tile adds 10 points to the saved total.
		    TotalScore += 10;
			}
	}
	
	public void AnswerWasClicked(int answerID) {
		if(answerID == _correctAnswerID) {
			EndLevel();
		} else {
			// Only wrong answers count as attempts, and each costs 100 points; nothing clamps
			// TotalScore, so it can drop below zero.
			_guessAttempts++;
		TotalScore -= 100;
		Debug.Log("Score -= 100");
		}
	}
	
	public void EndLevel() {
		_didFinishLevel = true;
		
		//add the car to the category-history
		string[] newArr = new string[currentPlayedCars.Length + 1];
		for(int cnt = 0; cnt < currentPlayedCars.Length; cnt++) {
			newArr[cnt] = currentPlayedCars[cnt];
		}
		newArr[newArr.Length - 1] = _imageName;
		string prefCategory = "Category" + _categoryID;
		ArrayPrefs2.SetStringArray(prefCategory, newArr);

		Level++;
		// The game counts as finished only if every category's history is as long as its car
		// group.
		_didFinishGame = true;
		for(int cnt = 0; cnt < GameSettings.CATEGORY_COUNT; cnt++) {
			string catPref = "Category" + cnt;
			string[] catArr = ArrayPrefs2.GetStringArray(catPref);
			
			ArrayList carGroup = CarImageList.groupedCars[cnt] as ArrayList;
			if(catArr.Length != carGroup.Count) {
				_didFinishGame = false;
				break;
			}
		}
		
		
		if(_isRareCar) {
			RareCarsUnlocked++;
		}
		
		// Zero wrong answers counts as a one-tile guess and extends the streak; any wrong answer
		// resets the streak to 0.
		if(_guessAttempts == 0) {
			OneTileGuesses++;
			ConsecutiveGuesses++;
		} else {
			ConsecutiveGuesses = 0;
		}
		
		Debug.Log("ConsecutiveGuesses: " + ConsecutiveGuesses);
		Debug.Log("RareCarsUnlocked: " + RareCarsUnlocked);
		Debug.Log("OneTileGuesses: " + OneTileGuesses);
		
		
		// Covers EndLevel being called on a context where StartNextLevel never ran.
		if(UnlockedAchievements == null) {
			UnlockedAchievements = new ArrayList(8);
		}
		
		// Every tier reached so far is added, not only new ones; e.g. at level 20 both the 10 and
		// 20 level tiers go in, and the filter below drops the one already shown.
		if(Level >= 10) {
			UnlockedAchievements.Add(AchievementManager.LEVELS_COMPLETED_10);
		}
		if(Level >= 20) {
			UnlockedAchievements.Add(AchievementManager.LEVELS_COMPLETED_20);
		}
		if(Level >= 50) {
			UnlockedAchievements.Add(AchievementManager.LEVELS_COMPLETED_50);
		}
		if(Level >= 100) {
			UnlockedAchievements.Add(AchievementManager.LEVELS_COMPLETED_100);
		}
		if(Level >= 200) {
			UnlockedAchievements.Add(AchievementManager.LEVELS_COMPLETED_200);
		}
		if(Level >= 300) {
			UnlockedAchievements.Add(AchievementManager.LEVELS_COMPLETED_300);
		}
		if(Level >= 400) {
			UnlockedAchievements.Add(AchievementManager.LEVELS_COMPLETED_400);
		}
		if(RareCarsUnlocked >= 3) {
			UnlockedAchievements.Add(AchievementManager.RARE_CARS_3);
		}
		if(RareCarsUnlocked >= 10) {
			UnlockedAchievements.Add(AchievementManager.RARE_CARS_10);
		}
		if(RareCarsUnlocked >= 20) {
			UnlockedAchievements.Add(AchievementManager.RARE_CARS_20);
		}
		if(OneTileGuesses >= 10) {
			UnlockedAchievements.Add(AchievementManager.ONE_HIT_GUESS_10);
		}
		if(OneTileGuesses >= 20) {
			UnlockedAchievements.Add(AchievementManager.ONE_HIT_GUESS_20);
		}
		if(OneTileGuesses >= 50) {
			UnlockedAchievements.Add(AchievementManager.ONE_HIT_GUESS_50);
		}
		if(ConsecutiveGuesses >= 5) {
			UnlockedAchievements.Add(AchievementManager.IN_A_ROW_5);
		}
		if(ConsecutiveGuesses >= 10) {
			UnlockedAchievements.Add(AchievementManager.IN_A_ROW_10);
		}
		if(ConsecutiveGuesses >= 20) {
			UnlockedAchievements.Add(AchievementManager.IN_A_ROW_20);
		}
		
		// Removals are collected and applied after the loop because changing an ArrayList while
		// enumerating it with foreach throws.
		ArrayList UnlockedAchievementsToRemove = new ArrayList(8);
		foreach(Achievement a in UnlockedAchievements) {
			if(AchievementManager.CanShowAchievement(a)) {
				BonusScore += a.BonusPoints;
				AchievementManager.SetAchievementAsShown(a);
			} else {
				UnlockedAchievementsToRemove.Add(a);
			}
		}

		Debug.Log("Achievements removed: " + UnlockedAchievementsToRemove.Count);
		foreach(Achievement a in UnlockedAchievementsToRemove) {
			UnlockedAchievements.Remove(a);
		}
	}
}
