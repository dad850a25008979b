/*
 * Holds one achievement's fixed data: numeric ID, display name, bonus points, an external ID and
 * its category.
 */
using System;

public class Achievement {
	public int ID;
	public string Name;
	public int BonusPoints;
	public int OpenFeintID;
	public AchievementType Type;
	
	public Achievement(int id, string name, int bonusPoints, int openFeintID, AchievementType type) {
		ID = id;
		Name = name;
		BonusPoints = bonusPoints;
		OpenFeintID = openFeintID;
		Type = type;
	}
}
