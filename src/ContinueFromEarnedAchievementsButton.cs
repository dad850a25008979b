/*
 * On tap, leaves the earned achievements screen for the game complete scene if the game is
 * finished, otherwise for the level complete scene.
 */
using UnityEngine;

public class ContinueFromEarnedAchievementsButton : MonoBehaviour 
{
	private void onGUIDown(iPhoneTouch pTouch)
	{
    if(ApplicationContext.Current.DidFinishGame)
    {
      Application.LoadLevel("GameCompleteScene");
    }
    else
    {
      Application.LoadLevel("LevelCompleteScene");
    }
	}
}
