/*
 * On tap, chooses the next scene: earned achievements if any were unlocked, otherwise game
 * complete if the game is finished, otherwise level complete.
 */
using UnityEngine;

public class ContinueButton : MonoBehaviour
{
	private void onGUIDown(iPhoneTouch pTouch)
	{
    // The list is checked for null first, so a missing list falls through to the other two cases.
    if(ApplicationContext.Current.UnlockedAchievements != null 
       && ApplicationContext.Current.UnlockedAchievements.Count > 0)
    {
      Application.LoadLevel("EarnedAchievementsScene");
    }
    else if(ApplicationContext.Current.DidFinishGame)
    {
      Application.LoadLevel("GameCompleteScene");
    }
    else
    {
      Application.LoadLevel("LevelCompleteScene");
    }
	}
}
