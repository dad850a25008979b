/*
 * Sets Screen.sleepTimeout to 0, then waits three seconds in a coroutine before loading the main
 * menu.
 */
using UnityEngine;
using System.Collections;

public class SplashScreenGui : BaseGui
{
	protected override void CustomAwake()
	{
		base.CustomAwake();
		Screen.sleepTimeout = 0;
		StartCoroutine("LoadMainMenu");
	}
	
	private IEnumerator LoadMainMenu()
	{
		yield return new WaitForSeconds(3.0f);
		
		Application.LoadLevel("MainMenuScene");
	}
}
