/*
 * Declares board sizes for difficulty and achievement categories, the latter numbered from 1.
 */
using UnityEngine;

public enum GameDifficulty {
	Tiles3x3,
	Tiles4x4,
	Tiles5x5,
	Tiles6x6
}

public enum AchievementType {	
	InARow=1,
	OneHitGuess,
	LevelsCompleted,
	RareCars
}
