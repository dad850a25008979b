/*
 * Lays out the level-complete screen with the menu and continue buttons at a quarter and three
 * quarters of the width on one row. A third button is centred on that row, with the heading, the
 * score and a hidden reward icon above it. On Android, back goes on to the next level and menu
 * opens the main menu.
 */
using UnityEngine;

public class LevelCompleteGui : BaseGui
{
	public GUIQuadObj levelComplete;
	public GUIQuadObj score;
	public GUIQuadObj menuButton;
	public GUIQuadObj continueButton;
	public GUIQuadObj facebookButton;
	public GUIQuadObj rewardIcon;
	public LevelCompleteText txt;
	
	private bool didShowAnimation = false;
	private const float SCORE_SPACING = 180.0f;
	
	protected override void CustomAwake()
	{
		base.CustomAwake();
		
		menuButton.mScale = ScaleVector;
		// Subtracting the full scaled height puts the button centre one button height away from
		// the Screen.height edge.
		menuButton.mLocation = new Vector2((Screen.width*0.25f), (Screen.height - (menuButton.mHeight*Scale)));
		
		continueButton.mScale = ScaleVector;
		continueButton.mLocation = new Vector2((Screen.width*0.75f), (Screen.height - (continueButton.mHeight*Scale)));
		
		facebookButton.mScale = ScaleVector;
		facebookButton.mLocation = new Vector2((Screen.width*0.5f), (menuButton.mLocation.y));
		
		levelComplete.mScale = ScaleVector;
		// The heading is offset from MARGIN_TOP by half its height, and both are scaled.
		levelComplete.mLocation = new Vector2(Screen.width*0.5f, (GameSettings.MARGIN_TOP + (levelComplete.mHeight*0.5f)) * Scale);
		
		score.mScale = ScaleVector;
		score.mLocation = new Vector2(Screen.width*0.5f, (levelComplete.mLocation.y + (SCORE_SPACING * Scale)));
		
		rewardIcon.mScale = ScaleVector;
		// Sits 96 scaled pixels from the score toward the heading and starts hidden.
		rewardIcon.mLocation = new Vector2(score.mLocation.x, (score.mLocation.y - (96.0f * Scale)));
		rewardIcon.mVisible = false;
	}
	
	protected override void CustomUpdate ()
	{
		base.CustomUpdate ();
		
		if (!didShowAnimation)
		{
			didShowAnimation = true;
		}
		
		if (Application.platform == RuntimePlatform.Android)
		{
			// Back behaves like Continue by loading the level loader.
			if (Input.GetKeyUp(KeyCode.Escape))
			{
				Application.LoadLevel("LoadGameScene");
			} else if (Input.GetKeyUp(KeyCode.Menu))
			{
				Application.LoadLevel("MainMenuScene");
			}
		}
	}
}
