/*
 * On touch, wipes all saved preferences and the application context, then returns to the main
 * menu.
 */
using UnityEngine;

public class ConfirmResetButton : MonoBehaviour 
{
	private void onGUIDown(iPhoneTouch pTouch)
	{
		PlayerPrefs.DeleteAll();
		ApplicationContext.ClearContext();
		Application.LoadLevel("MainMenuScene");
	}
}
