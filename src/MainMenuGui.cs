/*
 * Positions the main menu's play and reset buttons on the bottom row. On level 0 the reset button
 * is hidden and disabled, and play moves to the centre. On Android, back or menu quits the
 * application.
 */
using UnityEngine;

public class MainMenuGui : BaseGui
{
	public GUIQuadObj playButton;
	public GUIQuadObj resetButton;
	
	protected override void CustomAwake()
	{
		base.CustomAwake();
		
		playButton.mScale = ScaleVector;
		playButton.mLocation = new Vector2((Screen.width*0.25f), (Screen.height - (playButton.mHeight*Scale)));
		
		resetButton.mScale = ScaleVector;
		resetButton.mLocation = new Vector2((Screen.width*0.75f), (Screen.height - (resetButton.mHeight*Scale)));
		if (ApplicationContext.Current.Level == 0)
		{
			resetButton.mVisible = false;
			resetButton.mEnabled = false;
			playButton.mLocation = new Vector2(Screen.width*0.5f, (Screen.height - (playButton.mHeight*Scale)));
		}
	}
	
	protected override void CustomUpdate ()
	{
		base.CustomUpdate ();
		
		if (Application.platform == RuntimePlatform.Android)
		{
	        if (Input.GetKeyUp(KeyCode.Escape) || Input.GetKeyUp(KeyCode.Menu))
			{
				Application.Quit();
			}
		}
	}
}
