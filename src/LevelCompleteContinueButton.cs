/*
 * On touch-down, moves to the rating scene after levels 100 and 300 and to the level loader after
 * any other level.
 */
using UnityEngine;

public class LevelCompleteContinueButton : MonoBehaviour
{
	private void onGUIDown(iPhoneTouch pTouch)
	{
		if (ApplicationContext.Current.Level == 100 ||
			ApplicationContext.Current.Level == 300)
		{
			Application.LoadLevel("RateMeScene");
		}
		else
		{
			Application.LoadLevel("LoadGameScene");
		}
	}
	
}
