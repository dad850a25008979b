/*
 * Handles taps on one cover tile. On touch-up, it disables the tile so it cannot be tapped again
 * and so GameGui's end sequence treats it as uncovered. It then tells GameGui for the tutorial,
 * fades the tile's alpha to zero over TILE_FADE_DURATION and hides it.
 */
using UnityEngine;
using System.Collections;

public class TileButton : MonoBehaviour
{
	private GUIQuadObj myQuadObj;
	private GameGui gui;
	
	private void Awake ()
	{
		myQuadObj = GetComponent<GUIQuadObj>();
		// Uses the first GameGui in the scene; indexing [0] throws if there is none.
		gui = FindSceneObjectsOfType(typeof(GameGui))[0] as GameGui;
	}
	
	private void onGUIUp(iPhoneTouch pTouch)
	{
		myQuadObj.Enabled = false;
		gui.TileWasClicked();
		StartCoroutine("FadeOut");
	}
	
	private IEnumerator FadeOut()
	{
		float timeToLive = 0.0f;
		float timeMax = GameSettings.TILE_FADE_DURATION;
		// Keeps the tile's own colour so only alpha changes during the fade.
		Color tempColor = myQuadObj.Tint;
		while(timeToLive < timeMax)
		{
			// Time is added before alpha is computed, so the last step can push alpha to zero or
			// below before the tile is hidden.
			timeToLive += Time.deltaTime;
			tempColor.a = 1.0f - (timeToLive/timeMax);
			myQuadObj.Tint = tempColor;
			yield return new WaitForSeconds(Time.deltaTime);
		}
		
		myQuadObj.Visible = false;
	}
	
}
