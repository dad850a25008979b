/*
 * Defines the sixteen achievements as shared static instances and records in PlayerPrefs which
 * ones have already been shown. Each achievement's shown flag is stored under the key
 * "Achievement" plus its ID, so IDs must stay unique and unchanged or saved flags would attach to
 * the wrong achievement. ApplicationContext.EndLevel calls CanShowAchievement before paying out
 * bonus points and then SetAchievementAsShown, so each achievement pays out once per saved
 * profile.
 */
using UnityEngine;

public class AchievementManager {
	/// <summary>
	/// Tiers of one type share an AchievementType; the counts that unlock them are checked in
	/// EndLevel, not here.
	/// </summary>
	public static Achievement IN_A_ROW_5 = new Achievement(1, "5 correct choices in a row", 100, 1540272, AchievementType.InARow);
	public static Achievement IN_A_ROW_10 = new Achievement(2, "10 correct choices in a row", 200, 1540282, AchievementType.InARow);
	public static Achievement IN_A_ROW_20 = new Achievement(3, "20 correct choices in a row", 500, 1540292, AchievementType.InARow);
	public static Achievement ONE_HIT_GUESS_10 = new Achievement(4, "10 Cars with 1 Tile", 100, 1540302, AchievementType.OneHitGuess);
	public static Achievement ONE_HIT_GUESS_20 = new Achievement(5, "20 Cars with 1 Tile", 200, 1540312, AchievementType.OneHitGuess);
	public static Achievement ONE_HIT_GUESS_50 = new Achievement(6, "50 Cars with 1 Tile", 1000, 1540332, AchievementType.OneHitGuess);
	public static Achievement LEVELS_COMPLETED_10 = new Achievement(7, "10 Levels Complete", 100, 1540342, AchievementType.LevelsCompleted);
	public static Achievement LEVELS_COMPLETED_20 = new Achievement(8, "20 Levels Complete", 200, 1540352, AchievementType.LevelsCompleted);
	public static Achievement LEVELS_COMPLETED_50 = new Achievement(9, "50 Levels Complete", 300, 1540372, AchievementType.LevelsCompleted);
	public static Achievement LEVELS_COMPLETED_100 = new Achievement(10, "100 Levels Complete", 400, 1540382, AchievementType.LevelsCompleted);
	public static Achievement LEVELS_COMPLETED_200 = new Achievement(11, "200 Levels Complete", 500, 1540402, AchievementType.LevelsCompleted);
	public static Achievement LEVELS_COMPLETED_300 = new Achievement(12, "300 Levels Complete", 1000, 1540442, AchievementType.LevelsCompleted);
	public static Achievement LEVELS_COMPLETED_400 = new Achievement(13, "400 Levels Complete", 5000, 1540472, AchievementType.LevelsCompleted);
	public static Achievement RARE_CARS_3 = new Achievement(14, "3 Rare Cars Unlocked", 100, 1540482, AchievementType.RareCars);
	public static Achievement RARE_CARS_10 = new Achievement(15, "10 Rare Cars Unlocked", 500, 1540492, AchievementType.RareCars);
	public static Achievement RARE_CARS_20 = new Achievement(16, "20 Rare Cars Unlocked", 1000, 1540502, AchievementType.RareCars);
	
	public static void SetAchievementAsShown(Achievement a) {
		// Only the key's presence matters; the stored value 1 is never read back.
		PlayerPrefs.SetInt("Achievement" + a.ID, 1);
	}
	
	public static bool CanShowAchievement(Achievement a) {
		// True until SetAchievementAsShown has written the key, e.g. ID 7 is checked under the key
		// Achievement7.
		return !PlayerPrefs.HasKey("Achievement" + a.ID);
	}
}
